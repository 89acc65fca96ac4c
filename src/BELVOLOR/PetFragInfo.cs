/*
 * SimplePetOwner is a minimal read-only IPetOwner built from an id and a tamer level. PetFragInfo
 * wraps a pet fragment config record and exposes its tags only as localized strings resolved on
 * each read.
 */
using MMLib;

namespace BELVOLOR
{
	public class SimplePetOwner : IPetOwner
	{
		private string _uId;
		private int _tamerLevel;

		public string UId
		{
			get { return _uId; }
		}

		public int TamerLevel
		{
			get { return _tamerLevel; }
		}

		public SimplePetOwner(string uId,int level)
		{
			_uId = uId;
			_tamerLevel = level;
		}
	}
	
	public class PetFragInfo
	{
		public int BaseId;
		public string IconPath;
		private string _nameTag;
		private string _desTag;
		public string LocalName => LocalizationHelper.FormatString(_nameTag);
		public string LocalDes => LocalizationHelper.FormatString(_desTag);

		public PetFragInfo(PetFragData data)
		{
			BaseId = data.BaseId;
			IconPath = data.IconPath;
			_nameTag = data.NameTag;
			_desTag = data.DesTag;
		}
	}
}
