/*
 * Holds one point of a PolyCurve: a time, the value at that time and the slope applied after it.
 * Keys made by PolyCurve.AddKey use the two-argument constructor, so their slope is zero and the
 * curve stays flat between them.
 */
namespace BELVOLOR
{
	public class CurveKeyframe
	{
		int		m_nTime;
		float	m_fValue;
		float	m_fAcceleration;

		public	int		Time		{ get { return m_nTime; } }
		public	float	Value		{ get { return m_fValue; } }
		public	float	Acceleration	{ get { return m_fAcceleration; } }	// The rate of change of Value

		public CurveKeyframe( int nTime, float fValue )
		{
			m_nTime = nTime;
			m_fValue = fValue;
			m_fAcceleration = 0.0f;
		}

		public CurveKeyframe( int nTime, float fValue, float fAcceleration )
		{
			m_nTime = nTime;
			m_fValue = fValue;
			m_fAcceleration = fAcceleration;
		}

	}
}
