/*
 * Data for the guild battle member picker: the event args a row casts when its member is chosen,
 * the per-member display data, and the loop-scroll wrapper that gives each row a height of 144.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ChooseBattleMemberEventArgs : MMMessageEventArgs
    {
        public string MemberID;

        /// <summary>
        /// Always goes out on the UI2UI channel with the given message id.
        /// </summary>
        public ChooseBattleMemberEventArgs(int msgId, string ID) : base(msgId, "UI2UI")
        {
            MemberID = ID;
        }
    }

    public class GuildBattleMemberData
    {
        public string MemberID;
        public string Name;
        public PersonalDisplayData pdData;
        public int Level;
        public long FightPower;
        public bool IsSelect;
        /// <summary>
        /// Read by the member row: 0 makes the member selectable, while nonzero values show a
        /// reason instead of the check button.
        /// </summary>
        public int ShortType;
    }

    public class GuildBattleMemberLineLoopData : LoopScrollBaseData
    {
        public GuildBattleMemberData memberData;

        public override float GetSize()
        {
            return 144;
        }

        public GuildBattleMemberLineLoopData(GuildBattleMemberData data)
        {
            memberData = data;
        }
    }
}
