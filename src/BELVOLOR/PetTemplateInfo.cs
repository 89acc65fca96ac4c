/*
 * Builds a pet template from its data record. Comma-separated tag and icon strings are split into
 * arrays, and each base config id is resolved into an ActorBaseConfigInfo through the actor config
 * manager.
 */
using System;
using MMLib;

namespace BELVOLOR
{
	public class PetTemplateInfo
	{
		public int BaseId;
		public ActorBaseConfigInfo[] BaseConfigInfoArray;
		public int[] SkillIdArray;
		public int[] HaloIdArray;
		public string[] NameTagArray;
		public string[] DesTagArray;
		public string[] IconNameArray;
		public int TriggerSkillEnery;

		public PetTemplateInfo(PetTemplateData data)
		{
			BaseId = data.BaseId;
			
			SkillIdArray = data.SkillIdArray;
			HaloIdArray = data.HaloIdArray;
			// Split keeps empty entries, so "a,,b" yields three elements.
			NameTagArray = data.NameTagArray.Split(',');
			DesTagArray = data.DesTagArray.Split(',');
			IconNameArray = data.IconNameArray.Split(',');
			
			TriggerSkillEnery = data.TriggerSkillEnery;

			// One entry per config id, in the same order, so the two arrays share indices.
			BaseConfigInfoArray = new ActorBaseConfigInfo[data.BaseConfigIdArray.Length];
			for (int i = 0; i < data.BaseConfigIdArray.Length; i++)
			{
				ActorBaseConfigData baseConfigData =
					HUSingleton<ActorConfigDataManager>.Instance.GetActorBaseConfigData(data.BaseConfigIdArray[i]);
				BaseConfigInfoArray[i] = new ActorBaseConfigInfo(baseConfigData);
			}
		}
	}
	
	public class PetUserData
	{
		public int Star;
	}
}
