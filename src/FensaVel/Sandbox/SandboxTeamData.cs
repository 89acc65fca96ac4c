/*
 * Holds the sandbox team state edited by the selection panels: a list of member entries and one
 * pet entry. Each entry is tied to a GameObject and to an Image that shows its pick. Lookups match
 * a clicked GameObject by reference. UpdateImage refreshes every member sprite plus the pet
 * sprite, so each entry needs its Image set before that call.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

#region Sandbox
namespace FensaVel.Sandbox {
    public class SandboxTeamData
    {
        public List<TeamMemberSelectData> TeamMembers = new List<TeamMemberSelectData>();

        public SandboxPetSelectData Pet = new SandboxPetSelectData();

        public int TamerLevel = 0;
        /// <summary>
        /// Resets members and pet, and sets TamerLevel to 1 rather than the field's initial 0.
        /// </summary>
        public void Reset()
        {
            foreach (var member in TeamMembers)
            {
                member.Reset();
            }
            Pet.Reset();
            TamerLevel = 1;
        }

        /// <summary>
        /// Applies the star and level to members only; the pet's values are left as they are.
        /// </summary>
        public void SetDefault(int nStar, int nLevel)
        {
            foreach (var member in TeamMembers)
            {
                member.SetDefault(nStar, nLevel);
            }
            TamerLevel = 1;
        }

        /// <summary>
        /// Removes members only; the Pet entry stays.
        /// </summary>
        public void Clear()
        {
            TeamMembers.Clear();
        }

        public void Add(TeamMemberSelectData data)
        {
            TeamMembers.Add(data);
        }

        public bool TryGetMember(GameObject obj, out TeamMemberSelectData data)
        {
            data = null;
            // Returns the first member whose Obj is the same object.
            foreach (var member in TeamMembers)
            {
                if (member.Obj == obj)
                {
                    data = member;
                    return true;
                }    
            }

            return false;
        }

        public bool TryGetPet(GameObject obj, out SandboxPetSelectData data)
        {
            data = null;
            if (Pet.Obj == obj)
            {
                data = Pet;
                return true;
            }
            return false;
        }

        public void UpdateImage()
        {
            foreach (var member in TeamMembers)
            {
                member.UpdateImage();
            }
            Pet.UpdateImage();
        }
    }

    public class SandboxPetSelectData
    {
        public GameObject Obj;

        public Image Image;

        public int TemplateId = 0;
        public int Star = 0;
        public int BaseConfigId = 0;


        public List<int> TalentSkillIDs = new List<int>();


        public void Reset()
        {
            TemplateId = 0;
            Star = 0;
            BaseConfigId = 0;
            TalentSkillIDs.Clear();
        }

        public void SetDefault(int nStar, int nLevel)
        {
            TemplateId = 0;
            Star = 0;
            BaseConfigId = 0;
            TalentSkillIDs.Clear();
        }

        public void UpdateImage()
        {
            Image.sprite =  MMSingleton<ResourceManager>.Instance.Load<Sprite>(SandboxPetSelectPanel.GetPetImage(BaseConfigId), EUnloadResType.DontAutoUnload, 300);
        }
    }


    public class TeamMemberSelectData
    {
        public GameObject Obj;

        public Image Image;

        public int ConfigID = 0;
        public int Star;
        public int Rank = 0;
        public int Level;
        /// <summary>
        /// Example: ConfigID 105 with Star 6 gives 1056.
        /// </summary>
        public int HeroID => ConfigID * 10 + Star;
        //上陣順序(-1表示不上陣)
        public int Position = 0;
        //碑(-1表示沒有)
        public List<int> SpectList = new List<int>();
        //轉蛋
        public List<int> EquipList = new List<int>();
        /// <summary>
        /// The lists are replaced by new instances rather than cleared, so any list obtained before
        /// the reset keeps its old items.
        /// </summary>
        public void Reset()
        {
            ConfigID = 0;
            Star = 6;
            Rank = 0;
            Level = 100;
            SpectList = new List<int>();
            EquipList = new List<int>();
        }

        public void SetDefault(int nStar, int nLevel)
        {
            Star = nStar;
            Level = nLevel;
            SpectList = new List<int>();
            EquipList = new List<int>();
        }

        public void UpdateImage()
        {
            // Members without a ConfigID show no sprite. The pet always loads one, falling back to
            // the empty pet image for BaseConfigId 0.
            if (ConfigID > 0)
            {
                Image.sprite = MMSingleton<ResourceManager>.Instance.Load<Sprite>("Assets/Contents/UI/HeroHeadIcon/h_" + ConfigID + ".png", EUnloadResType.DontAutoUnload, 300);
            }
            else
            {
                Image.sprite = null;
            }
        }
    }

}
#endregion
