/*
 * Wraps one actor template. The constructor copies ids and name keys from BaseActorTemplateData
 * and resolves the base combat config through ActorConfigDataManager by its id. LocalName is
 * formatted from NameTag on every read.
 */
using MMLib;

namespace BELVOLOR
{
    public class BaseActorInfoTemplate
    {
        //战斗配置参数
        public ActorBaseConfigInfo BaseConfigInfo
        {
            get;
            protected set;
        }
        //固幻中的配置id
        public int FixConfigId
        {
            get;
            protected set;
        }
        //引用名
        public string RefName
        {
            get;
            protected set;
        }
        //本地化名称Key
        public string NameTag
        {
            get;
            protected set;
        }
        //技能组
        public int SkillGroupId
        {
            get;
            protected set;
        }

        public string LocalName
        {
            get { return LocalizationHelper.FormatString(NameTag); }
        }

        public int BaseConfigId
        {
            get;
            protected set;
        }

        public BaseActorInfoTemplate(BaseActorTemplateData baseTemplateData)
        {
            FixConfigId = baseTemplateData.FixConfigId;
            RefName = baseTemplateData.RefName;
            NameTag = baseTemplateData.NameTag;
            SkillGroupId = baseTemplateData.SkillGroupId;

            // The raw config data found by BaseConfigId is wrapped in an ActorBaseConfigInfo, and
            // BaseConfigId keeps the raw id alongside it.
            ActorBaseConfigData baseConfigData = HUSingleton<ActorConfigDataManager>.Instance.GetActorBaseConfigData(baseTemplateData.BaseConfigId);
            BaseConfigInfo = new ActorBaseConfigInfo(baseConfigData);
            BaseConfigId = baseTemplateData.BaseConfigId;
        }
    }
}
