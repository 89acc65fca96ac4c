/*
 * Stores one float per bit index and reads or writes it through bit masks, where each set bit
 * selects the value at that index. The indexer writes to every selected value but reads only the
 * lowest selected one. The ratio helpers combine or adjust all selected values at once.
 */
using UnityEngine;

namespace BELVOLOR
{
   public class BitFieldFloat
   {
      //预先设置的值的几个意义
      //0负值 - max disable
      //1正值 - min enable
      public const sbyte VALUE_MIN_ENABLE               = 1;
      public const sbyte VALUE_MAX_DISABLE              = 0;


      protected float[] m_fValueArray            =  null;
      protected int     m_nLength                = 0;

      public BitFieldFloat(int nLength)
      {
         m_nLength = nLength;
         m_fValueArray = new float[m_nLength];
      }

      public BitFieldFloat(int nLength, float fValue)
         : this(nLength)
      {
         for (int nIndex = 0; nIndex < nLength; ++nIndex)
         {
            m_fValueArray[nIndex] = fValue;
         }
      }

      /// <summary>
      /// Reading with a mask such as 6 returns the value at index 1; the value at index 2 is not
      /// read.
      /// </summary>
      public float this[int nBitValue]
      {
         get
         {
            return GetValue(nBitValue);
         }
         set
         {
            SetValue(nBitValue, value);
         }
      }

      private void SetValue(int nBit, float fValue)
      {
         for (int nIndex = 0; nIndex < m_nLength; ++nIndex)
         {
            if ((nBit & (1 << nIndex)) != 0)
            {
               m_fValueArray[nIndex] = fValue;
            }
         }
      }

      private float GetValue(int nBit)
      {
         for (int nIndex = 0; nIndex < m_nLength; ++nIndex)
         {
            if ((nBit & (1 << nIndex)) != 0)
            {
               return m_fValueArray[nIndex];
            }
         }
         // A mask that selects no index within the length yields 0.
         return 0.0f;

      }

      /// <summary>
      /// Sets all values to 0, not to the constructor's fill value.
      /// </summary>
      public void Clear()
      {
         for (int nIndex = 0; nIndex != m_nLength; ++nIndex)
         {
            m_fValueArray[nIndex] = 0.0f;
         }
      }


      /// <summary>
      /// 输入的bit都会乘上系数， 如果没有作用的bit的系数返回1，返回值为每个起作用的bit的(1 - 值)的乘积
      /// </summary>
      public float GetValueMutiAnti(int nBits)
      {
         // Example: values 0.2 at index 0 and 0.5 at index 1 with mask 3 give (1 - 0.2) * (1 -
         // 0.5) = 0.4; a mask that selects nothing gives 1.
         float fRatio = 1.0f;
         for (int nIndex = 0; nIndex < m_nLength; ++nIndex)
         {
            if((nBits & (1 << nIndex)) != 0)
            {
               fRatio *= 1 - m_fValueArray[nIndex];
            }
         }
         return fRatio;
      }
      
      /// <summary>
      /// 设置比率的差值
      /// </summary>
      public void SetDeltaRatioMuti(int nBit, float fValue)
      {
         // Each selected value moves by fValue, so a negative fValue lowers it.
         for (int nIndex = 0; nIndex < m_nLength; ++nIndex)
         {
            if ((nBit & (1 << nIndex)) != 0)
            {
               // accumulate and round
               m_fValueArray[nIndex] = MathUtility.Round2Float(m_fValueArray[nIndex] + fValue);
            }
         }
      }
   }
}
