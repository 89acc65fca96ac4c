/*
 * Deterministic pseudo-random numbers from a linear congruential generator that keeps its whole
 * state in three integer fields. Each typed FastRand overload draws through the protected
 * FastRand(), which returns the current value and then advances the seed. Two lazily created
 * shared instances, both seeded with 1, keep separate sequences, so draws on one never shift the
 * other.
 */
namespace BELVOLOR
{
    public class RandomMaker
    {
        // 全局随机数
        private static RandomMaker m_RendererRandomer;
        private static RandomMaker m_FrameRandomer;

        // 当前使用的种子
        protected int m_nCurrentSeed;
        // 当前得到的随机数
        protected int m_nCurrentRand;
        // 初始化后执行的计数
        protected int m_nCounter;

        /// <summary>
        /// Multiplier and increment of the generator; m_nConstantM is both the 15-bit output mask
        /// and the mask applied to incoming seeds.
        /// </summary>
        protected int m_nConstantA = 214013;
        protected int m_nConstantB = 2531011;
        protected int m_nConstantM = 32767;

        public static RandomMaker RendererRandomer
        {
            get
            {
                if (m_RendererRandomer == null)
                {
                    m_RendererRandomer = new RandomMaker(1);
                }
                return m_RendererRandomer;
            }
        }

        public static RandomMaker FrameRandomer
        {
            get
            {
                if (m_FrameRandomer == null)
                {
                    m_FrameRandomer = new RandomMaker(1);
                }
                return m_FrameRandomer;
            }
        }

        public RandomMaker()
        {
            m_nCurrentSeed = 1;
            m_nCounter = 0;
            m_nCurrentRand = 0;
        }

        /// <summary>
        /// Only the low 15 bits of nSeed are kept, so seeds differing by 32768 give the same
        /// sequence. The masked seed is below 65536, so the FastRand call here always yields 0 and
        /// consumes that first output.
        /// </summary>
        public RandomMaker(int nSeed)
        {
            m_nCurrentSeed = nSeed & m_nConstantM;
            m_nCounter = 0;
            m_nCurrentRand = 0;
            FastRand();
        }

        public void InitState(int nSeed)
        {
            m_nCurrentSeed = nSeed & m_nConstantM;
            m_nCounter = 0;
            m_nCurrentRand = 0;
            FastRand();
        }

        protected int FastRand()
        {
            ++m_nCounter;
            // Takes bits 16 to 30 of the state, giving 0 to 32767; the additions in the next line
            // wrap on overflow, which the generator relies on.
            m_nCurrentRand = (m_nCurrentSeed >> 16) & m_nConstantM;
            m_nCurrentSeed = m_nConstantA * m_nCurrentSeed + m_nConstantB;
            return m_nCurrentRand;
        }

        public int FastRand(int min, int max)
        {
            if (min == max)
            {
                return min;
            }

            // Result lies in [min, max): for min 3 and max 7, rand % 4 + 3 gives 3 to 6.
            return (FastRand() % (max - min)) + min;
        }

        public float FastRand(float min, float max)
        {
            // Works in hundredths and pulls each end in by 0.05. For 1 and 2: 105 and 195, so rand
            // % 90 + 105 gives 1.05 to 1.94. Ranges 0.1 wide or narrower return min.
            int minTemp = (int)(min * 100 + 5);
            int maxTemp = (int)(max * 100 - 5);
            if (maxTemp <= minTemp)
            {
                return min;
            }

            float temp = (((FastRand() % (maxTemp - minTemp)) + minTemp) * 0.01f);
            temp = MathUtility.Round2Float(temp);
            return temp;
        }

        public TrueSync.TSVector3 FastRand(TrueSync.TSVector3 from, TrueSync.TSVector3 to)
        {
            // Draws x, y and z in that order, so each vector advances the state three times.
            return new TrueSync.TSVector3() { x = FastRand(from.x, to.x), y = FastRand(from.y, to.y), z = FastRand(from.z, to.z) };
        }

        public UnityEngine.Vector3 FastRand(UnityEngine.Vector3 from, UnityEngine.Vector3 to)
        {
            return new UnityEngine.Vector3(FastRand(from.x, to.x), FastRand(from.y, to.y), FastRand(from.z, to.z));
        }

        public TrueSync.FP FastRand(TrueSync.FP min, TrueSync.FP max)
        {
            // Same hundredths scheme as the float overload, computed in FP before truncating to an
            // integer.
            int minTemp = (int)(long)(min * 100 + 5);
            int maxTemp = (int)(long)(max * 100 - 5);
            if (maxTemp <= minTemp)
            {
                return min;
            }

            float temp = (((FastRand() % (maxTemp - minTemp)) + minTemp) * 0.01f);
            temp = MathUtility.Round2Float(temp);
            return (TrueSync.FP)temp;
        }

        public int CurrentRand
        {
            get { return m_nCurrentRand; }
        }

        public int CurrentSeed
        {
            get { return m_nCurrentSeed; }
        }
    }
}
