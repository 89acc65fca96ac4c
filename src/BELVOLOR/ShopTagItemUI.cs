/*
 * Draws one shop page tab and disables it until the page's module is unlocked. SetTagActive
 * initializes on first use and asks SetTagLock whether the page is locked. A locked tab gets
 * raycasts off and its highlight and arrow hidden. An unlocked tab gets raycasts on and shows the
 * highlight and arrow only when it is the selected tab. SetTagLock maps the page field to a module
 * id and compares the player's current stage with that module's unlock stage. It then shows or
 * hides the lock panel with the unlock stage name.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ShopTagItemUI : DecorateMono
    {
        private Image _icon;
        private Image _light;
        private Image _arrow;
        private Text _name;
        private GameObject _lockPanel;
        private Text _lockValue;
        private Image _btn;

        private bool isInit = false;
        /// <summary>
        /// Set this before calling SetTagActive or SetTagLock, because it decides which module's
        /// unlock stage is checked.
        /// </summary>
        public ShopPageEnum page;

        private void Initialize()
        {
            LoadContent();
            // The button image is the tab's own Image, not a child. Turning its raycastTarget off
            // makes the tab ignore pointer raycasts while it is locked.
            _btn = GetComponent<Image>();
            isInit = true;
        }

        private void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "icon");
            _light = UIUtil.FindComponent<Image>(transform, "light");
            _arrow = UIUtil.FindComponent<Image>(transform, "arrow");
            _name =  UIUtil.FindComponent<Text>(transform, "name");
            _lockPanel =  UIUtil.FindComponent<Transform>(transform, "lockPanel").gameObject;
            _lockValue =  UIUtil.FindComponent<Text>(transform, "lockPanel/Text");
        }
        
        public void SetTagActive(bool isActivated)
        {
           if (!isInit)
           {
               Initialize();
           }
           var isLock = SetTagLock();
           
           if (isLock)
           {
               _btn.raycastTarget = false;
               _light.gameObject.SetActive(false);
               _arrow.gameObject.SetActive(false);
           }
           else
           {
	           _btn.raycastTarget = true;
               if (isActivated)
               {
                   _light.gameObject.SetActive(true);
                   _arrow.gameObject.SetActive(true);
               }
               else
               {
                   _light.gameObject.SetActive(false);
                   _arrow.gameObject.SetActive(false);
               }               
           }
        }
        
        public bool SetTagLock()
        {
            // Defaults to the 商店 module, so a page without a case below checks that module's
            // unlock stage.
            var moduleId = ModuleUnlockType.商店;
            switch (page)
            {
                case ShopPageEnum.公会商店:
                    moduleId = ModuleUnlockType.公会;
                    break;
                case ShopPageEnum.普通商店:
                    moduleId = ModuleUnlockType.商店;
                    break;
                case ShopPageEnum.祭坛商店:
                    moduleId = ModuleUnlockType.祭坛;
                    break;
                case ShopPageEnum.竞技商店:
                    moduleId = ModuleUnlockType.竞技场;
                    break;
                case ShopPageEnum.许愿商店:
                    moduleId = ModuleUnlockType.许愿池;
                    break;
                default:
                    break;
            }
            // Gives 0 when the current stage id has reached the unlock stage and 1 otherwise. For
            // example, with an unlock stage of 30, current stage 30 gives 0 (unlocked) and 29
            // gives 1 (locked).
            var unlockStageNum = User.Me.CurStageId >= HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(moduleId) ? 0 : 1;
            
            if (unlockStageNum != 0)
            {
                // Both branches set the lock panel, so it always reflects the latest check. The
                // return value is true only on this locked path.
                _lockPanel.gameObject.SetActive(true);
                //添加解锁关卡
                _lockValue.text =LocalizationHelper.FormatString("Local_CS_ZYY_28",HUSingleton<CommonConfig>.Instance.GetUnlockStageNameByModuleId(moduleId));
                return unlockStageNum != 0;
            }
            _lockPanel.gameObject.SetActive(false);
            return unlockStageNum != 0;
        }
    }
}
