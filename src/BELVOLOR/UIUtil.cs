/*
 * Static helpers for the UI layer. Extension methods walk a Transform hierarchy by a
 * slash-separated path and either read a Unity component or wrap the found objects in DecorateMono
 * subclasses. Most of the remaining methods are switch tables that turn game enums and ids into
 * atlas sprite names, asset paths or localization keys, which are then resolved through the
 * UISpriteManager, LocalizationHelper, CommonConfig and other singletons. A few helpers fill a
 * popup data object and open it through DQWindowManager, and others format numbers, durations and
 * timestamps for display. The only state kept between calls is the cached screen ratio, plus the
 * shared UIHighStarHeroData.SharedData object that one helper writes into.
 */
using MMLib;
using MMLib.UI;
using static MMLib.UI.StyleText;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Gamelogic;

namespace BELVOLOR
{
    /// <summary>
    /// Apart from its static fields, every member is a static method. Several are extension methods
    /// on Transform, GameObject, int, AtkType and CommonReward, so call sites can chain them.
    /// </summary>
    public static class UIUtil
    {
        public static string UIWindowPath = "";

        /// <summary>
        /// Walks the path one segment at a time. Each name produced by splitting on '/' is looked
        /// up with Transform.Find among the current node's children, and the loop stops early once
        /// a segment is not found. For "Panel/List/Item" it finds Panel under root, List under
        /// Panel, then Item under List, and returns Item's T. A missing segment, or a node without
        /// a T, gives default(T), which is null for components, so callers must null-check the
        /// result.
        /// </summary>
        public static T FindComponent<T>(this Transform root, string path, int? unused = null) where T : Component
        {
            Transform tmpBase = root;

            string[] nameList = path.Split('/');
            if (nameList.Length == 0)
            {
                MMLogger.LogError("invalid ui component path :" + path);
                return default(T);
            }

            for (int i = 0; i < nameList.Length && tmpBase != null; i++)
            {
                tmpBase = tmpBase.Find(nameList[i]);
            }

            return tmpBase != null ? tmpBase.GetComponent<T>() : default(T);
        }

        /// <summary>
        /// Thin extension wrapper so a listener can be fetched as go.Get(). All the work happens in
        /// UIEventListener.Get.
        /// </summary>
        public static UIEventListener Get(this GameObject go)
        {
            return UIEventListener.Get(go);
        }

        /// <summary>
        /// Resolves the path the same way as FindComponent. Instead of reading a Unity component,
        /// it builds a new T through its parameterless constructor and binds it to the found
        /// GameObject with SetTransform. Each call therefore returns a fresh wrapper, even for the
        /// same node. If any segment is missing, the result is null and no T is constructed.
        /// </summary>
        public static T SetComponent<T>(this Transform root, string path = "") where T : DecorateMono, new()
        {
            Transform tmpBase = root;

            string[] nameList = path.Split('/');
            if (nameList.Length == 0)
            {
                MMLogger.LogError("invalid ui component path :" + path);
                return default(T);
            }

            for (int i = 0; i < nameList.Length && tmpBase != null; i++)
            {
                tmpBase = tmpBase.Find(nameList[i]);
            }

            if(tmpBase != null)
            {
                // The wrapper is bound before it is returned, so callers never receive a T that
                // has no GameObject.
                T t = new T();
                t.SetTransform(tmpBase.gameObject);
                return t;
            }
            else
            {
                return default(T);
            }

        }

        /// <summary>
        /// Looks up the container at path with FindComponent, then wraps its direct children
        /// through the overload below. The path must resolve: a null container reaches
        /// root.childCount in that overload and throws.
        /// </summary>
        public static T[] SetComponentsInChildren<T>(this Transform root, string path) where T : DecorateMono, new()
        {
            return SetComponentsInChildren<T>(FindComponent<Transform>(root, path));
        }

        /// <summary>
        /// Wraps only the immediate children of root, not deeper descendants, creating one new T
        /// per child in sibling order, so arrT[i] is bound to root.GetChild(i). A root with no
        /// children yields an empty array rather than null.
        /// </summary>
        public static T[] SetComponentsInChildren<T>(this Transform root) where T : DecorateMono, new()
        {
            T[] arrT = new T[root.childCount];

            for (int i = 0; i < root.childCount; i++)
            {
                Transform child = root.GetChild(i);
                arrT[i] = new T();
                arrT[i].SetTransform(child.gameObject);
            }

            return arrT;
        }

        /// <summary>
        /// Shows the first num objects and hides the rest, so the array works as a counter. With
        /// five objects and num 3, indexes 0–2 become active and 3–4 inactive. A num of zero or
        /// less hides all of them, and a num at or above the length shows all of them. Every
        /// element must be non-null.
        /// </summary>
        public static void SetGameObjectShowArray(GameObject[] array, int num)
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (i < num)
                {
                    array[i].SetActive(true);
                }
                else
                {
                    array[i].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Builds the sprite name from the integer itself and fetches it from the Common atlas. For
        /// example, 3 requests "1_CharacterStarQueue_3".
        /// </summary>
        public static Sprite GetStarLevelSprite(this int num)
        {

           return MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                    string.Format("1_CharacterStarQueue_{0}", num));

        }

        /// <summary>
        /// Fixed table from a star count to an integer width. Several counts share a value: 1 and 5
        /// both give 36, and 9, 13 and 14 all give 118. Any count outside 1–16, including 0 or a
        /// negative number, falls back to 100.
        /// </summary>
        public static int GetStarImageWidth(this int num)
        {
            switch(num)
            {
                case 1:
                    return 36;
                case 2:
                    return 58;
                case 3:
                    return 78;
                case 4:
                    return 98;
                case 5:
                    return 36;
                case 6:
                    return 58;
                case 7:
                    return 78;
                case 8:
                    return 98;
                case 9:
                    return 118;
                case 10:
                    return 58;
                case 11:
                    return 78;
                case 12:
                    return 98;
                case 13:
                    return 118;
                case 14:
                    return 118;
                case 15:
                    return 78;
                case 16:
                    return 98;
                default:
                    return 100;
            }
        }

        /// <summary>
        /// Fills a row of Image slots from a star count using two sprites: a single-star sprite and
        /// the grouped "1_CharacterStarQueue_5" sprite. Below 5, each star gets its own slot. From
        /// 5 to 9, slot 0 holds the group and the remainder sits in the following slots. From 10
        /// up, the first two slots both hold the group and every other slot is hidden.
        /// </summary>
        public static void SetStarLevel(Image[] array, int num)
        {
            // Both sprites are fetched once per call before branching; the branches below only
            // assign them.
            Sprite sprite1 = MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                string.Format("1_characterstar_1"));

            Sprite sprite2 = MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                string.Format("1_CharacterStarQueue_5"));

