/*
 * Defines the message payloads passed between the UI and battle layers through MMMessageEventArgs.
 * Each constructor hands the base class a message id, from CS_Battle2UI.MsgId or
 * CS_UI2Battle.MsgId or from the caller, plus the channel name "Battle2UI" or "UI2Battle". It
 * keeps its own payload in public fields for the receiver to read.
 */
using System;
using DG.Tweening;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    #region 发送数据类型(UI->Battle->UI)

    /// <summary>
    /// 更新能量条数据
    /// </summary>
    public class UpdateEnergyEventArgs : MMMessageEventArgs
    {
        //玩家pid
        public string UserId;
        //英雄能量
        public int Energy;

        /// <summary>
        /// Only Energy is filled in here; UserId stays null unless the sender assigns it after
        /// construction.
        /// </summary>
        public UpdateEnergyEventArgs(int energy) : base((int)CS_Battle2UI.MsgId.UPDATE_ENERGY, "Battle2UI")
        {
            this.Energy = energy;
        }
    }

    /// <summary>
    /// 英雄升阶
    /// </summary>
    public class HeroRankUpMessage : MMMessageEventArgs
    {
        public int UserHeroId;

        public HeroRankUpMessage(int userHeroId) : base((int)CS_UI2Battle.MsgId.HERO_RANK_UP, "UI2Battle")
        {
            this.UserHeroId = userHeroId;
        }
    }

    /// <summary>
    /// 英雄更改套装技能
    /// </summary>
    public class ChangeSuitSkillEventArgs : MMMessageEventArgs
    {
        public int UserHeroId;

        public ChangeSuitSkillEventArgs(int userHeroId) : base((int)CS_UI2Battle.MsgId.CHANGE_SUIT_SKILL, "UI2Battle")
        {
            this.UserHeroId = userHeroId;
        }
    }

    /// <summary>
    /// 英雄更改古树技能
    /// </summary>
    public class ChangeSpeSkillEventArgs : MMMessageEventArgs
    {
        public int UserHeroId;

        public ChangeSpeSkillEventArgs(int userHeroId) : base((int)CS_UI2Battle.MsgId.CHANGE_SPE_SKILL, "UI2Battle")
        {
            this.UserHeroId = userHeroId;
        }
    }

    /// <summary>
    /// 战斗进行时剩余时间
    /// </summary>
    public class UpdateBattleLeftTimeArgs : MMMessageEventArgs
    {
        public int LeftSec;

        public UpdateBattleLeftTimeArgs(int leftSec) : base((int)CS_Battle2UI.MsgId.UPDATE_CHALLENGE_LEFT_TIME, "Battle2UI")
        {
            this.LeftSec = leftSec;
        }
    }

    /// <summary>
    /// 同步战斗倍速
    /// </summary>
    public class ChangeFightSpeedEventArgs : MMMessageEventArgs
    {
        public int Speed;

        /// <summary>
        /// The message id comes from the caller rather than a fixed constant, so one payload type
        /// can travel under whichever UI2Battle id the caller picks; only the channel is fixed.
        /// </summary>
        public ChangeFightSpeedEventArgs(int msgId, int speed) : base(msgId, "UI2Battle")
        {
            this.Speed = speed;
        }
    }

    /// <summary>
    /// 同步战斗自动状态
    /// </summary>
    public class ChangeAutoFightStateEventArgs : MMMessageEventArgs
    {
        public bool IsAuto;

        /// <summary>
        /// Takes its message id from the caller, as ChangeFightSpeedEventArgs does; the channel is
        /// always "UI2Battle".
        /// </summary>
        public ChangeAutoFightStateEventArgs(int msgId, bool isAuto) : base(msgId, "UI2Battle")
        {
            this.IsAuto = isAuto;
        }
    }

    /// <summary>
    /// 更新宠物技能条数据
    /// </summary>
    public class UpdatePetEnergyArgs : MMMessageEventArgs
    {
        //玩家pid
        public string UserId;
        //宠物技能能量
        public float EnergyProgress;

        /// <summary>
        /// Sets both the user id and the progress value, so the receiver gets the owner along with
        /// the progress.
        /// </summary>
        public UpdatePetEnergyArgs(string userId, float progress) : base((int)CS_Battle2UI.MsgId.UPDATE_PET_ENERGY, "Battle2UI")
        {
            this.UserId = userId;
            this.EnergyProgress = progress;
        }
    }

    /// <summary>
    /// 开始职业竞技场战斗
    /// </summary>
    public class StartSeniorArenaFight : MMMessageEventArgs
    {
        public int Index;

        /// <summary>
        /// Index is passed through unchanged on the UI2Battle channel under
        /// START_SENIOR_ARENA_FIGHT.
        /// </summary>
        public StartSeniorArenaFight(int index) : base((int)CS_UI2Battle.MsgId.START_SENIOR_ARENA_FIGHT, "UI2Battle")
        {
            this.Index = index;
        }
    }
    #endregion
}
