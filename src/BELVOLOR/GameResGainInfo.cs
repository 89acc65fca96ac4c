/*
 * Holds one resource-gain entry: major type and content ids, their localization tags, and a
 * GameResJumpKey cast from the data's number. LocalMajorName and LocalContent format the tags on
 * each read.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public class GameResGainInfo
    {
		public int MajorType;
		public int ContentId;
		public string MajorNameTag;
		public string ContentTag;
		public GameResJumpKey JumpKey;

		public string LocalMajorName
		{
			get {return LocalizationHelper.FormatString(MajorNameTag);}
		}

		public string LocalContent
		{
			get {return LocalizationHelper.FormatString(ContentTag);}
		}
		
		public GameResGainInfo(GameResGainData data)
		{
			MajorType = data.MajorType;
			ContentId = data.ContentId;
			MajorNameTag = data.MajorNameTag;
			ContentTag = data.ContentTag;
			JumpKey = (GameResJumpKey)data.JumpKey;
		}
    }
}
