/*
 * Declares no members, so it inherits all of its behaviour from BaseSkill unchanged.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;

public class SkillReborn : BaseSkill
{

}
