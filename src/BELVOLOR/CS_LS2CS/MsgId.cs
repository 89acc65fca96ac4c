/*
 * Single message id for requesting the district list, with value 0.
 */
namespace BELVOLOR.CS_LS2CS
{
	public enum MsgId
	{
		//获取区服列表
		GET_DISTRICT_LIST,
	}
}
