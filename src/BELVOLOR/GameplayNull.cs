/*
 * The empty gameplay, with one Activate state, used when no fight mode is running. Initialize
 * builds the state machine, puts the current WorldInfo on its blackboard, then calls the virtual
 * SetupStates. OnActivate enters the Activate state, so Initialize must run before activation.
 */
using FensaVel.AISystem.FSM;
using MMLib;
using FensaVel.AISystem;

namespace BELVOLOR
{
    public class GameplayNull : BaseGameplay
    {
        public override EFightTag FightTag
        {
            get
            {
                return EFightTag.Unknow;
            }
        }

        public override FightModule CurFightModule
        {
            get { return FightModule.NONE; }
        }

        /// <summary>
        /// Holds the states this gameplay can switch to. Subclasses fill their own States object in
        /// SetupStates.
        /// </summary>
        public class States
        {
            public GameplayState Activate;
        }

        public GameplayNull.States State
        {
            get;
            protected set;
        }

        public override void Initialize()
        {
            base.Initialize();

            // Must run before OnActivate, because that reads State.Activate.
            InitStateMachine();
        }

        public override void OnActivate()
        {
            base.OnActivate();        

            StateMachine.ChangeState(State.Activate);
        }

        protected virtual void SetupStates()
        {
            State = new GameplayNull.States();

            State.Activate = InitGameplayState(new GameplayStateActivate());
        }

        protected void InitStateMachine()
        {
            StateMachine = new StateMachine();
            // WorldInfo is put on the blackboard before SetupStates runs, so it is there when the
            // states are created.
            StateMachine.BlackBoard.WriteInfo("WorldInfo", HUSingleton<WorldManager>.Instance.CurrentWorldInfo);

            SetupStates();
        }
    }
}
