/*
 * Subclass of HeroTeam that adds nothing beyond its constructor.
 */
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class BossTeam : HeroTeam
    {
        public BossTeam(int nInstanceID) : base(nInstanceID)
        {

        }
    }
}
