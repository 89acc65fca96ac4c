namespace BELVOLOR
{
    /// <summary>
    /// Loading, packing and unloading of local data.
    /// </summary>
    public interface IDataManagerInitializer
    {
        /// <summary>
        /// 加载
        /// </summary>
        void LoadLocalData();

        /// <summary>
        /// 数据打包
        /// </summary>
        void PackingData();

        /// <summary>
        /// 释放
        /// </summary>
        void UnloadData();
    }
}
