/*
 * Shared float tolerances that the AI uses for moving and turning.
 */
using UnityEngine;
using BELVOLOR;

public class AIPrecision
{
    public const float MovePrecision = 0.2f;
    public const float TurnPrecision = 3.0f;
}
