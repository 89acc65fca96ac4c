/*
 * Works out which halos apply to a group of heroes from their country types. HaloManager loads
 * halo rows from a JSON config and packs them into HaloInfo objects keyed by HaloId. GetValidHalos
 * matches those objects against counts of four ordinary countries plus shadow and goddess members.
 * The Check wrappers collect country types from actors or team heroes, and the Update wrappers
 * give the result to every actor through SetHalo. HaloKey is a separate per-country counter that
 * can be rendered as a string of counts.
 */
using MMLib;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BELVOLOR
{
    public struct HaloKey
    {
        public int C1Num;
        public int C2Num;
        public int C3Num;
        public int C4Num;
        public int C5Num;
        public int C6Num;

        /// <summary>
        /// Increments the counter for the given country; any HeroCountryType not among the six
        /// cases is ignored.
        /// </summary>
        public void AddNum(HeroCountryType cType)
        {
            switch (cType)
            {
                case HeroCountryType.红莲帝国:
                    C1Num++;
                    break;
                case HeroCountryType.极北联盟:
                    C2Num++;
                    break;
                case HeroCountryType.七海联邦:
                    C3Num++;
                    break;
                case HeroCountryType.狼心部落:
                    C4Num++;
                    break;
                case HeroCountryType.影之民:
                    C5Num++;
                    break;
                case HeroCountryType.女神教:
                    C6Num++;
                    break;
            }
        }

        /// <summary>
        /// Appends the six counts as decimal text, with no separator, in C1 to C6 order; counts 2,
        /// 0, 1, 0, 0, 2 give "201002".
        /// </summary>
        public string GetKey()
        {
            var str = new System.Text.StringBuilder();
            str.Append(C1Num);
            str.Append(C2Num);
            str.Append(C3Num);
            str.Append(C4Num);
            str.Append(C5Num);
            str.Append(C6Num);
            return str.ToString();
        }
    }

    /// <summary>
    /// Read-only view of one HaloData row. The two bonus type ints are cast to AttriType without a
    /// range check, and SecondCountryNeed becomes CountryNeed2.
    /// </summary>
    public class HaloInfo : IHaloData
    {
        public int HaloId { get; private set; }
        public string NameTag { get; private set; }
        public string RefName { get; private set; }
        public string DesTag { get; private set; }
        public string RefDes { get; private set; }
        public AttriType BonusType1 { get; private set; }
        public float BonusValue1 { get; private set; }
        public AttriType BonusType2 { get; private set; }
        public float BonusValue2 { get; private set; }
        public int CountryNeed { get; private set; }
        public int CountryNeed2 { get; private set; }
        public int ShadowNeed { get; private set; }
        public string IconPath { get; private set; }

        /// <summary>
        /// Formatted through LocalizationHelper on every read, not cached.
        /// </summary>
        public string LocalName { get { return LocalizationHelper.FormatString(NameTag); } }

        public string LocalDes { get { return LocalizationHelper.FormatString(DesTag); } }

        public HaloInfo(HaloData hData)
        {
            HaloId = hData.HaloId;
            NameTag = hData.NameTag;
            RefName = hData.RefName;
            RefDes = hData.RefDes;
            DesTag = hData.DesTag;
            BonusType1 = (AttriType)hData.BonusType1;
            BonusValue1 = hData.BonusValue1;
            BonusType2 = (AttriType)hData.BonusType2;
            BonusValue2 = hData.BonusValue2;
            IconPath = hData.IconPath;
            CountryNeed = hData.CountryNeed;
            CountryNeed2 = hData.SecondCountryNeed;
            ShadowNeed = hData.ShadowNeed;
        }
    }

    public class HaloManager : HUSingleton<HaloManager>, IDataManagerInitializer
    {
        private string _haloDataPath = "Assets/Contents/Json/HaloData.txt";

        private List<HaloData> _haloDataList = new List<HaloData>();
        private Dictionary<int, HaloInfo> _haloInfoDic = new Dictionary<int, HaloInfo>();
        public void LoadLocalData()
        {
            _haloDataList = MMJsonHelper.LocalJsonToClasses<HaloData>(ConfigManager.Instance.GetLocalConfigData(_haloDataPath));
        }
        /// <summary>
        /// A repeated HaloId is skipped rather than thrown on, so the first row with that id wins.
        /// </summary>
        public void PackingData()
        {
            _haloInfoDic.Clear();
            for (int i = 0; i < _haloDataList.Count; i++)
            {
                var data = _haloDataList[i];
                if (_haloInfoDic.ContainsKey(data.HaloId) == false)
                {
                    var info = new HaloInfo(data);
                    _haloInfoDic.Add(info.HaloId, info);
                }
            }
        }

        /// <summary>
        /// Clears only the raw list; _haloInfoDic keeps its entries, so lookups still work.
        /// </summary>
        public void UnloadData()
        {
            _haloDataList.Clear();
        }

        /// <summary>
        /// 探索有效光环
        /// </summary>
        /// <returns></returns>
        public HaloInfo[] GetValidHalos(List<HeroCountryType> countrys)
        {
            List<HaloInfo> lst = new List<HaloInfo>();
            // Counts per ordinary country, stored at index cType - 1; shadow and goddess members
            // are counted separately below.
            var countryNum = new int[4] { 0, 0, 0, 0 };
            int shadowCount = 0;
            int goddessCount = 0;
            int normalMax = 0;
            for (int i = 0; i < countrys.Count; i++)
            {
                // Uses the enum's int value: 6 counts as goddess, 5 as shadow, and anything else
                // indexes countryNum at value minus one. A value outside 1 to 4 therefore throws
                // IndexOutOfRangeException.
                var cType = (int)countrys[i];
                if(cType == 6)
                {
                    goddessCount++;
                }
                else if(cType == 5)
                {
                    shadowCount++;
                }
                else
                {
                    countryNum[cType - 1]++;
                }
            }
            // normalMax is the largest single ordinary-country count, and normalCountryExist is
            // how many ordinary countries have exactly two heroes. For example, countries
            // 1,1,1,2,2 give [3,2,0,0], normalMax 3 and normalCountryExist 1.
            normalMax = countryNum.Max();
            int normalCountryExist = 0;
            for (int i = 0; i < countryNum.Length; i++)
            {
                if(countryNum[i] == 2)
                {
                    normalCountryExist++;
                }
            }
            bool hasCountry2 = normalCountryExist > 0;
           
            // Each halo is added at most once. A shadow halo matches first when its ShadowNeed is
            // met; if its ShadowNeed is unmet, it still falls through to the country checks.
            // Goddess heroes add to normalMax and act as extra members of the largest country.
            foreach (var info in GetAllHalo())
            {
                if (info.ShadowNeed != 0 && info.ShadowNeed <= shadowCount)
                {
                    lst.Add(info);
                    continue;
                }

                // Totals of 5 and 4 only need CountryNeed to equal the total; a total above 5 or
                // below 3 matches no country halo.
                if ((normalMax + goddessCount) == 5 && info.CountryNeed == 5)
                {
                    lst.Add(info);
                    continue;
                }

                if ((normalMax + goddessCount) == 4 && info.CountryNeed == 4)
                {
                    lst.Add(info);
                    continue;
                }

                // For a total of 3, CountryNeed2 picks the variant. 1,1,1,2,2 (max 3 with a pair)
                // takes halos needing 2, and 1,1,1,3,4 takes those with 0. 1,1,2,2 plus a goddess
                // (max 2, two pairs) takes the 2 variant, and 1,1,3,4 plus a goddess (one pair)
                // takes the 0 variant.
                if ((normalMax + goddessCount) == 3 && info.CountryNeed == 3)
                {
                    if (normalMax == 3 && hasCountry2 && info.CountryNeed2 == 2)
                    {
                        lst.Add(info);
                    }
                    else if(normalMax == 3 && !hasCountry2 && info.CountryNeed2 == 0)
                    {
                        lst.Add(info);
                    }
                    else if (normalMax == 2 && info.CountryNeed2 == 2 && normalCountryExist == 2)
                    {
                        lst.Add(info);
                    }
                    else if (normalMax <= 2 && info.CountryNeed2 == 0 && normalCountryExist != 2)
                    {
                        lst.Add(info);
                    }
                }
            }

            MMLogger.Log("shadowCount =" + shadowCount.ToString() + "  goddessCount =" + goddessCount.ToString()+ 
                "normalMax =" + normalMax.ToString()+ "hasCountry2 = "+ hasCountry2.ToString()+ "   normalCountryExist = " +
                normalCountryExist.ToString() + "   haloCount = " + lst.Count.ToString());

            // An empty result is returned as null, not as an empty array.
            if (lst.Count > 0)
                return lst.ToArray();
            return null;
        }

        /// <summary>
        /// Scans every value instead of indexing by key. Keys equal HaloId, so the result matches a
        /// direct lookup, and an unknown id gives null.
        /// </summary>
        public HaloInfo GetHaloById(int id)
        {
            foreach (var info in _haloInfoDic.Values)
            {
                if (info.HaloId == id)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Returns a new list each call, so callers can change it without touching the table.
        /// </summary>
        public List<HaloInfo> GetAllHalo()
        {
            return _haloInfoDic.Values.ToList();
        }

        /// <summary>
        /// A ShadowNeed below 1 counts as common, so this list and GetShadowHaloList split all
        /// halos with no overlap and no gap.
        /// </summary>
        public List<HaloInfo> GetCommonHaloList()
        {
            var lst = new List<HaloInfo>();
            foreach (var info in _haloInfoDic.Values)
            {
                if (info.ShadowNeed < 1)
                    lst.Add(info);
            }
            return lst;
        }

        public List<HaloInfo> GetShadowHaloList()
        {
            var lst = new List<HaloInfo>();
            foreach (var info in _haloInfoDic.Values)
            {
                if (info.ShadowNeed >= 1)
                    lst.Add(info);
            }
            return lst;
        }

        /// <summary>
        /// Turns a null from GetValidHalos into an empty array, so the array overload of
        /// UpdateActorHalo never passes null to SetHalo.
        /// </summary>
        public HaloInfo[] CheckValidHalos<T>(T[] actors) where T : IHaloActor
        {
            var countrys = new List<HeroCountryType>();
            foreach (var actor in actors)
            {
                countrys.Add(actor.CountryType);
            }
            if (GetValidHalos(countrys) != null)
                return GetValidHalos(countrys);
            return new HaloInfo[0];
        }

        /// <summary>
        /// Every actor receives the same array instance, and that instance is also returned.
        /// </summary>
        public HaloInfo[] UpdateActorHalo<T>(T[] actors) where T : IHaloActor
        {
            var haloArray = CheckValidHalos(actors);
            for (int i = 0; i < actors.Length; i++)
            {
                actors[i].SetHalo(haloArray);
            }
            return haloArray;
        }

        /// <summary>
        /// Returns the GetValidHalos result directly, so it can be null; the list overload of
        /// UpdateActorHalo then passes null to every actor's SetHalo.
        /// </summary>
        public HaloInfo[] CheckValidHalos<T>(List<T> actors) where T : IHaloActor
        {
            var countrys = new List<HeroCountryType>();
            foreach (var actor in actors)
            {
                countrys.Add(actor.CountryType);
            }
            return GetValidHalos(countrys);
        }

        public HaloInfo[] UpdateActorHalo<T>(List<T> actors) where T : IHaloActor
        {
            var haloArray = CheckValidHalos(actors);
            for (int i = 0; i < actors.Count; i++)
            {
                actors[i].SetHalo(haloArray);
            }
            return haloArray;
        }

        public HaloInfo[] CheckTeamPosHeroHalo<T>(List<T> actors) where T : ITeamPosHero
        {
            var countrys = new List<HeroCountryType>();
            foreach (var actor in actors)
            {
                countrys.Add(actor.HeroTemplate.CountryType);
            }
            return GetValidHalos(countrys);
        }

        /// <summary>
        /// Skips null slots, so empty positions count toward no country; in the list overload
        /// above, a null element throws NullReferenceException.
        /// </summary>
        public HaloInfo[] CheckTeamPosHeroHalo<T>(T[] actors) where T : ITeamPosHero
        {
            var countrys = new List<HeroCountryType>();
            foreach (var actor in actors)
            {
                if(actor!=null)
                    countrys.Add(actor.HeroTemplate.CountryType);
            }
            return GetValidHalos(countrys);
        }
    }
}
