/*
 * Holds one fortress result row: its ResultUTag and a description key that LocalDes formats
 * through LocalizationHelper on each read.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public class FortressResultInfo
    {
		private string _resultDesTag;
		public int ResultUTag;
		
		public string LocalDes
		{
			get {return LocalizationHelper.FormatString(_resultDesTag);}
		}

		public FortressResultInfo(FortressResultData data)
		{
			ResultUTag = data.ResultUTag;
			_resultDesTag = data.ResultDesTag;
		}
    }
}
