/*
 * Pairs a star value with a UI sound path from configuration; Play passes the path to
 * AudioManager.PlayUISound.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public class HeroSoundEffectInfo
    {
		public int Star;
		public string SoundPath;

		public HeroSoundEffectInfo(HeroSoundEffectData data)
		{
			Star = data.Star;
			SoundPath = data.SoundPath;
		}

	    public void Play()
	    {
			HUSingleton<AudioManager>.Instance.PlayUISound(SoundPath);
	    }
    }
}
