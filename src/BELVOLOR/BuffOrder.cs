/*
 * Merges the damage modifiers that buffs return when their owner is hit into one value. Each
 * output holds a signed modifier, a mix type and a priority. The mixer adds every output that is
 * not OverlayHigh. Among OverlayHigh outputs, it adds only those at the highest priority found.
 * Reset has to run before each hit's outputs are added, and Descrption repeats the same merge
 * while logging each step.
 */
using System.Collections.Generic;
using System.Text;

namespace BELVOLOR
{
    /// <summary>
    /// A positive modifier adds damage and a negative one reduces it, as the buffs above fill it
    /// in.
    /// </summary>
    public class TakeDamageOutput
    {
        public int nDamageModifyValue;
        public EBuffMixedType MixedType;
        public int nMixedPriority;
        /// <summary>
        /// Used only to label lines in Descrption; when null it is printed as "null".
        /// </summary>
        public BaseBuff SourceBuff;

        public TakeDamageOutput()
        {
            this.nDamageModifyValue = 0;
            this.MixedType = EBuffMixedType.None;
            this.nMixedPriority = 0;
            this.SourceBuff = null;
        }
    }

    public class TakeDamageOutputMixer
    {
        /// <summary>
        /// Holds references to the outputs as added, in order. The capacity of 20 is only an
        /// initial size.
        /// </summary>
        protected List<TakeDamageOutput> m_OutputList = new List<TakeDamageOutput>(20);

        public void Reset()
        {
            m_OutputList.Clear();
        }

        public void AddOutput(TakeDamageOutput output)
        {
            m_OutputList.Add(output);
        }

        /// <summary>
        /// Example: A is None with -100; B and C are OverlayHigh, priority 2, with -300 and -200; D
        /// is OverlayHigh, priority 1, with -500. The first pass gives -100 and a top priority of
        /// 2. The second pass adds B and C, giving -600, and D is dropped.
        /// </summary>
        public int GetValue()
        {
            int finalDamage = 0;
            // Starting at 0 means OverlayHigh outputs with negative priority are never counted. If
            // every OverlayHigh priority is 0 or lower, only those at exactly 0 are counted.
            int highPriority = 0;

            // Walking backwards does not change the sum; it only sets the order of log lines in
            // Descrption.
            for (int i = m_OutputList.Count - 1; i >= 0; --i)
            {
                var output = m_OutputList[i];
                if (output.MixedType == EBuffMixedType.OverlayHigh)
                {
                    if (output.nMixedPriority > highPriority) highPriority = output.nMixedPriority;
                }
                else
                {
                    finalDamage += output.nDamageModifyValue;
                }
            }
            for (int i = m_OutputList.Count - 1; i >= 0; --i)
            {
                var output = m_OutputList[i];
                // Every output tied at the top priority is added, not just one.
                if (output.MixedType == EBuffMixedType.OverlayHigh && output.nMixedPriority >= highPriority)
                {
                    finalDamage += output.nDamageModifyValue;
                }
            }
            return finalDamage;
        }

        public string Descrption()
        {
            var builder = new StringBuilder();
            int finalDamage = 0;
            int highPriority = 0;
            builder.AppendLine("非融合");
            for (int i = m_OutputList.Count - 1; i >= 0; --i)
            {
                var output = m_OutputList[i];
                if (output.MixedType == EBuffMixedType.OverlayHigh)
                {
                    if (output.nMixedPriority > highPriority) highPriority = output.nMixedPriority;
                }
                else
                {
                    finalDamage += output.nDamageModifyValue;
                    // Each logged line shows the buff's runtime type and config ID beside the
                    // running total.
                    var buffName = output.SourceBuff == null ? "null" : output.SourceBuff.GetType() + ", " + output.SourceBuff.Config.ID;
                    builder.AppendLine(string.Format("{0}: damage {1},final {2}", buffName, output.nDamageModifyValue, finalDamage));
                }
            }
            for (int i = m_OutputList.Count - 1; i >= 0; --i)
            {
                var output = m_OutputList[i];
                if (output.MixedType == EBuffMixedType.OverlayHigh && output.nMixedPriority >= highPriority)
                {
                    finalDamage += output.nDamageModifyValue;
                    var buffName = output.SourceBuff == null ? "null" : output.SourceBuff.GetType() + ", " + output.SourceBuff.Config.ID;
                    builder.AppendLine(string.Format("{0}: damage {1},final {2}", buffName, output.nDamageModifyValue, finalDamage));
                }
            }
            return builder.ToString();
        }
    }
}
