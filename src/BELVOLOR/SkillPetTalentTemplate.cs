/*
 * Base for pet talents. It scales a configured base and per-level step by the owner's talent
 * level, which is 1 when the owner is not a Pet.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillPetTalentTemplate : BaseSkill
    {
        protected int TalentLevel
        {
            get
            {
                Pet pet = m_Owner as Pet;
                if (pet == null)
                {
                    return 1;
                }

                return pet.GetTalentLevel(this.Config);
            }
        }

        protected int ExtraValue
        {
            get
            {
                // ExtraParams[0] + ExtraParams[1] × level, for example 100 + 50 × 3 = 250.
                // ExtraRatio divides the same sum by 1000, giving 0.25.
                return Config.ExtraParams[0] + Config.ExtraParams[1] * TalentLevel;
            }
        }

        protected float ExtraRatio
        {
            get
            {
                int nValue = Config.ExtraParams[0] + Config.ExtraParams[1] * TalentLevel;
                return MathUtility.Round5Float(nValue / 1000f);
            }
        }
    }
}
