using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// 作弊管理
    /// </summary>
    public class SurveyPlayer
    {
    }
}
