/*
 * Pairs an item level with a UI sound path from configuration; Play hands that path to
 * AudioManager.PlayUISound.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public class ItemSoundEffectInfo
    {
		public int ItemLevel;
		public string SoundPath;

		public ItemSoundEffectInfo(ItemSoundEffectData data)
		{
			ItemLevel = data.ItemLevel;
			SoundPath = data.SoundPath;
		}

	    public void Play()
	    {
		    HUSingleton<AudioManager>.Instance.PlayUISound(SoundPath);
	    }
    }
}
