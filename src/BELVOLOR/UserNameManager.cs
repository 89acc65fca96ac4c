/*
 * Loads random-name parts and forbidden words from two JSON text configs, sorts the name parts
 * into per-type dictionaries, and checks, masks and measures player names against them.
 * LoadLocalData must run before PackingData: the first fills the raw template lists through
 * ConfigManager and MMJsonHelper, and the second rebuilds every info list and lookup table from
 * them. UnloadData then drops only the raw lists, so the packed dictionaries and ForbiddenString
 * stay usable. Name checks lowercase the input and test substring containment against
 * ForbiddenString, plus a fixed symbol list. Random names join one entry from EngAPart with one
 * from EngNPart.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using MMLib;

namespace BELVOLOR
{
    // 名字合法性管理
    public class UserNameManager : HUSingleton<UserNameManager>, IDataManagerInitializer
    {
        /// <summary>
        /// 数据资源文件路径
        /// </summary>
        private string _randomNameDataPath = "Assets/Contents/Json/RandomNameData.txt";
        private string _forbiddenNameDataPath = "Assets/Contents/Json/ForbiddenNamesData.txt";

        /// <summary>
        /// 数据资源存放中间值
        /// </summary>
        private List<RandomNameData> _templateRandomNameData = new List<RandomNameData>();
        private List<ForbiddenNameData> _templateForbiddenNameData = new List<ForbiddenNameData>();

        /// <summary>
        /// 名字数据
        /// </summary>
        private List<RandomNameInfo> randomNameInfoList = new List<RandomNameInfo>();
        private List<ForbiddenNameInfo> forbiddenNameInfoList = new List<ForbiddenNameInfo>();

        //各部分的ID和名字，用于重名检测
        #region PartIDAndName

        public Dictionary<int, string> WesternPart = new Dictionary<int, string>();
        /// <summary>
        /// These part tables, like WesternPart above, map a RandomNameInfo ID to its text: Type 1
        /// fills WesternPart, 2 EasternMalePart, 3 EasternFemalePart, 4 EngAPart and 5 EngNPart.
        /// </summary>
        public Dictionary<int, string> EasternMalePart = new Dictionary<int, string>();
        public Dictionary<int, string> EasternFemalePart = new Dictionary<int, string>();
        public Dictionary<int, string> EngNPart = new Dictionary<int, string>();
        public Dictionary<int, string> EngAPart = new Dictionary<int, string>();
        /// <summary>
        /// ForbiddenString holds the forbidden names in the same order as forbiddenNameInfoList;
        /// entries are used exactly as loaded, while inputs are lowercased before they are matched
        /// against them.
        /// </summary>
        public List<string> ForbiddenString = new List<string>();

        #endregion

        /// <summary>
        /// ---------------------------------------------- IDataManager
        /// </summary>
        // 载入IO
        public void LoadLocalData()
        {
            // GetLocalConfigData resolves the asset path to its text, which is parsed as a list of
            // records; calling this again replaces both template lists rather than appending to
            // them.
            _templateRandomNameData = MMJsonHelper.LocalJsonToClasses<RandomNameData>(ConfigManager.Instance.GetLocalConfigData(_randomNameDataPath));
            _templateForbiddenNameData = MMJsonHelper.LocalJsonToClasses<ForbiddenNameData>(ConfigManager.Instance.GetLocalConfigData(_forbiddenNameDataPath));

        }

        // 解析数据
        public void PackingData()
        {
            // Clearing first makes PackingData repeatable, because without it a second call would
            // hit duplicate keys in the part dictionaries and double the forbidden lists.
            WesternPart.Clear();
            EasternMalePart.Clear();
            EasternFemalePart.Clear();
            EngNPart.Clear();
            EngAPart.Clear();
            ForbiddenString.Clear();
            randomNameInfoList.Clear();
            forbiddenNameInfoList.Clear();

            for (int i = 0; i < _templateRandomNameData.Count; i++)
            {
                randomNameInfoList.Add(new RandomNameInfo(_templateRandomNameData[i]));
            }

            for (int i = 0; i < _templateForbiddenNameData.Count; i++)
            {
                forbiddenNameInfoList.Add(new ForbiddenNameInfo(_templateForbiddenNameData[i]));
                // Index i matches the info just added because the list was cleared above, which
                // keeps ForbiddenString parallel to forbiddenNameInfoList.
                ForbiddenString.Add(forbiddenNameInfoList[i].Name);
            }

            //名字信息初始化
            InitializeAllRandomNameInfo();
        }

        //卸载
        public void UnloadData()
        {
            _templateRandomNameData.Clear();
            _templateForbiddenNameData.Clear();
        }

        #region 初始化数据
        /// <summary>
        /// Buckets each parsed name part by its Type. An ID repeated within one Type makes
        /// Dictionary.Add throw ArgumentException, and Types other than 1 to 5 are skipped.
        /// </summary>
        private void InitializeAllRandomNameInfo()
        {
            foreach (var item in randomNameInfoList)
            {
                string name = item.Name;
                int type = item.Type;

                switch (type)
                {
                    case 1:
                        WesternPart.Add(item.ID, name);
                        break;
                    case 2:
                        EasternMalePart.Add(item.ID, name);
                        break;
                    case 3:
                        EasternFemalePart.Add(item.ID, name);
                        break;
                    // Types 4 and 5 feed EngAPart and EngNPart, the two tables that
                    // GenerateARandomName draws from.
                    case 4:
                        EngAPart.Add(item.ID, name);
                        break;
                    case 5:
                        EngNPart.Add(item.ID, name);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 屏蔽词设置

        // 判断字符串里面是否包含了屏蔽词
        public bool IsNameContainForbiddenWord(string s)
        {
            // Returns true when the lowercased name contains any forbidden entry or any symbol
            // rejected by IsNameContainBlankOrSomeOhterSymbol; for example, with the entry "bad",
            // "MyBadName" becomes "mybadname" and is flagged.
            bool IsExist = false;

            //忽略大小写
            s = s.ToLower();

            for (int i = 0; i < ForbiddenString.Count; i++)
            {
                if (s.Contains(ForbiddenString[i]))
                {
                    IsExist = true;
                }
            }

            // The symbol check runs on the lowercased copy, and lowercasing leaves every symbol it
            // looks for unchanged.
            if (IsNameContainBlankOrSomeOhterSymbol(s))
            {
                IsExist = true;
            }

            return IsExist;
        }

        // 判断是否名字中含有空格或者其他符号
        public bool IsNameContainBlankOrSomeOhterSymbol(string s)
        {
            bool IsExist = false;

            // Only a run of two spaces is rejected, so a single space between words passes; the
            // else-if chain stops at the first symbol found.
            if (s.Contains("  "))
                IsExist = true;
            else if (s.Contains("!"))
                IsExist = true;
            else if (s.Contains("%"))
                IsExist = true;
            else if (s.Contains("&"))
                IsExist = true;
            else if (s.Contains("#"))
                IsExist = true;
            else if (s.Contains("@"))
                IsExist = true;
            else if (s.Contains("(") || s.Contains(")"))
                IsExist = true;
            else if (s.Contains(","))
                IsExist = true;
            else if (s.Contains("[") || s.Contains("]"))
                IsExist = true;

            return IsExist;
        }

        // 用***替换屏蔽词
        public string CopeWithForbiddenWord(string s)
        {
            //忽略大小写
            s = s.ToLower();

            // Entries are replaced in list order, so later entries see text that earlier ones
            // already turned into ***. The result is lowercased even when nothing matches, so
            // "Hello" with no hits returns "hello".
            for (int i = 0; i < ForbiddenString.Count; i++)
            {
                if (s.Contains(ForbiddenString[i]))
                {
                    s = s.Replace(ForbiddenString[i], "***");
                }
            }

            return s;
        }
        #endregion

        #region 随机生成名字
        int lastGenerateMode = 0;   // 上次生成模式

        /// <summary>
        /// 随机生成名字
        /// </summary>
        public string GenerateARandomName()
        {
            // Random.Range with int bounds excludes the maximum, so the drawn keys run from 1 to
            // Count; with three entries, Range(1, 4) yields 1, 2 or 3. This relies on each table's
            // IDs being exactly 1..Count, because any gap makes the lookup below throw
            // KeyNotFoundException.
            int npart = UnityEngine.Random.Range(1, EngAPart.Count + 1);
            int apart = UnityEngine.Random.Range(1, EngNPart.Count + 1);

            string nname = EngAPart[npart];
            string aname = EngNPart[apart];
            // The EngAPart text comes first and the EngNPart text second, joined with no
            // separator.
            string name = nname + aname;

            return name;
        }

        #endregion

        #region 获取字符串长度

        /// <summary>
        /// 获取字符串的长度（中文算2个字符)
        /// </summary>
        public int Text_Length(string Text)
        {
            // Adds 2 for each char whose Encoding.Default byte form is longer than one byte and 1
            // for any other char; for example, "ab" followed by one such char gives 1 + 1 + 2 = 4.
            // An empty string returns 0.
            int iRetu = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                if (System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1)).Length > 1)
                {
                    iRetu = iRetu + 2;
                }
                else
                {
                    iRetu = iRetu + 1;
                }
            }
            return iRetu;
        }
        #endregion
    }

    //屏蔽词数据
    public class ForbiddenNameInfo
    {
        public int ID;      // 编号
        public string Name; // 名字

        /// <summary>
        /// Copies the parsed record's ID and Name into the runtime form that PackingData keeps.
        /// </summary>
        public ForbiddenNameInfo(ForbiddenNameData data)
        {
            ID = data.ID;
            Name = data.Name;
        }
    }

    //名字数据
    public class RandomNameInfo
    {
        public int ID;      // 编号
        public string Name; // 名字
        public int Type;    // 类型

        /// <summary>
        /// Copies ID, Name and Type; InitializeAllRandomNameInfo uses Type to pick the part table.
        /// </summary>
        public RandomNameInfo(RandomNameData data)
        {
            ID = data.ID;
            Name = data.Name;
            Type = data.Type;
        }
    }
}
