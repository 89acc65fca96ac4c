/*
 * Pet halo data in three parts: a template from config, a per-halo user level that starts at 1,
 * and a PetHaloInfo that ties both to the owning pet. A halo counts as active by comparing its
 * index with the owner's current config. UpdateAttri recomputes the halo's stats from the level's
 * data scaled by the template's fix factors.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	public class PetHaloUserData
	{
		public int Level;
	}
	
	public class PetHaloTemplateInfo
	{
		public int BaseId;
		public int HaloIndex;
		public string IconPath;
		public int AttriFixId;
		private string _nameTag;
		public string LocalName=> LocalizationHelper.FormatString(_nameTag);

		public PetHaloTemplateInfo(PetHaloTemplateData data)
		{
			BaseId = data.BaseId;
			HaloIndex = data.HaloIndex;
			IconPath = data.IconPath;
			AttriFixId = data.AttriFixId;
			_nameTag = data.NameTag;
		}
	}
	
	public class PetHaloInfo
	{
		public PetHaloTemplateInfo Template;
		public PetHaloUserData UserData;
		public PetInfo Owner;
		/// <summary>
		/// Indices are zero-based against the count: HaloNum 2 activates indices 0 and 1, but not
		/// 2.
		/// </summary>
		public bool IsActived => Owner.CurrentConfig.HaloNum > Template.HaloIndex;
		public FightAttri AttriData = new FightAttri();

		public PetHaloInfo(PetHaloTemplateInfo template,PetInfo owner)
		{
			Template = template;
			Owner = owner;
			UserData = new PetHaloUserData() {Level = 1}; 
		}

		public void UpdateAttri()
		{
			// Both lookups must return data, because their fields are read without null checks.
			PetHaloLevelAttriData levelData = PetManager.Instance.GetHaloLevelAttriData(UserData.Level,Template.HaloIndex);
			PetHaloAttriFixData fixData = PetManager.Instance.GetHaloAttriFixData(Template.AttriFixId);
			AttriData.Reset();
			// Each stat is the level value times its fix factor, truncated toward zero: Hit 100
			// with HitFix 1.5 gives 150.
			AttriData.ExtraAttackSpeed = (int)((float)levelData.ExtraAttackSpeed * fixData.ExtraAtkSpdFix);
			AttriData.HP = (int)((float)levelData.HP * fixData.HPFix);
			AttriData.PhyAttack = (int)((float)levelData.PhyAttack * fixData.PhyAtkFix);
			AttriData.MagAttack = (int)((float)levelData.MagAttack * fixData.MagAtkFix);
			AttriData.Armour = (int)((float)levelData.Armour * fixData.ArmourFix);
			AttriData.MagicRes = (int)((float)levelData.MagicRes * fixData.MagResFix);
			AttriData.Hit = (int)((float)levelData.Hit * fixData.HitFix);
			AttriData.Dodge = (int)((float)levelData.Dodge * fixData.DodgeFix);
			AttriData.Critical = (int)((float)levelData.Critical * fixData.CriticalFix);
			AttriData.AntiCritical = (int)((float)levelData.AntiCritical * fixData.AntiCriFix);
			AttriData.CriticalRate = (int)((float)levelData.CriticalRate * fixData.CriRateFix);
		}
	}
}
