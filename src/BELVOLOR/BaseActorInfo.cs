/*
 * Holds an actor's template, combat attributes, per-actor user data and skills, and exposes them
 * through IActorInfo as read-only interface views. Derived classes fill the protected setters.
 * After that, RefreshSkills rebuilds the normal attack and the skill array from the template's
 * attack id and its skill group for the current rank.
 */
using MMLib;

namespace BELVOLOR
{
    public class BaseActorInfo : IActorInfo
    {
        /// <summary>
        /// 怪物相关的固幻配置参数
        /// </summary>
        public BaseActorInfoTemplate BaseTemplate
        {
            get;
            protected set;
        }
        /// <summary>
        /// 怪物的战斗属性，各种百分比，大属性
        /// </summary>
        public ActorBaseAttriInfo BaseAttriInfo
        {
            get;
            protected set;
        }
        /// <summary>
        /// 怪物的技能
        /// </summary>
        public SkillInfoTemplate[] MySkillArray
        {
            get;
            protected set;
        }
        /// <summary>
        /// 怪物的普攻技能
        /// </summary>
        public SkillInfoTemplate NormalAttack
        {
            get;
            protected set;
        }

        //独立怪物的机制数据
        public BaseActorUserData BaseUserData
        {
            get;
            protected set;
        }
        //怪物的属性
        public IFightAttrInfo AttriInfo
        {
            get { return BaseAttriInfo; }
        }
        //怪物配置数据
        public IBaseActorConfig BaseConfig
        {
            // Forwards to the config held by the template, so BaseTemplate must be set before this
            // is read.
            get { return BaseTemplate.BaseConfigInfo; }
        }
        //技能列表
        public ISkillInfo[] SkillList
        {
            get { return MySkillArray; }
        }
        //普攻
        public ISkillInfo NormalAtk
        {
            get { return NormalAttack; }
        }

        public IActorOptionData OptionData
        {
            get;
            protected set;
        }

        //刷新技能
        public virtual void RefreshSkills()
        {
            // BaseTemplate and BaseUserData must both be assigned before this call: the normal
            // attack comes from the template's attack id, and the skill ids come from the skill
            // group's entry for BaseUserData.Rank.
            NormalAttack = SkillManager.Instance.GetSkillInfoTemplate(BaseTemplate.BaseConfigInfo.AttackID);
            int[] skillIds = SkillManager.Instance.GetSkillGroupInfo(BaseTemplate.SkillGroupId).GetSkillArray(BaseUserData.Rank);
            // A new array replaces the old one on each call, sized to the id list for the rank, so
            // an empty id list gives an empty, non-null skill array.
            MySkillArray = new SkillInfoTemplate[skillIds.Length];
            for (int i = 0; i < skillIds.Length; i++)
            {
                MySkillArray[i] = SkillManager.Instance.GetSkillInfoTemplate(skillIds[i]);
            }
        }
    }
}
