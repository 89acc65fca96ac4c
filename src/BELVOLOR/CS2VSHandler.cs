using MMLib;

namespace BELVOLOR
{
	public class CS2VSHandler
	{
		/// <summary>
		/// Empty body: calling it sends nothing.
		/// </summary>
		public static void PushVerifyResult2GS(VerifyBattleEndEventArgs result)
		{
		}
	}
}
