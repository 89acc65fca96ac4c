/*
 * Holds one fortress attribute-bonus row: its id, the bonus attribute and amount, and the hero
 * country and major type it is limited to, each cast from the data's numeric fields.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public class FortressAttriBonusInfo
    {
		public int AttriBonusId;
		public BonusAttriType BonusAttriType;
		public float BonusAttriValue;
		public HeroCountryType LimitCountry;
		public HeroMajorType LimitMajor;

		public FortressAttriBonusInfo(FortressAttriBonusData data)
		{
			AttriBonusId = data.AttriBonusId;
			BonusAttriType = (BonusAttriType)data.BonusAttriType;
			BonusAttriValue = data.BonusAttriValue;
			LimitCountry = (HeroCountryType)data.LimitCountry;
			LimitMajor = (HeroMajorType)data.LimitMajor;
		}
    }
}
