/*
 * Holds one configured UI sound row, casting its numeric type to ECommonSound and keeping the
 * sound path; Play hands that path to AudioManager.PlayUISound.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public enum ECommonSoundEn
    {
        OpenPopup = 1,
        ClosePopup = 2,
        WeaponGain = 3,
        CommonGet = 4,
        CommonCost = 5,
        CommonClick = 6,
    }

    public class CommonSoundEffectInfo
    {
		public ECommonSound SEType;
		public string SoundPath;

		public CommonSoundEffectInfo(CommonSoundEffectData data)
		{
			SEType = (ECommonSound)data.SEType;
			SoundPath = data.SoundPath;
		}

	    public void Play()
	    {
			HUSingleton<AudioManager>.Instance.PlayUISound(SoundPath);
	    }
    }
}
