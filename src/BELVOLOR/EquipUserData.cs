/*
 * Holds a player's per-item equipment state and refills it from the Gamelogic type of the same
 * name through LoadUserData.
 */
using Gamelogic;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 装备用户数据类，专注于玩家对装备的个性化管理
    /// 包括装备强化等级、装备锁定状态和额外属性类型
    /// </summary>
    public class EquipUserData
    {
        /// <summary>
        /// 当前装备的强化等级
        /// </summary>
        public int Level;

        /// <summary>
        /// 装备在用户系统中的唯一ID
        /// </summary>
        public int UserEquipId;

        /// <summary>
        /// 装备锁定状态
        /// </summary>
        public bool IsLocked;

        /// <summary>
        /// 已解锁额外属性类型列表
        /// </summary>
        public List<AttriType> ExtraAttriList = new List<AttriType>();

        /// <summary>
        /// 从游戏逻辑数据加载装备用户数据
        /// </summary>
        /// <param name="eUserData">序列化的装备用户数据</param>
        public void LoadUserData(Gamelogic.EquipUserData eUserData)
        {
            // Clearing first makes a reload replace the extra attribute types instead of appending
            // to the previous ones.
            ExtraAttriList.Clear();

            Level = eUserData.Level;
            UserEquipId = eUserData.UserEquipID;
            IsLocked = eUserData.IsLock;
            for (int i = 0; i < eUserData.ExtraAttriTypeList.Count; i++)
            {
                // Each entry is cast to AttriType and kept in its original order.
                ExtraAttriList.Add((AttriType)eUserData.ExtraAttriTypeList[i]);
            }
        }
    }
}
