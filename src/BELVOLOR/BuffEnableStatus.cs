namespace BELVOLOR
{
    /// <summary>
    /// 激活状态 Buff
    /// </summary>
	/// <remarks>
	/// Config.BuffStatus 状态code为BuffStatus枚举值
	/// Status的value为枚举类型Config.BuffStatus.type的枚举值
	/// 注意！同种 BuffStatus 值 存在多个的话 会使DynamicBuffStatus同时添加多个 而移除只能移除一个
	/// </remarks>
    public class BuffEnableStatus : BaseBuff
    {
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);
		}
		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);
		}
		public override string ToDescription()
        {
            return "通用-激活状态 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("激活 [{0}] 状态", Config.BuffStatus);
        }
    }
}
