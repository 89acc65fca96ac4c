/*
 * Shows the current stage's name and points a minimap shader at the stage's map position. Clicking
 * the frame opens the big map for that stage.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{ 
    public class UIMinimap : DecorateMono
    {
        private Text stageText;
        private MeshRenderer miniMapShader;
        private StageInfo currentStage;
        private Image frame;
        private void LoadContent()
        {
            stageText = UIUtil.FindComponent<Text>(transform, "frame/bg/stageText");
            miniMapShader = UIUtil.FindComponent<MeshRenderer>(transform, "Plane");
            frame = UIUtil.FindComponent<Image>(transform, "frame");
        }

        protected override void Initialize()
        {
            LoadContent();

            UIEventListener.Get(frame.gameObject).OnClick = (a, b) =>
            {
                var data = new UIBigMapData();
                data.currentStage = currentStage;
                DQWindowManager.Instance.OpenWindow<UIBigMap>(data);
            };
        }


        public void RefreshUI(StageInfo stageinfo)
        {
            currentStage = stageinfo;
            stageText.text = stageinfo.LocalName;

            // Each axis subtracts 50, divides by 1000 and multiplies by 10. The row axis first
            // flips y as 1000 minus y. Example: a position of (550, 300) gives _Column 5.0 and
            // _Row 6.5.
            float JCoordinate = (stageinfo.MapPosition[0] - 50) / 1000.0f*10;
            float WCoordinate = ((1000-stageinfo.MapPosition[1]) - 50) / 1000.0f * 10;
            MMLogger.Log("横轴坐标为"+ stageinfo.MapPosition[0]+ "  纵轴坐标为"+ stageinfo.MapPosition[1]+ "  关卡ID为"+ stageinfo.StageId);
           
            // Renderer.material gives this renderer its own material instance, so these floats do
            // not change other renderers that share the original material.
            miniMapShader.material.SetFloat("_Column", JCoordinate);
            miniMapShader.material.SetFloat("_Row", WCoordinate);
        }
        
    }

}
