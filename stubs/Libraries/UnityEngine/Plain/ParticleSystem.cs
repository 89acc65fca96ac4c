// Stand-in for UnityEngine.ParticleSystem: emits nothing; keeps the main module's simulation speed.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private float m_SimulationSpeed = 1f;

        public MainModule main { get { return new MainModule(this); } }

        // A view onto its particle system, as in Unity: setting through a copy changes the system.
        public struct MainModule
        {
            private readonly ParticleSystem m_ParticleSystem;

            internal MainModule(ParticleSystem particleSystem)
            {
                m_ParticleSystem = particleSystem;
            }

            public float simulationSpeed
            {
                get { return m_ParticleSystem.m_SimulationSpeed; }
                set { m_ParticleSystem.m_SimulationSpeed = value; }
            }
        }
    }
}
