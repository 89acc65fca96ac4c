namespace BELVOLOR
{
    /// <summary>
    /// 特性类型
    /// </summary>
    public enum SpecialityType
    {
        //百分比属性
        百分比属性 = 1,
        //值属性
        值属性 = 2,
        //阵营相关
        阵营相关 = 3,
        //技能
        技能 = 4,
    }

    /// <summary>
    /// 特性数据接口
    /// </summary>
    public interface ISpecialityInfo
    {
        //特性表ID
        int ID { get; }
        //特性类型
        SpecialityType Type { get; }
        //Para类型根据特性类型对应修改为相应表格ID,和paranum1和2都在相同值时，根据改类型不同策划可自定义为其他意义数据
        int Para1 { get; }
        //参数2
        float Para2 { get; }
        //Para类型根据特性类型对应修改为相应表格ID,和paranum1和2都在相同值时，根据改类型不同策划可自定义为其他意义数据
        int Para3 { get; }
        //参数4
        float Para4 { get; }
    }

}
