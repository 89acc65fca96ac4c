/*
 * Read-only copy of one SpecialityData row: its id, localization tags, type, four numeric
 * parameters, weight, icon path, rarity and group id. The setters are protected, so only this
 * class and its subclasses can change the values after construction.
 */
using System;

namespace BELVOLOR
{
    /// <summary>
    /// 特性模板数据
    /// </summary>
    public class SpecialityTemplate
    {
        public int ID { get; protected set; }

        #region i18n

        public string NameTag { get; protected set; }
        public string DesTag { get; protected set; }

        #endregion

        public SpecialityType Type { get; protected set; }

        public int Para1 { get; protected set; }
        public float Para2 { get; protected set; }
        public int Para3 { get; protected set; }
        public float Para4 { get; protected set; }

        public int Weight { get; protected set; }

        public string IconPath { get; protected set; }

        public int Rarity { get; protected set; }

        public int GroupId { get; protected set; }

        public SpecialityTemplate(SpecialityData templateData)
        {
            ID = templateData.ID;
            NameTag = templateData.NameTag;
            DesTag = templateData.DesTag;
            // An unmatched TypeID gives a SpecialityType with no named member, which
            // SpecialityInfo.LocalDes turns into an empty description.
            Type = (SpecialityType)templateData.TypeID;
            Para1 = templateData.Para1;
            Para2 = templateData.Para2;
            Para3 = templateData.Para3;
            Para4 = templateData.Para4;
            Weight = templateData.Weight;
            IconPath = templateData.IconPath;
            Rarity = templateData.Rarity;
            GroupId = templateData.GroupId;
        }
    }
}
