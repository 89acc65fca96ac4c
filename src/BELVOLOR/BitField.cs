/*
 * Keeps one signed counter per bit index so that several callers can enable or disable the same
 * flags independently; a bit counts as enabled only while its counter is above zero. Callers pass
 * bit masks in which each set bit selects the counter at that index, and each call moves the
 * selected counters by one, stopping at the sbyte limits.
 */
using UnityEngine;

namespace BELVOLOR
{
   public class BitField
   {
      //预先设置的值的几个意义
      //0负值 - 禁用
      //1正值 - 启用
      public const sbyte VALUE_MIN_ENABLE               = 1;
      public const sbyte VALUE_MAX_DISABLE              = 0;


      protected sbyte[] m_nBitArray         =  null;
      protected int     m_nLength           = 0;

      /// <summary>
      /// Counters start at 0, so every bit begins disabled.
      /// </summary>
      public BitField(int nLength)
      {
         m_nLength = nLength;
         m_nBitArray = new sbyte[m_nLength];
      }

      public BitField(int nLength, sbyte nValue)
         : this(nLength)
      {
         for (int nIndex = 0; nIndex < nLength; ++nIndex)
	      {
            m_nBitArray[nIndex] = nValue;
	      }
      }

      public BitField(int nLength, bool bEnable)
         : this(nLength, bEnable ? VALUE_MIN_ENABLE : VALUE_MAX_DISABLE)
      {
      }

      /// <summary>
      /// Example from all zeros: EnableBit(5) selects indices 0 and 2, giving counters 1, 0, 1; a
      /// later DisableBit(1) brings them to 0, 0, 1.
      /// </summary>
      public void EnableBit(int nValue)
      {
         //是0则增加0，是1则增加1
         for (int nIndex = 0; nIndex != m_nLength; ++nIndex)
         {
            if ((nValue & (1 << nIndex)) != 0 && m_nBitArray[nIndex] < sbyte.MaxValue)       //检查是否是1, 且避免向上溢出
            {
               ++m_nBitArray[nIndex];        //此bit向上叠加
            }
         }
      }


      public void DisableBit(int nValue)
      {
         //是0则减少0，是1则减少1
         for (int nIndex = 0; nIndex != m_nLength; ++nIndex)
         {
            if ((nValue & (1 << nIndex)) != 0 && m_nBitArray[nIndex] > sbyte.MinValue)       //检查是否是1, 且避免向下溢出
            {
               --m_nBitArray[nIndex];        //此bit向下叠加
            }
         }
      }

      /// <summary>
      /// A mask that selects no index within the length returns false.
      /// </summary>
      public bool IsEnable(int nValue)
      {
         //有任意一个enable就enable
         for (int nIndex = 0; nIndex != m_nLength; ++nIndex)
         {
            if ((nValue & (1 << nIndex)) != 0 && m_nBitArray[nIndex] > 0)
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Unlike IsEnable, a mask that selects nothing returns true.
      /// </summary>
      public bool IsAllEnable(int nValue)
      {
         for (int nIndex = 0; nIndex != m_nLength; ++nIndex)
         {
            if ((nValue & (1 << nIndex)) != 0 && m_nBitArray[nIndex] <= 0)
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Resets every counter to 0, the disabled state, not to any constructor value.
      /// </summary>
      public void Clear()
      {
         for (int nIndex = 0; nIndex != m_nLength; ++nIndex)
         {
            m_nBitArray[nIndex] = 0;
         }
      }
   }
}
