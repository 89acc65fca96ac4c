/*
 * Displays one chat emotion as an instantiated prefab under this object and reports clicks on it.
 * InitEmo can be called again on the same object: it destroys the previous instance before loading
 * the new one. It registers the click handler only on the first call; that handler reads
 * thisEmotion at click time, so it sends the latest emotion as a message with id 30.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class ChatEmotionPrefabUI : DecorateMono
    {
        public EmotionInfo thisEmotion;
        private bool isInit = false;
        private GameObject curEmoGo;
        public void InitEmo(Transform referTran, EmotionInfo emoInfo)
        {
            thisEmotion = emoInfo;
            string prefabPath = "Assets/Contents/Prefab/UI/Spine/Emotions/" + emoInfo.PrefebName + ".prefab";
            if (curEmoGo != null)
            {
                UnityEngine.Object.Destroy(curEmoGo);
            }
            // The new object is placed under this transform with a fixed scale of 1.1, a 31-unit
            // downward offset and no rotation.
            GameObject emoGo = MMSingleton<ObjectManager>.Instance.Instantiate(prefabPath, null, 300);
            curEmoGo = emoGo;
            emoGo.transform.parent = transform;
            emoGo.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            emoGo.transform.localPosition = new Vector3(0, -31, 0);
            emoGo.transform.localRotation = Quaternion.Euler(0, 0, 0);
            if (!isInit)
            {
                isInit = true;
                UIEventListener.Get(gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseEmotionEventArgs(30, thisEmotion));
                };
            }
        }
    }
}
