/*
 * Keeps each DecalView it creates in a list and forwards every update call to them in creation
 * order.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class DecalManager : MMLib.HUSingleton<DecalManager>
    {
        protected List<DecalView> m_DecalViewList = new List<DecalView>();

        // managed by DecalView
        public DecalView Create()
        {
            DecalView view = new DecalView();
            m_DecalViewList.Add(view);
            return view;
        }

        public void OnUpdate()
        {
            // Count is read once, so views created during this loop wait until the next call.
            for (int i = 0, flag = m_DecalViewList.Count; i < flag; i++)
            {
                m_DecalViewList[i].OnUpdate();
            }
        }
    }
}
