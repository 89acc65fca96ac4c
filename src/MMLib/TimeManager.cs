namespace MMLib
{
    /// <summary>
    /// Render-side clock of a battle: the milliseconds of rendering passed since Initialize.
    /// </summary>
    public class TimeManager : HUSingleton<TimeManager>
    {
        public int RendererTime { get; private set; }

        public bool IsRunning { get; private set; }

        public void Initialize()
        {
            RendererTime = 0;
            IsRunning = true;
        }

        public void OnUpdate(int rendererDelta)
        {
            if (IsRunning)
            {
                RendererTime += rendererDelta;
            }
        }

        public void Terminate()
        {
            IsRunning = false;
            RendererTime = 0;
        }
    }
}
