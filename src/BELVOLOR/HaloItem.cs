/*
 * Loop-scroll cell that shows one halo icon. UIHaloItemLoopData wraps a UIHaloItemData and reports
 * a fixed size. ReloadContent finds the Image and loads the gray material. Refresh sets the sprite
 * and grays it out when the halo is not lit. A click opens a halo tip window for that halo's id.
 */
using MMLib;
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIHaloItemLoopData : LoopScrollBaseData
    {
        public UIHaloItemData haloData;
        public GrayCutData grayCutData;

        public override float GetSize()
        {
            // Every entry reports the same size, 80, whatever its content.
            return 80;
        }

        public UIHaloItemLoopData(UIHaloItemData haloData)
        {
            this.haloData = haloData;
        }
    }

    public class UIHaloItemData
    {
        public int haloId;
        public bool isLight;
        public string haloPath;
    }

    public class GrayCutData
    {
        public RectTransform myRect;
        public float halfWidth;
        public float halfHeight;
    }


    public class UIHaloItem : LoopMonoBase
    {
        private Image _haloIcon;
        private Material myGrayMaterial;

        public static UIHaloItem Instance = new UIHaloItem();
        
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The handler reads data[index] only at click time, so it uses whatever entry sits at
            // that index when the click happens.
            UIEventListener.Get(_haloIcon.gameObject).OnClick = (a, b) =>
            {
                var tipData = new UITipWindowData();
                tipData.tipType = TipType.HALOTIP;
                tipData.isSetPos = false;
                var haloData = (data[index] as UIHaloItemLoopData).haloData;
                // The halo is looked up by haloId through HaloManager when clicked, not taken from
                // the loop data.
                var haloInfo = HUSingleton<HaloManager>.Instance.GetHaloById(haloData.haloId);
                tipData.haloInfo = haloInfo;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
            };
        }

        public override void ReloadContent(Transform transform)
        {
            _haloIcon = UIUtil.FindComponent<Image>(transform, "");
            // Loaded on every ReloadContent call with the PERMANENT unload type.
            myGrayMaterial = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.PERMANENT);
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var haloData = (data as UIHaloItemLoopData).haloData;
            _haloIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(haloData.haloPath);

            // A lit halo clears the material back to the Image default; an unlit one uses the gray
            // material.
            if (haloData.isLight)
            {
                _haloIcon.material = null;
            }
            else
            {
                _haloIcon.material = myGrayMaterial;
            }
        }
    }
}
