/*
 * The effect component's entry for building an effect from an EffectInfo, a caster, a target, a
 * world position and a spell state.
 */
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    //创建
    public partial class EffectManager : IActorComponent
    {
        public void CreateByEffectInfo(EffectInfo fxInfo, Actor caster, Actor target, Vector3 targetPos, ESpellFxState state)
        {
            
        }
    }
}
