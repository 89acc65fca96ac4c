using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// A singleton whose Update method has an empty body.
    /// </summary>
    public class RewardsManager :HUSingleton<RewardsManager>
    {

        float _counter = 0;

        public void Update()
        { 
        }
    }
}
