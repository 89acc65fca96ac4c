/*
 * Inherits MeleeNormalAttack unchanged and adds no members of its own.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;

public class KnightAttack : MeleeNormalAttack
{
   
}
