namespace MMLib.UI
{
    /// <summary>
    /// UI窗口的种类
    /// @param Normal 「普通」窗口有作为基础层的UI显示。比如：装备窗口、背包窗口。
    /// @param Fixed 「固定」窗口有独占显示，但不会关闭下方窗口。永远显示在一个地方的窗口，比如：任务追踪窗口、快捷栏。
    /// @param Popup 「弹窗」窗口有独占显示，并且，会关闭下方窗口，但不能关闭顶部窗口。真正意义上的弹窗，比如系统消息窗口，单选多选一的提示窗口。
    /// @param Repeated 「重复的」一般用于动画窗口，添加N次窗口显示。
    /// </summary>
    public enum UIWindowType
    {
        /// <summary>
        /// Numeric values follow declaration order, so reordering changes stored or compared
        /// values.
        /// </summary>
        Normal,
        Fixed,
        Popup,
        Repeated,
        // The base-layer windows, shown with the main menu bars.
        Interface = Normal,
    }
}
