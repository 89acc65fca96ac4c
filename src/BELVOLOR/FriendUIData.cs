/*
 * Wraps friend records as rows of a loop scroll list, one row type per list; each row holds its
 * record and reports a fixed size of 144, so every row in these lists has the same size.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;


namespace BELVOLOR
{
    public class FriendRecLineLoopData : LoopScrollBaseData
    {
        public override float GetSize()
        {
            return 144;
        }

        public FriendBaseInfo info;
        public FriendRecLineLoopData(FriendBaseInfo data)
        {
            this.info = data;
        }
    }

    public class FriendLineLoopData : LoopScrollBaseData
    {

        public override float GetSize()
        {
            return 144;
        }

        public FriendInfo info;
        public FriendLineLoopData(FriendInfo data)
        {
            this.info = data;
        }
    }

    public class FriendRequestLineLoopData : LoopScrollBaseData
    {

        public override float GetSize()
        {
            return 144;
        }

        public FriendBaseInfo info;
        public FriendRequestLineLoopData(FriendBaseInfo data)
        {
            this.info = data;
        }
    }
}