            // Example: num 3 with five slots shows the single sprite in slots 0–2 and hides 3–4. A
            // negative num hides every slot.
            if (num < 5)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    if (i < num)
                    {
                        array[i].gameObject.SetActive(true);
                        array[i].sprite = sprite1;
                    }
                    else
                    {
                        array[i].gameObject.SetActive(false);
                    }
                }
            }
            else if (num < 10)
            {
                // Worked case num 7: slot 0 gets the group sprite, then the test i < 7 - 4 = 3
                // shows slots 1 and 2 with single stars, giving 5 + 2 = 7. This branch needs at
                // least one slot.
                array[0].gameObject.SetActive(true);
                array[0].sprite = sprite2;
                for (int i = 1; i < array.Length; i++)
                {
                    if (i < (num - 4))
                    {
                        array[i].gameObject.SetActive(true);
                        array[i].sprite = sprite1;
                    }
                    else
                    {
                        array[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // Every count of 10 and above renders the same two group sprites, so 12 looks the
                // same as 10. This branch indexes slots 0 and 1 directly and needs at least two
                // slots.
                array[0].gameObject.SetActive(true);
                array[0].sprite = sprite2;
                array[1].gameObject.SetActive(true);
                array[1].sprite = sprite2;
                for (int i = 2; i < array.Length; i++)
                {
                    array[i].gameObject.SetActive(false);
                }
            }

        }

        /// <summary>
        /// Opens the shared message box popup in its 青灰短提示 mode with only Content set; no reward
        /// list is attached.
        /// </summary>
        public static void ShowShortMessage(string content)
        {
            MessageBoxPopupData data = new MessageBoxPopupData();
            data.Content = content;
            data.MessageType = MessageBoxType.青灰短提示;

            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
        }

        /// <summary>
        /// Uses the same popup class as ShowShortMessage, but in 青灰获取物品弹窗 mode. It carries the
        /// reward list and no content text, and assigns the caller's list itself rather than a
        /// copy.
        /// </summary>
        public static void ShowRewardPopup(List<CommonReward> rewardList)
        {
            MessageBoxPopupData data = new MessageBoxPopupData();
            data.MessageType = MessageBoxType.青灰获取物品弹窗;
            data.RewardList = rewardList;

            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
        }

        /// <summary>
        /// Maps each Image to its GameObject at the same index, so an Image array can feed
        /// GameObject-based helpers such as SetGameObjectShowArray. A null element throws.
        /// </summary>
        public static GameObject[] TransformArrayToGameObjectArray(Image[] tArray)
        {
            GameObject[] resultArray = new GameObject[tArray.Length];
            for (int i = 0; i < tArray.Length; ++i)
            {
                resultArray[i] = tArray[i].gameObject;
            }
            return resultArray;
        }


        /// <summary> 
        /// To get size of RectTransform UI element fits for child Canvas/worldCamera, mostly for NGUI <--> uGUI coordinate system conversion 
        /// </summary> 
        /// <param name="rect">RectTransform UI element itself local posision</param> 
        /// <param name="canvas">Target child Canvas instance</param> 
        /// <returns>Corrected local position</returns> 
        public static Vector2 GetFixedCanvasPosition(Canvas canvas, RectTransform rect)
        {
            // The canvas must have a worldCamera, as in Screen Space - Camera or World Space mode.
            // The camera is dereferenced here and used again below, so a canvas without one
            // throws.
            Vector3 screenPoint = canvas.worldCamera.WorldToScreenPoint(rect.position);

            RectTransform canvasRect = canvas.GetComponent<RectTransform>();
            Vector2 result;
            //Get RectTransform position on target camera 
            RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRect, screenPoint, canvas.worldCamera, out result);

            //Get local position of UI element in parent canvas, mostly for NGUI  
            result.x += rect.rect.width * (canvasRect.pivot.x - rect.pivot.x);
            // This line and the x line above shift the point from the canvas pivot convention to
            // the element's own pivot. For example, with canvas pivot x 0.5, element pivot x 0 and
            // width 200, result.x grows by 200 × 0.5 = 100.
            result.y += rect.rect.height * (canvasRect.pivot.y - rect.pivot.y);

            return result;
        }

        /// <summary>
        /// Extension on AtkType that returns a full asset path for Phy or Mag and string.Empty for
        /// anything else. Callers loading by path should skip an empty result.
        /// </summary>
        public static string GetHeroAtkTypeIcon(this AtkType attackType)
        {
            switch (attackType)
            {
                case AtkType.Phy:
                    return "Assets/Contents/UI/Hero/5_attacktype_1.png";
                    
                case AtkType.Mag:
                    return "Assets/Contents/UI/Hero/5_attacktype_2.png";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Same switch as GetHeroAtkTypeIcon, but it points at the attribute icons and is not an
        /// extension method. Phy maps to 5_attribute_2 and Mag to 5_attribute_3.
        /// </summary>
        public static string GetHeroAtkTypeAttriIcon(AtkType attackType)
        {
            switch (attackType)
            {
                case AtkType.Phy:
                    return "Assets/Contents/UI/Hero/5_attribute_2.png";

                case AtkType.Mag:
                    return "Assets/Contents/UI/Hero/5_attribute_3.png";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds "5_label_{n}_{s}", where n comes from the hero type and s is 1 when unselected or
        /// 2 when selected; Mage chosen gives "5_label_6_2". Types that are not listed return an
        /// empty name whatever isChosen is.
        /// </summary>
        public static string GetFilterButtonoSpriteNameByHeroType(HeroMajorType type, bool isChosen)
        {
            string spriteName = "";

            string selectString ="1";
            if (isChosen)
            {
                selectString = "2";
            }
            

            switch (type)
            {
                case HeroMajorType.All:
                     spriteName = "5_label_1_"+selectString;
                    break;
                case HeroMajorType.Knight:
                     spriteName = "5_label_2_"+selectString;
                    break;
                case HeroMajorType.Mage:
                     spriteName = "5_label_6_"+selectString;
                    break;
                case HeroMajorType.Priest:
                     spriteName = "5_label_7_"+selectString;
                    break;
                case HeroMajorType.Warrior:
                     spriteName = "5_label_3_"+selectString;
                    break;
                case HeroMajorType.Archer:
                     spriteName = "5_label_5_"+selectString;
                    break;
                case HeroMajorType.Assassin:
                    spriteName = "5_label_4_"+selectString;
                    break;
                default:
                    break;
            }

            return spriteName;
        }

        /// <summary>
        /// Nation counterpart of the hero-type filter, with the same "_1"/"_2" suffix rule written
        /// per case with the conditional operator. Nations use label numbers 8–13, and All shares
        /// "5_label_1_*" with the hero-type All button.
        /// </summary>
        public static string GetFilterButtonSpriteNameByHeroNation(HeroCountryType type, bool isChosen)
        {
            string spriteName = string.Empty;

            switch (type)
            {
                case HeroCountryType.All:
                    spriteName = isChosen ?"5_label_1_2" : "5_label_1_1";
                    break;
                case HeroCountryType.红莲帝国:
                    spriteName = isChosen ? "5_label_8_2" : "5_label_8_1";
                    break;
                case HeroCountryType.极北联盟:
                    spriteName = isChosen ? "5_label_9_2" : "5_label_9_1";
                    break;
                case HeroCountryType.七海联邦:
                    spriteName = isChosen ? "5_label_10_2" : "5_label_10_1";
                    break;
                case HeroCountryType.狼心部落:
                    spriteName = isChosen ? "5_label_11_2" : "5_label_11_1";
                    break;
                case HeroCountryType.影之民:
                    spriteName = isChosen ? "5_label_12_2" : "5_label_12_1";
                    break;
                case HeroCountryType.女神教:
                    spriteName = isChosen ? "5_label_13_2" : "5_label_13_1";
                    break;
                default:
                    break;
            }

            return spriteName;
        }

        /// <summary>
        /// Short sprite name for the profession icon. Passing HeroMajorType.All, or any unlisted
        /// value, yields an empty name.
        /// </summary>
        public static string GetHeroMajorIconSpriteNameByHeroMajor(HeroMajorType type)
        {
            string spriteName = "";

            switch (type)
            {
                case HeroMajorType.Archer:
                    spriteName = "5_profession_4";
                    break;
                case HeroMajorType.Assassin:
                    spriteName = "5_profession_3";
                    break;
                case HeroMajorType.Knight:
                    spriteName = "5_profession_1";
                    break;
                case HeroMajorType.Mage:
                    spriteName = "5_profession_5";
                    break;
                case HeroMajorType.Priest:
                    spriteName = "5_profession_6";
                    break;
                case HeroMajorType.Warrior:
                    spriteName = "5_profession_2";
                    break;
                default:
                    break;
            }
            return spriteName;
        }

        /// <summary>
        /// Maps nations to 1–6 in the same order used by
        /// GetColoredNationIconSpriteNameByHeroNation, GetHeroBgeByHeroNation,
        /// GetTavernHeroIconNameByNation and GetPubHeroStory. All and unknown values give "".
        /// </summary>
        public static string GetTinyNationIconSpriteNameByHeroNation(HeroCountryType type)
        {
            string spriteName = "";

            switch (type)
            {
                case HeroCountryType.红莲帝国:
                    spriteName = "5_nationico_1";
                    break;
                case HeroCountryType.极北联盟:
                    spriteName = "5_nationico_2";
                    break;
                case HeroCountryType.七海联邦:
                    spriteName = "5_nationico_3";
                    break;
                case HeroCountryType.狼心部落:
                    spriteName = "5_nationico_4";
                    break;
                case HeroCountryType.影之民:
                    spriteName = "5_nationico_5";
                    break;
                case HeroCountryType.女神教:
                    spriteName = "5_nationico_6";
                    break;
                default:
                    break;
            }

            return spriteName;
        }

        /// <summary>
        /// Returns an atlas-style name. GetColoredNationIconSpriteFullNameByHeroNation below
        /// returns the full asset path ending in this same file name, for loaders that take paths;
        /// the two switches must stay in step.
        /// </summary>
        public static string GetColoredNationIconSpriteNameByHeroNation(HeroCountryType type)
        {
            string spriteName = "";

            switch (type)
            {
                case HeroCountryType.红莲帝国:
                    spriteName = "5_nation_1";
                    break;
                case HeroCountryType.极北联盟:
                    spriteName = "5_nation_2";
                    break;
                case HeroCountryType.七海联邦:
                    spriteName = "5_nation_3";
                    break;
                case HeroCountryType.狼心部落:
                    spriteName = "5_nation_4";
                    break;
                case HeroCountryType.影之民:
                    spriteName = "5_nation_5";
                    break;
                case HeroCountryType.女神教:
                    spriteName = "5_nation_6";
                    break;
                default:
                    break;
            }

            return spriteName;
        }

        public static string GetColoredNationIconSpriteFullNameByHeroNation(HeroCountryType type)
        {
            switch (type)
            {
                case HeroCountryType.红莲帝国:
                    return "Assets/Contents/UI/Hero/5_nation_1.png";
                case HeroCountryType.极北联盟:
                    return "Assets/Contents/UI/Hero/5_nation_2.png";
                case HeroCountryType.七海联邦:
                    return "Assets/Contents/UI/Hero/5_nation_3.png";
                case HeroCountryType.狼心部落:
                    return "Assets/Contents/UI/Hero/5_nation_4.png";
                case HeroCountryType.影之民:
                    return "Assets/Contents/UI/Hero/5_nation_5.png";
                case HeroCountryType.女神教:
                    return "Assets/Contents/UI/Hero/5_nation_6.png";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Background sprite name per nation, from "2_showbg_1" to "2_showbg_6" in the usual nation
        /// order. All and unknown values give "".
        /// </summary>
        public static string GetHeroBgeByHeroNation(HeroCountryType type)
        {
            string spriteName = "";

            switch (type)
            {
                case HeroCountryType.红莲帝国:
                    spriteName = "2_showbg_1";
                    break;
                case HeroCountryType.极北联盟:
                    spriteName = "2_showbg_2";
                    break;
                case HeroCountryType.七海联邦:
                    spriteName = "2_showbg_3";
                    break;
                case HeroCountryType.狼心部落:
                    spriteName = "2_showbg_4";
                    break;
                case HeroCountryType.影之民:
                    spriteName = "2_showbg_5";
                    break;
                case HeroCountryType.女神教:
                    spriteName = "2_showbg_6";
                    break;
                default:
                    break;
            }

            return spriteName;
        }

        /// <summary>
        /// Tavern character art name per nation, in the same index order. All and unknown values
        /// give an empty name.
        /// </summary>
        public static string GetTavernHeroIconNameByNation(HeroCountryType type)
        {
            string spriteName = "";

            switch (type)
            {
                case HeroCountryType.红莲帝国:
                    spriteName = "3.2_character_1";
                    break;
                case HeroCountryType.极北联盟:
                    spriteName = "3.2_character_2";
                    break;
                case HeroCountryType.七海联邦:
                    spriteName = "3.2_character_3";
                    break;
                case HeroCountryType.狼心部落:
                    spriteName = "3.2_character_4";
                    break;
                case HeroCountryType.影之民:
                    spriteName = "3.2_character_5";
                    break;
                case HeroCountryType.女神教:
                    spriteName = "3.2_character_6";
                    break;
                default:
                    break;
            }

            return spriteName;
        }

        /// <summary>
        /// Currency rewards use fixed names from the Item atlas. Every other reward type reads
        /// IconPath from the info object matching its Type, so that object must be non-null (for
        /// example heroFragInfo for 英雄碎片, or equipInfo.EquipTemplate for 装备). Unlisted reward types
        /// return null, which callers must handle before assigning the result to an Image.
        /// </summary>
        public static Sprite GetRewardIconSprite(this CommonReward reward)
        {

            switch (reward.Type)
            {
                case RewardType.金币:
                    return MMSingleton<UISpriteManager>.Instance.GetSprite("Item", "18_ico_1");
                case RewardType.钻石:
                    return MMSingleton<UISpriteManager>.Instance.GetSprite("Item", "18_ico_2");
                case RewardType.英雄碎片:
                    return MMSingleton<UISpriteManager>.Instance.
                            GetSpriteByPath(reward.heroFragInfo.IconPath);
                case RewardType.装备:
                    return MMSingleton<UISpriteManager>.Instance.
                            GetSpriteByPath(reward.equipInfo.EquipTemplate.IconPath);
                case RewardType.道具:
                    return MMSingleton<UISpriteManager>.Instance.
                            GetSpriteByPath(reward.itemInfo.IconPath);
                case RewardType.英雄:
                    return MMSingleton<UISpriteManager>.Instance.
                            GetSpriteByPath(reward.heroInfo.HeroTemplate.IconPath);
                case RewardType.装备宝箱:
                    // The three box types fall back to the generic "1_box_1" sprite from Common
                    // only when IconPath equals "". A null IconPath is not equal to "" and goes to
                    // GetSpriteByPath.
                    if (reward.equipBoxInfo.IconPath != "")
                        return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(reward.equipBoxInfo.IconPath);
                    else
                        return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_box_1");
                case RewardType.宠物碎片:
                    return MMSingleton<UISpriteManager>.Instance.
                            GetSpriteByPath(reward.petFragInfo.IconPath);
                case RewardType.宠物宝箱:
                    if (reward.petBoxInfo.IconPath != "")
                        return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(reward.petBoxInfo.IconPath);
                    else
                        return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_box_1");
                case RewardType.挂机宝箱:
                    if (reward.hangUpboxInfo.IconPath != "")
                        return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(reward.hangUpboxInfo.IconPath);
                    else
                        return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_box_1");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Takes the cost type as an int and casts it, so any integer outside the listed CostType
        /// cases lands in default and returns null. The id is read only for 宠物币.
        /// </summary>
        public static Sprite GetCostCoinSprite(int type, int id)
        {

            switch ((CostType)type)
            {
                case CostType.金币:
                    return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_1");
                case CostType.钻石:
                    return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                case CostType.宠物币:
                    // The number is cut out of the item's icon path by splitting on '/', '.' and
                    // '_' and taking the second-to-last token. For "x/y/18_ico_7.png" the tokens
                    // end with "7, png", so the sprite requested is "1_ico_7". GetItemInfo(id)
                    // must return an item, and its path must split into at least two tokens.
                    string[] iconpath = HUSingleton<GoodDataManager>.Instance.GetItemInfo(id).IconPath.Split(new char[] { '/', '.', '_' });
                    return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_" + iconpath[iconpath.Length - 2]);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Localization key per nation, with keys 23–28 in the usual nation order. All and unknown
        /// values return string.Empty without calling LocalizationHelper.
        /// </summary>
        public static string GetPubHeroStory(HeroCountryType type)
        {
            switch (type)
            {
                case HeroCountryType.红莲帝国:
                    return LocalizationHelper.FormatString("Local_CS_Hypnus_23");
                case HeroCountryType.极北联盟:
                    return LocalizationHelper.FormatString("Local_CS_Hypnus_24");
                case HeroCountryType.七海联邦:
                    return LocalizationHelper.FormatString("Local_CS_Hypnus_25");
                case HeroCountryType.狼心部落:
                    return LocalizationHelper.FormatString("Local_CS_Hypnus_26");
                case HeroCountryType.影之民:
                    return LocalizationHelper.FormatString("Local_CS_Hypnus_27");
                case HeroCountryType.女神教:
                    return LocalizationHelper.FormatString("Local_CS_Hypnus_28");
                default:
                    return string.Empty;
            }
        }

        public static string GetRewardFrameSpriteName(CommonReward reward)
        {
            return "";
        }

        /// <summary>
        /// Two-step lookup: HeroManager turns the ID into an icon path, which UISpriteManager then
        /// resolves.
        /// </summary>
        public static Sprite GetHeadIconSprite(int ID)
        {
            return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(
                HUSingleton<HeroManager>.Instance.GetUserIconPath(ID));
        }
        /// <summary>
        /// Offsets the star by one, so Star 1 requests "1_15_0" and Star 3 requests "1_15_2".
        /// GetActivityTaskBgById uses the same name family without the offset, so equal numbers
        /// select different sprites.
        /// </summary>
        public static Sprite GetKingTaskBgByStar(int Star)
        {
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                   string.Format("1_15_{0}", Star - 1));
        }

        /// <summary>
        /// Formats seconds as HH:MM:SS with two-digit padding: 3725 gives hour 1, minute 2 and
        /// second 5, so "01:02:05". Hours are not wrapped into days, so 360000 gives "100:00:00".
        /// GetActivityHourTimeFormat produces the same string for non-negative input.
        /// </summary>
        public static string FormatSecDisplay(int totalSec)
        {
            int hour = totalSec / 3600;

            // Minutes and seconds come from subtracting the whole hours and minutes already taken.
            // For non-negative totals this equals the /60 % 60 and % 60 used in the activity
            // formatters.
            int minite = (totalSec - hour * 3600) / 60;
            int second = totalSec - hour * 3600 - minite * 60;
            StringBuilder builder = new StringBuilder();

            if (hour < 10)
            {
                builder.Append("0");
                builder.Append(hour);
            }
            else
            {
                builder.Append(hour);
            }

            builder.Append(":");

            if (minite < 10)
            {
                builder.Append("0");
                builder.Append(minite);
            }
            else
            {
                builder.Append(minite);
            }

            builder.Append(":");

            if (second < 10)
            {
                builder.Append("0");
                builder.Append(second);
            }
            else
            {
                builder.Append(second);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Three bands with inclusive upper bounds. Up to 10000 the rounded value is printed as is
        /// (10000 → "10000"). Above that and up to 9900000 it is divided by 1000 and rounded to
        /// whole thousands (15300 → "15K", 9900000 → "9900K"). Anything larger is shown in millions
        /// with one decimal (12345678 → "12.3M"). So 10001 already becomes "10K".
        /// </summary>
        public static string GetLargeNumDisplay(double value)
        {
            if(value <= 10000)
            {
                return value.ToString("0");
            }
            else if(value <= 9900000) 
            {
                return (value / 1000).ToString("0") + "K"; 
            }
            else
            { 
                return (value / 1000000).ToString("0.0") + "M"; 
            }
        }
        /// <summary>
        /// The value is in hundredths. A multiple of 100 prints as a whole number (300 → "3");
        /// anything else prints with two decimals (250 → "2.50", 5 → "0.05").
        /// </summary>
        public static string GetCumulativeCardProgressShow(int value)
        {
            string RePro = "";
            if (value % 100 == 0)
            {
                RePro = (value / 100).ToString();
            }
            else
            {
                RePro = ((value * 1.0f) / 100.0f).ToString("0.00");
            }
            return RePro;
        }

        /// <summary>
        /// Screen aspect ratio cached by GetWidthInCurrentScreen. Zero means it has not been
        /// computed yet; once set, it is never recomputed, so resolution or orientation changes
        /// after the first call do not affect it.
        /// </summary>
        private static float ratio = 0;
        /// <summary>
        /// Scales a width given for a 1:2 reference by twice the current width/height ratio and
        /// truncates the result. On 1920×1080 the ratio is about 1.778, so 100 becomes (int)355.6 =
        /// 355.
        /// </summary>
        public static int GetWidthInCurrentScreen(int widthIn1to2)
        {
            if (ratio == 0)
            {
                ratio = ((float)Screen.width / Screen.height); 
            }
            return (int)(widthIn1to2 *2* ratio);
        }


        /// <summary>
        /// Parses Unix seconds given as text. Appending seven zeros multiplies by 10,000,000,
        /// turning seconds into DateTime ticks, which are added to the epoch converted to local
        /// time; "60" becomes 600000000 ticks, one minute after the epoch. Non-digit input, or a
        /// value too large for a long, makes long.Parse throw.
        /// </summary>
        public static System.DateTime GetTime(string timeStamp)
        {
            System.DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            long lTime = long.Parse(timeStamp + "0000000");
            System.TimeSpan toNow = new System.TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        /// <summary>
        /// Full asset path per adventure cell type. ENTRY and EXIT share the "10_event_8" base,
        /// with ENTRY adding "_2". Unlisted cell types give string.Empty.
        /// </summary>
        public static string GetAdvEventSpriteName(CellType cType)
        {
            switch (cType)
            {
                case CellType.ENTRY:
                    return "Assets/Contents/UI/Adventure/10_event_8_2.png";
                case CellType.EXIT:
                    return "Assets/Contents/UI/Adventure/10_event_8.png";
                case CellType.GOLD_CHEST:
                    return "Assets/Contents/UI/Adventure/10_event_3.png";
                case CellType.SIL_CHEST:
                    return "Assets/Contents/UI/Adventure/10_event_2.png";
                case CellType.STORE:
                    return "Assets/Contents/UI/Adventure/10_event_7.png";
                case CellType.SPECIALITY:
                    return "Assets/Contents/UI/Adventure/10_event_6.png";
                case CellType.OTHER_HERO:
                    return "Assets/Contents/UI/Adventure/10_event_5.png";
                case CellType.MIRROR_HERO:
                    return "Assets/Contents/UI/Adventure/10_event_4.png";
                case CellType.THRONE:
                    return "Assets/Contents/UI/Adventure/10_event_9.png";
                case CellType.SWORD:
                    return "Assets/Contents/UI/Adventure/10_event_1.png";
                case CellType.COW:
                    return "Assets/Contents/UI/Adventure/10_event_10.png";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Three display rules. Flat types print the raw value with a plus sign (12 → "+12"). 暴击伤害
        /// already holds a percentage and only gains a "%" (50 → "+50%"). The 百分比 types store a
        /// fraction and are multiplied by 100 (0.25 → "+25%"). Unlisted types give string.Empty.
        /// </summary>
        public static string GetBonusAttriDisplay(BonusAttriType type , float value)
        {
            switch (type)
            {
                case BonusAttriType.血量:
                case BonusAttriType.物理攻击:
                case BonusAttriType.魔法攻击:
                case BonusAttriType.护甲:
                case BonusAttriType.魔抗:
                case BonusAttriType.闪避:
                case BonusAttriType.命中:
                case BonusAttriType.暴击率:
                case BonusAttriType.暴击抵抗:
                case BonusAttriType.额外攻击速度:
                    return string.Format("+{0}", value);

                case BonusAttriType.暴击伤害:
                    return string.Format("+{0}%", value .ToString());
                case BonusAttriType.血量百分比:
                case BonusAttriType.物理攻击百分比:
                case BonusAttriType.魔法攻击百分比:
                case BonusAttriType.护甲百分比:
                case BonusAttriType.魔抗百分比:
                case BonusAttriType.闪避百分比:
                case BonusAttriType.命中百分比:
                case BonusAttriType.暴击率百分比:
                case BonusAttriType.暴击抵抗百分比:
                case BonusAttriType.暴击伤害百分比:
                case BonusAttriType.额外攻击速度百分比:
                    return string.Format("+{0}%", (value * 100).ToString());
                default:
                    return string.Empty;
            }
        }

        //万魂幡 属性 加成直接来自为百分比，所以使用类型百分比的显示效果
        public static string GetHaloAttriDisplay(AttriType type, float value)
        {
            // Unlike GetBonusAttriDisplay, the five base stats 血量 through 魔抗 take the ×100 path
            // here (0.5 → "+50%"). The remaining rate stats print flat, and 暴击伤害 appends "%" to
            // the raw value.
            switch (type)
            {
                case AttriType.血量:
                case  AttriType.物理攻击:
                case  AttriType.魔法攻击:
                case  AttriType.护甲:
                case  AttriType.魔抗:
                    return string.Format("+{0}%", (value * 100).ToString());

                case AttriType.闪避:
                case AttriType.命中:
                case AttriType.暴击率:
                case AttriType.暴击抵抗:
                case AttriType.额外攻击速度:
                    return string.Format("+{0}", value);

                case AttriType.暴击伤害:
                    return string.Format("+{0}%", value.ToString());
                    
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Guild icon names follow "3.13_Guild_{iconID}" in the Guild atlas; the ID is not
        /// range-checked here.
        /// </summary>
        public static Sprite GetGuildIconSprite(int iconID)
        {
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Guild",
                    string.Format("3.13_Guild_{0}", iconID));
        }

        /// <summary>
        /// Clamps from above only. Ids over 6 use "1_15_6", while 0 or a negative id passes through
        /// unchanged (id 9 → "1_15_6", id 2 → "1_15_2").
        /// </summary>
        public static Sprite GetActivityTaskBgById(int id)
        {
            if(id > 6)
            {
                id = 6;
            }

            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                   string.Format("1_15_{0}", id));
        }

        /// <summary>
        /// Activity art is looked up in CommonConfig by IconId. With no entry the path stays "",
        /// and that empty path is still handed to the sprite manager. The title goes through
        /// GetLocalSpriteByPath, while the extra background and the banner below use the Activity
        /// and Textures atlases by name.
        /// </summary>
        public static Sprite GetActivityTitleSprite(int IconId)
        {
            string path = "";
            LocalActivityMapInfo LAMI = HUSingleton<CommonConfig>.Instance.GetActivityImageInfoById(IconId);
            if(LAMI != null)
            {
                path = LAMI.TitleImage;
            }
            return MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(path);
        }

        public static Sprite GetActivityExtraShowBgSprite(int IconId)
        {
            string path = "";
            LocalActivityMapInfo LAMI = HUSingleton<CommonConfig>.Instance.GetActivityImageInfoById(IconId);
            if (LAMI != null)
            {
                path = LAMI.ExtraShowBg;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", path);
        }

        public static Sprite GetActivityBannerSprite(int IconId)
        {
            string path = "";
            LocalActivityMapInfo LAMI = HUSingleton<CommonConfig>.Instance.GetActivityImageInfoById(IconId);
            if (LAMI != null)
            {
                path = LAMI.BannerImage;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Textures", path);
        }

        /// <summary>
        /// Returns the configured colour and logs each successful lookup with MMLogger.Log. A
        /// missing entry returns ColorStyle.特殊 without logging.
        /// </summary>
        public static ColorStyle GetActivityBannerDesColor(int IconId)
        {
            LocalActivityMapInfo LAMI = HUSingleton<CommonConfig>.Instance.GetActivityImageInfoById(IconId);
            if (LAMI != null)
            {
                MMLogger.Log("和静待花开  UUID:" + IconId + "   Color:" + LAMI.ColorStyle.ToString());
                return LAMI.ColorStyle;
            }
            //缺少配置的情况下，返回N态字体颜色。
            return ColorStyle.特殊;
        }

        /// <summary>
        /// Localizes the configured LocalDes key. A missing entry gives "" without calling
        /// LocalizationHelper.
        /// </summary>
        public static string GetActivityBannerDes(int IconId)
        {
            LocalActivityMapInfo LAMI = HUSingleton<CommonConfig>.Instance.GetActivityImageInfoById(IconId);
            if (LAMI != null)
            {
                return LocalizationHelper.FormatString(LAMI.LocalDes);
            }
            return "";
        }

        /// <summary>
        /// Same lookup as GetActivityBannerDes, but localizes LocalName. With no entry it returns
        /// the initial "".
        /// </summary>
        public static string GetActivityName(int IconId)
        {
            string path = "";
            LocalActivityMapInfo LAMI = HUSingleton<CommonConfig>.Instance.GetActivityImageInfoById(IconId);
            if (LAMI != null)
            {
                path = LocalizationHelper.FormatString(LAMI.LocalName);
            }
            return path;
        }

        /// <summary>
        /// The activity type is fetched from CommonConfig by iconId and decides which key and
        /// arguments are used. The two monthly card types pass all five numbers, 周卡 uses only
        /// vipExp, and 成长基金 passes an empty string, the literal 10 and allDiamond. Other types
        /// ignore the numbers and return "".
        /// </summary>
        public static string GetCardBannerDes(int iconId, int diamond, int vipExp, int day, int dailyDiamond, int allDiamond)
        {
            switch (HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(iconId))
            {
                case ActivityType.大月卡:
                case ActivityType.小月卡:
                    return LocalizationHelper.FormatString("Local_CS_ZYY_89", diamond, vipExp, day, dailyDiamond, allDiamond);
                case ActivityType.周卡:
                    return LocalizationHelper.FormatString("Local_CS_ZYY_90", vipExp);
                case ActivityType.成长基金:
                    return LocalizationHelper.FormatString("Local_CS_ZYY_91", "", 10, allDiamond);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each card type maps to an item sprite in the Activity atlas; other types request an
        /// empty name.
        /// </summary>
        public static Sprite GetCardShowSprite(ActivityType type)
        {
            string path = "";
            switch(type)
            {
                case ActivityType.大月卡:
                    path = "2.5_item_2";
                    break;
                case ActivityType.小月卡:
                    path = "2.5_item_3";
                    break;
                case ActivityType.周卡:
                    path = "2.5_item_4";
                    break;
                case ActivityType.成长基金:
                    path = "2.5_item_1";
                    break;
                default:
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", path);
        }

        /// <summary>
        /// The description images go through GetLocalSpriteByPath rather than an atlas. They are
        /// paired per type with GetCardShowDes2Sprite; for example, 大月卡 uses 2.5.2_10_3 here and
        /// 2.5.2_10_4 there.
        /// </summary>
        public static Sprite GetCardShowDes1Sprite(ActivityType type)
        {
            string path = "";
            switch (type)
            {
                case ActivityType.大月卡:
                    path = "2.5.2_10_3";
                    break;
                case ActivityType.小月卡:
                    path = "2.5.2_10_5";
                    break;
                case ActivityType.周卡:
                    path = "2.5.2_10_7";
                    break;
                case ActivityType.成长基金:
                    path = "2.5.2_10_9";
                    break;
                default:
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(path);
        }

        /// <summary>
        /// Second description image of each pair. For 成长基金 the pair is 2.5.2_10_9 and 2.5.2_10_2,
        /// breaking the consecutive pattern of the other types.
        /// </summary>
        public static Sprite GetCardShowDes2Sprite(ActivityType type)
        {
            string path = "";
            switch (type)
            {
                case ActivityType.大月卡:
                    path = "2.5.2_10_4";
                    break;
                case ActivityType.小月卡:
                    path = "2.5.2_10_6";
                    break;
                case ActivityType.周卡:
                    path = "2.5.2_10_8";
                    break;
                case ActivityType.成长基金:
                    path = "2.5.2_10_2";
                    break;
                default:
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(path);
        }

        /// <summary>
        /// Gives the same HH:MM:SS output as FormatSecDisplay, computed with division and modulo:
        /// 3725 gives 3725 / 3600 = 1, 3725 / 60 % 60 = 2 and 3725 % 60 = 5, so "01:02:05". Hours
        /// are not wrapped, so anything beyond a day shows as more than 23 hours.
        /// </summary>
        public static string GetActivityHourTimeFormat(int totalSec)
        {
            int hour = totalSec / 3600;
            int minite = totalSec / 60 % 60;
            int second = totalSec % 60;
            return string.Format("{0}:{1}:{2}",GetTimeFormat(hour), GetTimeFormat(minite), GetTimeFormat(second));
            
        }

        /// <summary>
        /// Splits the total into days plus the remainder. 90061 seconds is 86400 + 3600 + 60 + 1,
        /// giving day 1, hour 1, minute 1 and second 1. The day count goes into the localized
        /// template unpadded, while the other parts are padded by GetTimeFormat.
        /// </summary>
        public static string GetActivityDayTimeFormat(int totalSec)
        {
            int day = totalSec / 3600/24;//天
            int hour = totalSec / 3600%24;//小时
            int minite = totalSec / 60 % 60;
            int second = totalSec % 60;

            return LocalizationHelper.FormatString("Local_CS_ZYY_77", day, GetTimeFormat(hour), GetTimeFormat(minite), GetTimeFormat(second));
        }

        /// <summary>
        /// Pads a single digit with a leading zero (7 → "07"); 10 and above print unchanged.
        /// </summary>
        private static string GetTimeFormat(int num)
        {
            if (num < 10)
            {
                return string.Format("0{0}", num);
            }
            else
            {
                return num.ToString();
            }
        }
        /// <summary>
        /// Flat and 百分比 variants of a stat share one icon index; for example, 暴击率 and 暴击率百分比 both
        /// give "3.13_skill_2". A type that is not listed keeps index 0 and requests
        /// "3.13_skill_0".
        /// </summary>
        public static Sprite GetGuildTechIconByTypeID(BonusAttriType TechTypeID)
        {
            int index = 0;
            switch (TechTypeID)
            {
                case BonusAttriType.命中:
                case BonusAttriType.命中百分比:
                    index = 9;
                    break;
                case BonusAttriType.血量:
                case BonusAttriType.血量百分比:
                    index = 1;
                    break;
                case BonusAttriType.暴击率:
                case BonusAttriType.暴击率百分比:
                    index = 2;
                    break;
                case BonusAttriType.暴击抵抗:
                case BonusAttriType.暴击抵抗百分比:
                    index = 3;
                    break;
                case BonusAttriType.暴击伤害:
                case BonusAttriType.暴击伤害百分比:
                    index = 4;
                    break;
                case BonusAttriType.物理攻击:
                case BonusAttriType.物理攻击百分比:
                    index = 5;
                    break;
                case BonusAttriType.魔法攻击:
                case BonusAttriType.魔法攻击百分比:
                    index = 6;
                    break;
                case BonusAttriType.护甲:
                case BonusAttriType.护甲百分比:
                    index = 7;
                    break;
                case BonusAttriType.魔抗:
                case BonusAttriType.魔抗百分比:
                    index = 8;
                    break;
                case BonusAttriType.闪避:
                case BonusAttriType.闪避百分比:
                    index = 10;
                    break;
                case BonusAttriType.额外攻击速度:
                case BonusAttriType.额外攻击速度百分比:
                    index = 11;
                    break;
            }
            string path = string.Format("3.13_skill_{0}", index);
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", path);
        }

        /// <summary>
        /// Rank names follow "3.13.1_rank_{rankID}" in the Guild atlas, with no range check.
        /// </summary>
        public static Sprite GetGuildBattleRankSprite(int rankID)
        {
            string path = string.Format("3.13.1_rank_{0}", rankID);
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", path);
        }

        /// <summary>
        /// Only the five base stats get a suffix, from 1 for 血量 to 5 for 魔抗, flat and 百分比 alike.
        /// Any other type requests the bare "1_property_" name.
        /// </summary>
        public static Sprite GeAttriShowSpriteByBonusAttriType(BonusAttriType type)
        {
            string path = "1_property_";
            switch (type)
            {

                case BonusAttriType.血量:
                case BonusAttriType.血量百分比:
                    path += "1";
                    break;
                case BonusAttriType.物理攻击:
                case BonusAttriType.物理攻击百分比:
                    path += "2";
                    break;
                case BonusAttriType.魔法攻击:
                case BonusAttriType.魔法攻击百分比:
                    path += "3";
                    break;
                case BonusAttriType.护甲:
                case BonusAttriType.护甲百分比:
                    path += "4";
                    break;

                case BonusAttriType.魔抗:
                case BonusAttriType.魔抗百分比:
                    path += "5";
                    break;

            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", path);
        }

        /// <summary>
        /// Uses the same numbering as GeAttriShowSpriteByBonusAttriType, but keyed by AttriType;
        /// keep both in step when a stat icon changes. Other types also end with the bare prefix.
        /// </summary>
        public static Sprite GeAttriShowSprite(AttriType type)
        {
            string path = "1_property_";
            switch (type)
            {

                case AttriType.血量:
                    path += "1";
                    break;
                case AttriType.物理攻击:
                    path += "2";
                    break;
                case AttriType.魔法攻击:
                    path += "3";
                    break;
                case AttriType.护甲:
                    path += "4";
                    break;

                case AttriType.魔抗:
                    path += "5";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common", path);
        }

        /// <summary>
        /// Suit ids 1–9 map to names in the Equip atlas; any other id requests an empty name.
        /// </summary>
        public static Sprite GeSuitShowIconSprite(int suitId)
        {
            string path = "";
            switch(suitId)
            {
                case 1:
                    path = "e_1051";
                    break;
                case 2:
                    path = "e_1061";
                    break;
                case 3:
                    path = "e_1071";
                    break;
                case 4:
                    path = "e_1081";
                    break;
                case 5:
                    path = "e_1091";
                    break;
                case 6:
                    path = "e_1101";
                    break;
                case 7:
                    path = "e_1111";
                    break;
                case 8:
                    path = "e_1121";
                    break;
                case 9:
                    path = "e_1131";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Equip", path);
        }

        /// <summary>
        /// Only the exact ids 1, 10, 100, 1000, 10000 and 100000 have icons (2.6_4_1 to 2.6_4_6).
        /// An id such as 50 requests an empty name rather than the nearest tier.
        /// </summary>
        public static Sprite GetRechargeDiamondIconByID(int ID)
        {
            string path = "";
            switch(ID)
            {
                case 1:
                    path = "2.6_4_1";
                    break;
                case 10:
                    path = "2.6_4_2";
                    break;
                case 100:
                    path = "2.6_4_3";
                    break;
                case 1000:
                    path = "2.6_4_4";
                    break;
                case 10000:
                    path = "2.6_4_5";
                    break;
                case 100000:
                    path = "2.6_4_6";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", path);
        }

        /// <summary>
        /// GREEN through RED map to frames 2–6 in the HeroHeadIcon atlas; other rarities request an
        /// empty name.
        /// </summary>
        public static Sprite GetHeroRarityFrame(ERarity rarity)
        {
            string path = "";
            switch(rarity)
            {
                case ERarity.GREEN:
                    path = "12_characterframe_2";
                    break;
                case ERarity.BLUE:
                    path = "12_characterframe_3";
                    break;
                case ERarity.PURPLE:
                    path = "12_characterframe_4";
                    break;
                case ERarity.GOLDEN:
                    path = "12_characterframe_5";
                    break;
                case ERarity.RED:
                    path = "12_characterframe_6";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("HeroHeadIcon",path);
        }

        /// <summary>
        /// Overload keyed by popup type. The four event-style popup types share "2.5_title_3", and
        /// the sprite is resolved through GetLocalSpriteByPath.
        /// </summary>
        public static Sprite GetActivityTitleSprite(ActivityPopupType popType)
        {
            string path = "";
            switch(popType)
            {
                case ActivityPopupType.Activity:
                    path = "2.5_title_1";
                    break;
                case ActivityPopupType.CardActivity:
                    path = "2.5_title_2";
                    break;
                case ActivityPopupType.Carnival:
                case ActivityPopupType.LevelTaskActivity:
                case ActivityPopupType.TimeLimitActivity:
                case ActivityPopupType.FestivalActivity:
                    path = "2.5_title_3";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(path);
        }

        /// <summary>
        /// GetHeadFrameInfo(frameID) must return an entry, because its IconPath is read without a
        /// null check.
        /// </summary>
        public static Sprite GetHeroHeadFrameSprite(int frameID)
        {
            string path = HUSingleton<CommonConfig>.Instance.GetHeadFrameInfo(frameID).IconPath;

            return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(path);
        }
        /// <summary>
        /// Opens the high-star popup for heroes whose template Star is 3 or more, and returns
        /// whether it did. The hero is written into the single shared UIHighStarHeroData.SharedData
        /// before the window opens, so each later call replaces the hero that object carries.
        /// </summary>
        public static bool CheckIfOpenHightStarPage(HeroInfo hero)
        {
            if (hero.HeroTemplate.Star >= 3)
            {
                UIHighStarHeroData.SharedData.NewHero = hero;
                DQWindowManager.Instance.OpenWindow<UIGetHighStarHeroPopup>(UIHighStarHeroData.SharedData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// PrivilegeCenter maps the badge id to its info, whose SmallIconPath is then loaded. The
        /// lookup result is used without a null check.
        /// </summary>
        public static Sprite GetPbIconByDisplayData(PersonalDisplayData data)
        {
            PrivilegeBadgeInfo pbi = HUSingleton<PrivilegeCenter>.Instance.GetPbInfo(data.PrivilegeBadgeId);

            return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(pbi.SmallIconPath);
        }

        /// <summary>
        /// Level icons are addressed by path with the level number inserted, so level 3 loads
        /// ".../2.10_Number_3.png".
        /// </summary>
        public static Sprite GetPbIconLevelByDisplayData(PersonalDisplayData data)
        {
            return MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(
                string.Format("Assets/Contents/UI/PrivilegeBadge/2.10_Number_{0}.png", data.PrivilegeBadgeLevel));
        }

        /// <summary>
        /// Appends the ID directly after "2.5.1_8" with no separator, so ID 3 gives
        /// ".../2.5.1_83.png" and ID 12 gives ".../2.5.1_812.png".
        /// </summary>
        public static string GetDailyChangeSummonBackgroundTexturePath(int ID)
        {
            return string.Format("Assets/Contents/UI/Textures/2.5.1_8{0}.png", ID);
        }

        /// <summary>
        /// Compares the rarity as an int against each ERarity cast to int, which selects the same
        /// cases as switching on the enum directly. RED and unknown rarities give string.Empty.
        /// </summary>
        public static string GetHeroSSRValue(HeroInfoTemplate template)
        {
            switch((int)template.Rarity)
            {
                case (int)ERarity.GREEN:
                    return "N";
                case (int)ERarity.BLUE:
                    return "R";
                case (int)ERarity.PURPLE:
                    return "SR";
                case (int)ERarity.GOLDEN:
                    return "SSR";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Rarity badge names in the Common atlas. Like GetHeroSSRValue, it covers only GREEN to
        /// GOLDEN, so RED requests an empty name.
        /// </summary>
        public static Sprite GetHeroERarityIcon(ERarity rarity)
        {
            string path = "";
            switch(rarity)
            {
                case ERarity.GREEN:
                    path = "1_rare_N";
                    break;
                case ERarity.BLUE:
                    path = "1_rare_R";
                    break;
                case ERarity.PURPLE:
                    path = "1_rare_SR";
                    break;
                case ERarity.GOLDEN:
                    path = "1_rare_SSR";
                    break;
                default:
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common",path);
        }

        /// <summary>
        /// Encodes the string with Encoding.Default and decodes those bytes as UTF-8. The result
        /// therefore depends on the runtime's default encoding; when that encoding is UTF-8, valid
        /// text comes back unchanged.
        /// </summary>
        public static string GetUTF8String(string origin)
        {
            return System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(origin));
        }

        /// <summary>
        /// Speciality frames exist for rarity 1–4; other values request an empty name.
        /// </summary>
        public static Sprite GetSpeFrameSpriteByRarity(int rarity)
        {
            string path = "";
            switch(rarity)
            {
                case 1:
                    path = "14_specialityframe_1";
                    break;
                case 2:
                    path = "14_specialityframe_2";
                    break;
                case 3:
                    path = "14_specialityframe_3";
                    break;
                case 4:
                    path = "14_specialityframe_4";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Speciality", path);
        }
        /// <summary>
        /// The gem sprite numbers match the ids from GetEquipGemIDByEquip (Helmet 101, Weapon 102,
        /// Armour 103, Gloves 104, Boots 105, Ring 106), so both tables must change together.
        /// </summary>
        public static Sprite GetEquipGemSpriteByEquip(EquipType type)
        {
            string path = "";
            switch(type)
            {
                case EquipType.Armour:
                    path = "1_ico_103";
                    break;
                case EquipType.Boots:
                    path = "1_ico_105";
                    break;
                case EquipType.Gloves:
                    path = "1_ico_104";
                    break;
                case EquipType.Helmet:
                    path = "1_ico_101";
                    break;
                case EquipType.Ring:
                    path = "1_ico_106";
                    break;
                case EquipType.Weapon:
                    path = "1_ico_102";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Common",path);
        }

        /// <summary>
        /// Picks a halo sprite from how many halos there are and the largest ShadowNeed and
        /// CountryNeed among them. Both maxima are taken over the whole array, not per halo. A null
        /// array, or any combination that no rule matches, keeps "16_auro_0". Every element must be
        /// non-null.
        /// </summary>
        public static Sprite GetHaloSprite(HaloInfo[] halos)
        {
            int maxShadowNeed = 0;
            int maxCountryNeed = 0;
            string spriteName = "16_auro_0";
            if (halos == null)
                return MMSingleton<UISpriteManager>.Instance.GetSprite("Halo", spriteName);
            for (int index = 0; index < halos.Length; ++index)
            {
                if (halos[index].ShadowNeed > maxShadowNeed)
                    maxShadowNeed = halos[index].ShadowNeed;
                if (halos[index].CountryNeed > maxCountryNeed)
                    maxCountryNeed = halos[index].CountryNeed;
            }
            switch (halos.Length)
            {
                case 0:
                    spriteName = "16_auro_0";
                    break;
                case 1:
                    // Order matters. One halo with ShadowNeed 1 gives auro_4 before CountryNeed is
                    // checked, and ShadowNeed 0 with CountryNeed 3 gives auro_12. So auro_1 is
                    // reached only for CountryNeed 3 with a ShadowNeed other than 0 or 1, such as
                    // 2.
                    if (maxShadowNeed == 1)
                        spriteName = "16_auro_4";
                    else if (maxShadowNeed == 0 && maxCountryNeed == 3)
                        spriteName = "16_auro_12";
                    else if (maxCountryNeed == 5)
                        spriteName = "16_auro_3";
                    else if (maxCountryNeed == 4)
                        spriteName = "16_auro_2";
                    else if (maxCountryNeed == 3)
                        spriteName = "16_auro_1";
                    break;
                case 2:
                    // With two halos, ShadowNeed 2 wins over any country value. Otherwise
                    // CountryNeed 4 gives auro_11 and 3 gives auro_9, and anything else keeps
                    // auro_0.
                    if (maxShadowNeed == 2)
                    {
                        spriteName = "16_auro_5";
                        break;
                    }
                    if (maxCountryNeed == 4)
                    {
                        spriteName = "16_auro_11";
                        break;
                    }
                    if (maxCountryNeed == 3)
                    {
                        spriteName = "16_auro_9";
                        break;
                    }
                    break;
                case 3:
                    // Three halos: ShadowNeed 3 gives auro_6, ShadowNeed 2 gives auro_10, and
                    // anything else keeps auro_0.
                    if (maxShadowNeed == 3)
                    {
                        spriteName = "16_auro_6";
                        break;
                    }
                    else
                    {
                        if (maxShadowNeed == 2)
                        {
                            spriteName = "16_auro_10";
                            break;
                        }
                        break;
                    }
                // Four and five halos map straight to auro_7 and auro_8 whatever their needs; six
                // or more fall through and keep auro_0.
                case 4:
                    spriteName = "16_auro_7";
                    break;
                case 5:
                    spriteName = "16_auro_8";
                    break;
            }
            return MMSingleton<UISpriteManager>.Instance.GetSprite("Halo", spriteName);
        }

        /// <summary>
        /// Numeric gem id per equipment slot; unknown types return 0.
        /// </summary>
        public static int GetEquipGemIDByEquip(EquipType type)
        {
            int gemID = 0;
            switch (type)
            {
                case EquipType.Armour:
                    gemID = 103;
                    break;
                case EquipType.Boots:
                    gemID =105;
                    break;
                case EquipType.Gloves:
                    gemID = 104;
                    break;
                case EquipType.Helmet:
                    gemID = 101;
                    break;
                case EquipType.Ring:
                    gemID = 106;
                    break;
                case EquipType.Weapon:
                    gemID = 102;
                    break;
            }
            return gemID;
        }

        /// <summary>
        /// Converts the raw Type to FortressRewardType and fills only the field for that type,
        /// leaving the others at their defaults. Hero rewards read RewardHero, while coin, relic
        /// and item rewards read rewardData.Good, which must then be present. desContent defaults
        /// to null and is passed through as BottomLabel.
        /// </summary>
        public static void ShowFortressCommonReward(FortressRewardData rewardData, string desContent = null)
        {
            FortressRewardType type = (FortressRewardType)rewardData.Type;
            UIFortressGetRewardData data = new UIFortressGetRewardData();
            data.RewardType = type;
            data.BottomLabel = desContent;
            switch (type)
            {
                case FortressRewardType.英雄:
                    data.RewardShowHero = rewardData.RewardHero;
                    break;
                case FortressRewardType.堡垒币:
                    data.CoinNum = rewardData.Good.Amount;
                    break;
                case FortressRewardType.神器:
                    // Relic and item rewards are resolved from FortressManager to full info
                    // objects by TypeDetailId before the popup opens.
                    data.RewardRelic = HUSingleton<FortressManager>.Instance.GetFortressRelicInfoByID(rewardData.Good.TypeDetailId);
                    break;
                case FortressRewardType.道具:
                    data.RewardItem = HUSingleton<FortressManager>.Instance.GetFortressItemInfoByID(rewardData.Good.TypeDetailId);
                    break;
                default:
                    break;
            }

            // The popup opens for every type, including unlisted ones whose data carries only
            // RewardType and BottomLabel.
            DQWindowManager.Instance.OpenWindow<UIFortressGetRewardPopup>(data);
        }

        /// <summary>
        /// Opens the fortress message popup with Mode set to 1 and the given text as Content.
        /// </summary>
        public static void ShowFortressShortMessage(string message)
        {
            FortressMessagePopupData data = new FortressMessagePopupData();
            data.Mode = 1;
            data.Content = message;

            DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(data);
        }
    }
}
