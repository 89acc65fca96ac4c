/*
 * A curve over integer time, built from keys whose value holds from their time until the next key.
 * Between keys, the value moves by the current key's slope. Keys are kept in insertion order, and
 * GetKeyframe scans adjacent pairs assuming ascending times. StartTime and FinishTime cache the
 * first and last key's time and are marked dirty by each AddKey. Times outside the range clamp to
 * the first or last key, which then extrapolates with its own slope.
 */
using System.Collections.Generic;
using MMLib;
namespace BELVOLOR
{
	/// <summary>
	/// 曲线类
	/// 可以实现动态的曲线，动态控制曲线值。
	/// 每个节点表示该时间点的值，节点之间的值通过加速度得出。
	/// 
	/// 动态值曲线，每个节点表示该时间点的值，节点之间的值通过加速度得出；通过在节点之间插值，做到动态调整值的功能
	///
	/// 两个节点之间的值公式： Value = KeyValue + LocalTime * Acceleration
	/// KeyValue:当前2个Key值区间的开始值  LocalTime:从当前Key开始的时间点  Acceleration:2个Key值之间的加速度
	/// </summary>
	public class PolyCurve
	{
		/// <summary>
		/// Nothing here sorts or removes keys.
		/// </summary>
		List<CurveKeyframe>		m_Keyframes;
		/// <summary>
		/// These flags let StartTime and FinishTime recompute only after a key is added.
		/// </summary>
		bool					m_bDirtyStartTime;
		bool					m_bDirtyFinishTime;
		int						m_nStartTime;
		int						m_nFinishTime;

		public PolyCurve()
		{
			m_Keyframes = new List<CurveKeyframe>( 2 );
			m_bDirtyStartTime = true;
			m_bDirtyFinishTime = true;
		}

		/// <summary>
		/// Add Keyframe
		/// </summary>
		/// <param name="nTime">Keyframe time</param>
		/// <param name="fValue">Keyframe value</param>
		/// <returns></returns>
		public int AddKey(int nTime, float fValue)
		{
			// There is no sorting: keys must arrive in ascending time for the span scan and the
			// cached bounds to match.
			CurveKeyframe keyframe = new CurveKeyframe( nTime, fValue );
			m_Keyframes.Add( keyframe );
			m_bDirtyStartTime = true;
			m_bDirtyFinishTime = true;

			// Returns the new key's index in insertion order.
			return ( m_Keyframes.Count - 1 );
		}

		/// <summary>
		/// For example, a key at time 100 with value 2 and slope 0.01 gives Evaluate(150) = 2 +
		/// 0.01 * 50 = 2.5. A time before the first key gives a negative offset.
		/// </summary>
		public float Evaluate( int nTime )
		{
			// GetKeyframe returns null only for a curve with no keys. In that case an error is
			// logged and 0 is returned.
			CurveKeyframe keyframe = GetKeyframe( nTime );
			if( keyframe == null )
			{
				MMLogger.LogError("曲线节点不存在: " + nTime);
				return (0.0f);
			}
			else
				return ( keyframe.Value + keyframe.Acceleration * ( nTime - keyframe.Time ) );
		}

		/// <summary>
		/// Returns the key whose half-open span [Time, next.Time) holds nTime, clamping outside the
		/// range to the first or last key.
		/// </summary>
		CurveKeyframe GetKeyframe( int nTime )
		{
			// Reading these properties recomputes them first if AddKey marked them dirty.
			if( nTime < StartTime )
			{
				if( m_Keyframes.Count <= 0 )
				{
					return null;
				}
				else
				{
					return m_Keyframes[0];
				}
			}
			else if( nTime >= FinishTime )
			{
				if( m_Keyframes.Count <= 0 )
				{
					return null;
				}
				else
				{
					return m_Keyframes[m_Keyframes.Count - 1];
				}
			}

			// This is a linear scan over adjacent pairs. With keys at 0, 5, 5 and 10, time 5
			// returns the second key at 5, because the span between the equal times is empty.
			int nTotal = m_Keyframes.Count - 1;
			for( int i = 0; i < nTotal; ++i )
			{
				CurveKeyframe cur = m_Keyframes[i];
				CurveKeyframe next = m_Keyframes[i+1];
				if( ( nTime >= cur.Time ) && ( nTime < next.Time ) )
				{
					return cur;
				}
			}

			return null;
		}

		public int StartTime
		{
			get
			{
				if( m_bDirtyStartTime )
				{
					// An empty curve caches 0 for both bounds, so every time lands in one of the
					// two empty-list branches.
					m_nStartTime = ( m_Keyframes.Count > 0 ) ? ( m_Keyframes[0].Time ) : ( 0 );
					m_bDirtyStartTime = false;
				}

				return m_nStartTime;
			}
		}

		public int FinishTime
		{
			get
			{
				if( m_bDirtyFinishTime )
				{
					m_nFinishTime = ( m_Keyframes.Count > 0 ) ? ( m_Keyframes[ m_Keyframes.Count - 1 ].Time ) : ( 0 );
					m_bDirtyFinishTime = false;
				}

				return m_nFinishTime;
			}
		}

	}
}
