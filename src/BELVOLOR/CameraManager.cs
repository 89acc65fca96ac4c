/*
 * Finds the main camera under the scene's "CameraRoot" object and wraps it in a CameraController
 * state machine. The controller shares a CameraBlackBoard of config and look target with this
 * class. Each ECameraState maps to one motor in an array indexed by state, and transitions are
 * registered between pairs of motors; ChangeState activates the motor for a state. Initialize must
 * run first, since most entry points return early until it has. The controller is only updated in
 * OnLateUpdate after LoadingFinishHandler has seeded the blackboard and switched to LookAtTarget.
 * Shakes and black-screen fades delegate to the controller and to a BlackScreenController on the
 * camera's "BlackMask" child.
 */
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Handed to the controller under the key "CameraBlackBoard"; LoadingFinishHandler and
    /// SetCameraPositionImmediately write the look fields before activating LookAtTarget.
    /// </summary>
    public class CameraBlackBoard
    {
        public CameraInfoTemplate Config;
        //注视点
        public Vector3 LookPosition;

        //平面角度
        public Quaternion LookOrientation;
    }

    public class CameraManager : HUSingleton<CameraManager>
    {
        public Motors Motor { get; protected set; }

        protected GameObject m_Root;

        protected Camera m_MainCamera;

        protected GameObject m_ManiCameraObj;

        protected CameraBlackBoard m_CameraBlackBoard;
        public CameraBlackBoard BlackBoard { get { return m_CameraBlackBoard; } }

        public Camera MainCamera { get { return m_MainCamera; } }

        public bool IsCameraActive { get; protected set; }

        /// <summary>
        /// Reads through the blackboard, so it only works after Initialize has created it.
        /// </summary>
        public CameraInfoTemplate Config { get { return m_CameraBlackBoard.Config; } }

        //开场黑遮罩
        protected BlackScreenController m_BlackScreenController;

        protected bool m_bInitialize;

        /// <summary>
        /// Order matters. The blackboard's config must be set before the field of view is applied
        /// and before InitStateMachine hands the blackboard to the controller. m_bInitialize is set
        /// last so that the update and state entry points stay idle until setup is done.
        /// </summary>
        public void Initialize()
        {
            m_Root = GameObject.Find("CameraRoot");
            // Requires a "MainCamera" child under "CameraRoot"; if either object is missing,
            // GameObject.Find or transform.Find returns null and the chained access throws.
            m_ManiCameraObj = m_Root.transform.Find("MainCamera").gameObject;
            m_MainCamera = m_ManiCameraObj.GetComponent<Camera>();

            m_CameraBlackBoard = new CameraBlackBoard();
            m_CameraBlackBoard.Config = CameraDataProvider.Instance.GetInfoTemplate((int)ECameraState.Default);
            m_MainCamera.fieldOfView = Config.FieldOfView;

            InitCameraBlack();

            IsCameraActive = true;

            InitStateMachine();

            // The subscription is what later enables controller updates, because
            // LoadingFinishHandler is the only place that sets bLoad.
            GameManager.Instance.OnLoadingFinishEvent += LoadingFinishHandler;

            m_bInitialize = true;
        }

        protected void InitCameraBlack()
        {
            var blackTrans = m_ManiCameraObj.transform.Find("BlackMask");
            m_BlackScreenController = new BlackScreenController();
            m_BlackScreenController.Initialize(blackTrans);
        }

        //主相机状态机
        protected CameraController m_CameraController;
        public CameraController Controller { get { return m_CameraController; } }

        //一个摄像头对应一个摄像机驱动
        protected CameraMotor[] m_CameraMotorArray;

        //相机朝向
        public Vector3 LookPosition
        {
            get
            {
                // A point Config.Distance units ahead of the controller along its forward axis.
                // Example: position (0,10,-10), forward (0,0,1) and Distance 5 give (0,10,-5).
                return Controller.Position + Controller.Rotation.Forward() * Config.Distance;
            }
        }

        //相机水平朝向
        public Quaternion LookRotation
        {
            get
            {
                // Zeroing y drops the pitch, so the rotation built below turns only around the
                // vertical axis.
                Vector3 vec = Controller.Rotation.Forward();
                vec.y = 0f;

                return Quaternion.LookRotation(vec);
            }
        }
         

        //相机关注队伍
        public BaseTeam LookAtTeam
        {
            get { return TeamManager.Instance.OperationalTeam; }
        }

        public void InitStateMachine()
        {
            m_CameraController = new CameraController();
            m_CameraController.BlackBoard.WriteInfo("CameraBlackBoard", m_CameraBlackBoard);
            m_CameraController.Attach(m_MainCamera);

            // Sized by ECameraState.Count and indexed by state; a state that never gets AddMotor
            // stays null.
            m_CameraMotorArray = new CameraMotor[(int)ECameraState.Count];

            Motor = new Motors();

            AddMotor(ECameraState.Follow, new TeamFollowMotor());
            AddMotor(ECameraState.Fighting, new TeamFightMotor());
            AddMotor(ECameraState.FixedView, new StaticMotor());
            AddMotor(ECameraState.LookAtTarget, new LookAtTargetMotor());

            // Transitions are directional, and only these seven ordered pairs get one. FixedView
            // to Follow also enables a blend transition of 0.4, and LookAtTarget to Follow uses a
            // short 0.15 time.
            AddTransitionMotor(ECameraState.Follow, ECameraState.Fighting, 0.8f, ECameraBlendType.StaticStart, ECameraBlendType.StaticStart);
            AddTransitionMotor(ECameraState.Fighting, ECameraState.Follow, 0.8f, ECameraBlendType.StaticStart, ECameraBlendType.StaticStart);
            AddTransitionMotor(ECameraState.FixedView, ECameraState.Follow, 0.8f, ECameraBlendType.StaticStart, ECameraBlendType.StaticStart, true, 0.4f);
            AddTransitionMotor(ECameraState.FixedView, ECameraState.Fighting, 0.8f, ECameraBlendType.StaticStart, ECameraBlendType.StaticStart);
            AddTransitionMotor(ECameraState.Fighting, ECameraState.FixedView, 0.8f, ECameraBlendType.StaticStart, ECameraBlendType.StaticStart);
            AddTransitionMotor(ECameraState.LookAtTarget, ECameraState.Follow, 0.15f, ECameraBlendType.StaticStart, ECameraBlendType.StaticStart, false);
            AddTransitionMotor(ECameraState.LookAtTarget, ECameraState.Fighting, 0.8f, ECameraBlendType.StaticStart, ECameraBlendType.StaticStart);

            // Called only after every motor and transition has been registered.
            m_CameraController.OnInitialize();
        }

        /// <summary>
        /// Stores the motor in the state-indexed array, which ChangeState and the transitions look
        /// up, and registers it with the controller.
        /// </summary>
        protected void AddMotor(ECameraState state, CameraMotor motor)
        {
            m_CameraMotorArray[(int)state] = motor;
            m_CameraController.AddMotor(motor);
        }

        protected void AddTransitionMotor(ECameraState fromState, ECameraState toState, float time, ECameraBlendType positionBlend, ECameraBlendType rotationBlend, bool bIsBlendTransition = false, float blendTransitionTime = 1f)
        {
            // Motors are looked up by state, so both states need AddMotor before a transition
            // between them is added; null is passed for the controller parameter between
            // rotationBlend and the blend flag.
            m_CameraController.AddTransition(m_CameraMotorArray[(int)fromState], m_CameraMotorArray[(int)toState], time, positionBlend, rotationBlend, null,
                bIsBlendTransition, blendTransitionTime);
        }

        public void OnUpdate()
        {
            if (!m_bInitialize)
                return;

            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;

            // Only the black-screen mask advances here; the controller itself updates in
            // OnLateUpdate.
            if (m_BlackScreenController != null)
            {
                m_BlackScreenController.OnUpdate();
            }
        }

        private bool bInitCamera = false;

        public void OnLateUpdate()
        {
            if (!m_bInitialize)
                return;

            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;

            if (!bInitCamera)
            {
                if (TeamManager.Instance.HostTeam != null)
                {
                    bInitCamera = true;
                }
            }

            // bLoad stays false until LoadingFinishHandler runs, so the controller does not move
            // the camera before a look target exists.
            if (!bLoad)
                return;

            m_CameraController.OnUpdate(Time.deltaTime);
        }


        public void DoShake()
        {
            if (!m_bInitialize)
                return;

            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;

            DoShakeInternal(Config.ShakeAmplitude, Config.ShakeStrength, Config.ShakeDuration, Config.ShakeFrequency);
        }

        public void DoSmallShake()
        {
            if (!m_bInitialize)
                return;

            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;

            DoShakeInternal(Config.ShakeSmallAmplitude, Config.ShakeSmallStrength, Config.ShakeSmallDuration, Config.ShakeSmallFrequency);
        }

        protected void DoShakeInternal(float fAmplitude, Vector3 fShakeStrength, float fDuration, float fShakeFrequency)
        {
            // The app-wide DisableScreenVib setting suppresses every shake, and only the x and y
            // parts of the strength vector reach the controller.
            if (GameMain.AppConfigData.DisableScreenVib)
                return;

            m_CameraController.DoShake(fAmplitude, fShakeStrength.x, fShakeStrength.y, fDuration, fShakeFrequency);
        }

        public void ChangeState(ECameraState state)
        {
            if (!m_bInitialize)
                return;

            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;
            // Assumes a motor was registered for the state, since the array slot is passed as it
            // is.
            m_CameraController.ActivateMotor(m_CameraMotorArray[(int)state]);
        }

        public void NotifyNextChangeState(ECameraState state)
        {
            // Unlike ChangeState, this does not consult ShouldIgnoreLoadRes.
            if (!m_bInitialize)
                return;

            var stateMotor = m_CameraMotorArray[(int)state];
            // The controller decides whether the switch happens now; the motor is activated only
            // when it returns true.
            if (m_CameraController.NotifyNextChangeState(stateMotor))
                m_CameraController.ActivateMotor(stateMotor);
        }

        private bool bLoad = false;

        //场景加载完毕时需要设置摄像机
        public void LoadingFinishHandler()
        {
            if (!m_bInitialize)
                return;

            // With team members present, the camera looks at the team's mean local position with
            // the captain's rotation. Otherwise it aims at the exit of the forecast next room.
            if (TeamManager.Instance.HostTeam.HasMember())
            {
                var transform = TeamManager.Instance.HostTeam.GetMeanInfoLocal();
                m_CameraBlackBoard.LookPosition = transform.position.ToVector();
                m_CameraBlackBoard.LookOrientation = TeamManager.Instance.HostTeam.Captain.RotationLocal;
            }
            else
            {
                //通过下一个房间测算    
                PassageData passageData = RoomManager.Instance.ForecastNextRoom();
                // The exit's yaw becomes the look orientation. The exit position is converted
                // through ConvertTopToCenter with that rotation in TrueSync types and back, then
                // its height is snapped to the terrain.
                Quaternion quat = Quaternion.Euler(0.0f, passageData.ExitAngleY, 0.0f);
                Vector3 targetPosition = TeamManager.Instance.ConvertTopToCenter(
                    passageData.GetExitPosition(), quat.ToTSQuaternion()).ToVector();
                targetPosition.y = GridNavManager.Instance.GetTerrainHeight(targetPosition);
                m_CameraBlackBoard.LookPosition = targetPosition;
                m_CameraBlackBoard.LookOrientation = quat;
            }

            // The blackboard must be written before LookAtTarget is activated, and bLoad is set
            // afterwards so OnLateUpdate starts driving the controller from this state.
            ChangeState(ECameraState.LookAtTarget);

            bLoad = true;
        }

        public void SetCameraPositionImmediately(TSVector3 lookPosition, TSVector3 direction)
        {
            SetCameraPositionImmediately(lookPosition.ToVector(), direction.ToVector());
        }

        public void SetCameraPositionImmediately(Vector3 lookPosition, Vector3 direction)
        {
            if (!m_bInitialize)
                return;

            // The look orientation faces along the given direction.
            m_CameraBlackBoard.LookOrientation = Quaternion.LookRotation(direction);
            m_CameraBlackBoard.LookPosition = lookPosition;

            ChangeState(ECameraState.LookAtTarget);
        }

        public void EnableCamera(bool enable)
        {
            if (m_ManiCameraObj != null)
            {
                // Toggles only on an actual change, keeping IsCameraActive in step with the
                // object's active state; without a camera object nothing changes.
                if (m_ManiCameraObj.activeSelf != enable)
                {
                    m_ManiCameraObj.SetActive(enable);
                    IsCameraActive = enable;
                }
            }
        }

        //黑屏淡入
        public void FadeInBlackScreen(int nDuration)
        {
            if (m_BlackScreenController != null)
            {
                m_BlackScreenController.FadeInBlackScreen(nDuration);
            }
        }

        //黑屏淡出
        public void FadeOutBlackScreen(int nDuration)
        {
            if (m_BlackScreenController != null)
            {
                m_BlackScreenController.FadeOutBlackScreen(nDuration);
            }
        }

        //瞬间启用黑屏
        public void EnableBlackScreenImmediately()
        {
            if (m_BlackScreenController != null)
                m_BlackScreenController.EnableBlackScreenImmediately();
        }

        //瞬间不启用黑屏
        public void DisableBlackScreenImediately()
        {
            if (m_BlackScreenController != null)
                m_BlackScreenController.DisableBlackScreenImediately();
        }


        public void EnableGrayscale(bool bEnable)
        {
            // Grayscale is implemented by the mask controller's close-up mode.
            if (m_BlackScreenController != null)
                m_BlackScreenController.EnableCloseup(bEnable);
        } 

        public class Motors
        {
            public CameraMotor Follow;
            public CameraMotor Fight;
            public CameraMotor FixedView;
        }
    }
}
