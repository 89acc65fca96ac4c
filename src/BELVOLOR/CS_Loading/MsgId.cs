namespace BELVOLOR.CS_Loading
{
	/// <summary>
	/// Carries scene loading progress.
	/// </summary>
	public enum MsgId
	{
        /// <summary>
        /// 加载进度
        /// </summary>
        LOADING_SCENE,
	}
}
