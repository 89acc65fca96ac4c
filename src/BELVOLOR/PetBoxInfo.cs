/*
 * Wraps a pet box config record, keeping its name and description tags private and exposing them
 * only as localized strings resolved on each read.
 */
using MMLib;

namespace BELVOLOR
{
	public class PetBoxInfo
	{
		public int PetBoxId;
		public string IconPath;
		private string _nameTag;
		private string _desTag;
		public string LocalName => LocalizationHelper.FormatString(_nameTag);
		public string LocalDes => LocalizationHelper.FormatString(_desTag);

		public PetBoxInfo(PetBoxData data)
		{
			PetBoxId = data.PetBoxId;
			IconPath = data.IconPath;
			_nameTag = data.NameTag;
			_desTag = data.DesTag;
		}
	}
}
