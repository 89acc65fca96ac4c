/*
 * Holds one fortress relic row, with separate client and server bonus types and parameter arrays.
 * It also keeps localization keys that are resolved on each read of LocalName or LocalDes.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public class FortressRelicInfo
    {
		public enum FortressRelicBonusType
		{
		    无效果 = 0,
		    属性加成 = 1,
		    技能效果 = 2,
			其他效果 = 3,
		}


		public int RelicID;
		public string RelicIconName;
		/// <summary>
		/// FortressFightAttriInfo.ProcessFortressRelic reads only the client pair: under 属性加成, each
		/// ClientBonusParams entry is an attribute-bonus id.
		/// </summary>
		public FortressRelicBonusType ClientBonusType;
		public int[] ClientBonusParams;
		public FortressRelicBonusType ServerBonusType;
		public int[] ServerBonusParams;

		private string _relicNameKey;
		private string _relicDesKey;
		
		public string LocalName
		{
			get {return LocalizationHelper.FormatString(_relicNameKey);}
		}

		public string LocalDes
		{
			get {return LocalizationHelper.FormatString(_relicDesKey);}
		}
		
		public FortressRelicInfo(FortressRelicData data)
		{
			RelicID = data.RelicID;
			RelicIconName = data.RelicIconName;
			ClientBonusType = (FortressRelicBonusType)data.ClientBonusType;
			// The data's array reference is stored as is, so both objects share the same array.
			ClientBonusParams = data.ClientBonusParams;
			ServerBonusType = (FortressRelicBonusType)data.ServerBonusType;
			ServerBonusParams = data.ServerBonusParams;
			_relicNameKey = data.RelicNameKey;
			_relicDesKey = data.RelicDesKey;
		}
    }
}
