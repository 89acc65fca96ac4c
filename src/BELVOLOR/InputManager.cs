/*
 * Owns the single input source: Initialize creates a MouseInput and enables the manager, and
 * OnUpdate forwards each update to it only after Initialize has run.
 */
using MMLib;

namespace BELVOLOR
{
    public class InputManager : HUSingleton<InputManager>
    {
        private BaseInput m_Input;

        public bool Enable
        {
            get;
            private set;
        }

        public BaseInput Input
        {
            get { return m_Input; }
        }

        public void Initialize()
        {
            m_Input = new MouseInput();
            Enable = true;
        }

        public void OnUpdate()
        {
            if (!Enable)
                return;

            if (m_Input != null)
                m_Input.OnUpdate();
        }
    }
}
