/*
 * Holds one config table's raw bytes, keyed by its path.
 */
namespace BELVOLOR
{
    public class GridNavData
    {
        public string Path;      //配置表名，作为唯一的key值
        public byte[] Datas;     //配置表内容
    }
}
