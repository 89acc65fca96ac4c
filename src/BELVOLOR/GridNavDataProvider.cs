/*
 * Caches config table bytes in a singleton list keyed by path. Each path is stored once, and
 * lookups scan the list in order.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class GridNavDataProvider : HUSingleton<GridNavDataProvider>
    {

        public void AddData(string path, byte[] bytes)
        {
            // A duplicate path is silently ignored, so the first bytes stored for a path are the
            // ones kept.
            if (Contains(path))
            {
                return;
            }

            var info = new GridNavData();
            info.Path = path;
            info.Datas = bytes;

            m_InfoTemplateList.Add(info);
        }

        public GridNavData GetInfoTemplate(string path)
        {
            foreach (var info in m_InfoTemplateList)
            {
                if (info.Path == path)
                {
                    return info;
                }
            }

            // An unknown path yields null, so callers must check before reading Datas.
            return null;
        }

        public bool Contains(string path)
        {
            foreach (var info in m_InfoTemplateList)
            {
                if (info.Path == path)
                {
                    return true;
                }
            }

            return false;
        }

        private List<GridNavData> m_InfoTemplateList = new List<GridNavData>();
    }
}
