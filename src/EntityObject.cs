/*
 * Wraps a single GameObject reference in a plain class.
 */
using UnityEngine;

public class EntityObject
{
    public GameObject GameObj;
}
