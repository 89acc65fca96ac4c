/*
 * Subscribes a handler to "UI2Battle" messages while active and offers a switch of the game into
 * replay mode. Initialize and Terminate must be paired, because removal uses the same handler
 * delegate.
 */
using MMLib;

namespace BELVOLOR
{
    public class ReplayManager : HUSingleton<ReplayManager>
    {
        public void Initialize()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleMessageUI2Battle, "UI2Battle");
        }

        public void Terminate()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleMessageUI2Battle, "UI2Battle");
        }

        private void HandleMessageUI2Battle(object sender, MMLib.MMMessageEventArgs e)
        {
            int MsgId = e.MsgId;
        }

        /// <summary>
        /// 准备开始切换到录像回放状态
        /// </summary>
        private void ChangeGameModeToReplay()
        {
            GameManager.Instance.Mode = GameMode.Replay;
            WorldManager.Instance.ChangeGameplayAsync(EGameplayType.Replay);
            
        }

        public void OnUpdate()
        {
            
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are compiled only when
        /// UNITY_EDITOR is defined. There, pressing R sets the game mode to Replay and asks
        /// WorldManager to switch gameplay.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        protected void Debug_UpdateInput()
        {
            if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.R))
            {
                ChangeGameModeToReplay();
            }
        }
    }//Class_end
}//Namespace_end
