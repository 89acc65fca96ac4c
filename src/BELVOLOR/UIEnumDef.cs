namespace BELVOLOR
{
    /// <summary>
    /// What a cost is paid in, for GetCostCoinSprite: gold, diamonds, or an item shown with its own
    /// icon. Numbered as RewardType.
    /// </summary>
    public enum CostType
    {
        金币 = RewardType.金币,
        钻石 = RewardType.钻石,
        道具 = RewardType.道具,
        宠物币 = 道具,
    }

    /// <summary>
    /// Sprite atlases by their folder under Assets/Contents/UI.
    /// </summary>
    public enum SpriteAtlasType
    {
        Common,
        Hero,
        HeroHeadIcon,
    }

    /// <summary>
    /// Ticket module ids (ReqTicketPurchasePage, ResPurchaseTicket.ModuleType): 13 to 16 are the
    /// adventure's stamina, statue jewel, gold key and silver key.
    /// </summary>
    public enum ModType
    {
        冰龙玩法 = 13,
    }

    public enum FightModuleType
    {
        冰龙王座战报 = 14,
        冰龙宝箱战报 = 16,
    }

    public enum PurchasePageType
    {
        试炼塔 = 5,
    }

    public enum ETicketType
    {
        ArenaTicket = 12,
    }

    public enum BlackMarketFunctionType
    {
        盲盒 = 21,
    }

    /// <summary>
    /// Fight kinds of an adventure monster cell (AdvConfirmFightMonsterArgs.Type).
    /// </summary>
    public enum AdvFightType
    {
        Normal = 1,
        Boss = 2,
    }

    /// <summary>
    /// Pull count of a rotation or time-limited summon, numbered like UISummonType: odd single, even ten.
    /// </summary>
    public enum RotationSummonFreq
    {
        单抽 = 1,
        十连抽 = 2,
    }

    /// <summary>
    /// Mode of ReqEquipBreakDown: 1 breaks equipment down, 2 resolves it.
    /// </summary>
    public enum BreakDownEquipRetType
    {
        SingleClick = 1,
    }

    /// <summary>
    /// Replay mode of a guild battle replay opened from the record list (UIPvpFightWindowData.ReplayType.GUILD_BATTLE).
    /// </summary>
    public enum GuildBattleMode
    {
        History = 2,
    }

    /// <summary>
    /// Module ids of ReqRedDot, numbered as ModuleUnlockType.
    /// </summary>
    public enum RedDotType
    {
        FortressTicketTimeRefresh = ModuleUnlockType.堡垒突袭,
    }

    /// <summary>
    /// Item levels (ItemInfo.ItemLevel); from 4 up an item shows its spine.
    /// </summary>
    public enum ItemQualityType
    {
        Myhsic = 4,
    }

    /// <summary>
    /// Item ids, as User.AllSpItemDetailID.
    /// </summary>
    public enum MaterialItemId
    {
        UpgradeStone = 21,
    }

    public enum ItemId
    {
        /// <summary>
        /// The speciality item that raises every speciality at once.
        /// </summary>
        ItemSpecialityIncAll = 41,
    }

    public enum GoodType
    {
        /// <summary>
        /// Item id of the item a tavern egg hero is changed into (item 1 in ItemData).
        /// </summary>
        GOLD = 1,
    }

    /// <summary>
    /// Channel bits of VersionConfig.PackageId, beside DataLogHelper.PackgeId (1, 2) and the bits 256 and 512.
    /// </summary>
    public enum VersionChannel
    {
        Bralario = 1024,
        TapTap = 2048,
    }

    /// <summary>
    /// "CanTeamRecUpload" on the blackboard: 1 lets the hero page upload a recommended team.
    /// </summary>
    public enum TeamRecUploadCondition
    {
        HeroInfoPopup = 1,
    }

    public static class TipConst
    {
        /// <summary>
        /// ItemInfo.NextPage values of a speciality item tip.
        /// </summary>
        public enum whichIndex
        {
            getSpeTip_Page = 1,
        }
    }

    /// <summary>
    /// Blackboard keys the main menu reads.
    /// </summary>
    public static class CsToGsConstValue
    {
        public const string CoinEndPoint = "CoinEndPoint";
        public const string WarriorArenaMyHeroes = "WarriorArenaMyHeroes";
        public const string SAMyHeroes = "SAMyHeroes";
        public const string NextSeniorFightIndex = "NextSeniorFightIndex";
        public const string ReplayMode = "ReplayMode";
        public const string ArenaReplayData = "ArenaReplayData";
    }

    /// <summary>
    /// Blackboard keys of ticket purchases and the arena score.
    /// </summary>
    public static class BlackBoardKey
    {
        public const string ModuleType = "ModuleType";
        public const string TicketRemain = "TicketRemain";
        public const string TicketPurchaseTimes = "TicketPurchaseTimes";
        public const string Arena_user_new_score = "Arena_user_new_score";
    }
}
