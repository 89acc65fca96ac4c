/*
 * Moves an integer linearly from a start value to an end value over a duration, measured in the
 * same units as the deltas passed to Interval, so callers can animate a number frame by frame.
 */
using FrameSync;
using MMLib;
namespace BELVOLOR
{
  public class IntValueGraduallyChange
  {
    protected int m_nBegin;
    protected int m_nEnd;
    protected float m_nDuration;
    protected bool m_bSnapEnd;
    protected int m_nElapsedTimer;
    protected float m_fSpeed;
    protected bool m_bFinish;

    public int Value { get; private set; }

    public IntValueGraduallyChange(int nBegin, int nEnd, int nDuration, bool bSnapEnd)
    {
      this.m_nBegin = nBegin;
      this.m_nEnd = nEnd;
      this.m_nDuration = (float) nDuration;
      this.m_bSnapEnd = bSnapEnd;
      // Step per elapsed unit, rounded by Round5Float. For example, 0 to 100 over 10 gives 10, so
      // after 3 elapsed units Value is 30.
      this.m_fSpeed = MathUtility.Round5Float((float) (this.m_nEnd - this.m_nBegin) / this.m_nDuration);
      this.m_nElapsedTimer = 0;
      this.Value = this.m_nBegin;
      this.m_bFinish = false;
    }

    /// <summary>
    /// Returns true while running, including the tick that passes the duration. Later calls return
    /// false and leave Value unchanged. Without snapping, Value keeps its last interpolated number
    /// instead of the end value.
    /// </summary>
    public bool Interval(int nFrameDelta)
    {
      if (this.m_bFinish)
        return false;
      this.m_nElapsedTimer += nFrameDelta;
      if ((double) this.m_nElapsedTimer <= (double) this.m_nDuration)
      {
        this.Value = MathUtility.RoundToInt((float) this.m_nBegin + this.m_fSpeed * (float) this.m_nElapsedTimer);
      }
      else
      {
        if (this.m_bSnapEnd)
          this.Value = this.m_nEnd;
        this.m_bFinish = true;
      }
      return true;
    }
  }
}
