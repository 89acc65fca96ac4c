namespace FensaVel.AISystem.FSM
{
    /// <summary>
    /// States represent the logic of an application.
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// called when the state is entered
        /// </summary>
        void OnEnter();

        /// <summary>
        /// called when the state is exited
        /// </summary>
        void OnExit();


        /// <summary>
        /// Logic update
        /// Called only once a frame
        /// </summary>
        void OnUpdate(int nUpdateDelta);

        /// <summary>
        /// Logic update (core thread)
        /// Called separately at fixed frame intervals
        /// </summary>
        void OnKeyFrame(int nFrameDelta);
    }
}
