// Stand-in for the LoopScrollRect plugin (the game's data-driven fork of qiankanglai's LoopScrollRect): one live cell per data item, no virtualisation.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    // A list item's data; the cells' size comes from GetSize in the real plugin (unused here: nothing is laid out).
    public abstract class LoopScrollBaseData
    {
        public virtual float GetSize()
        {
            return 0f;
        }
    }

    // Where a list's cells come from: prefabName is an asset path ("Assets/Contents/Prefab/....prefab");
    // preferName, when set, is the name the cells get (the fork's extra field).
    [Serializable]
    public class LoopScrollPrefabSource
    {
        public string prefabName;
        public int poolSize = 5;
        public string preferName;

        private GameObject m_Prefab;
        private readonly List<GameObject> m_Idle = new List<GameObject>();

        // A pooled cell made active again, or a new instance of the prefab; null if the prefab is missing.
        public virtual GameObject GetObject()
        {
            while (m_Idle.Count > 0)
            {
                GameObject go = m_Idle[m_Idle.Count - 1];
                m_Idle.RemoveAt(m_Idle.Count - 1);
                if (go != null)
                {
                    go.SetActive(true);
                    return go;
                }
            }
            if (m_Prefab == null)
            {
                if (string.IsNullOrEmpty(prefabName))
                    return null;
                m_Prefab = Resources.Load<GameObject>(prefabName);
                if (m_Prefab == null)
                {
                    Debug.LogError("LoopScrollPrefabSource: no prefab at " + prefabName);
                    return null;
                }
            }
            GameObject cell = Object.Instantiate(m_Prefab);
            cell.SetActive(true);
            return cell;
        }

        // The cell is kept inactive where it is, for the next GetObject.
        public virtual void ReturnObject(Transform trans)
        {
            if (trans == null)
                return;
            trans.gameObject.SetActive(false);
            if (!m_Idle.Contains(trans.gameObject))
                m_Idle.Add(trans.gameObject);
        }

        internal string CellBaseName
        {
            get
            {
                if (!string.IsNullOrEmpty(preferName))
                    return preferName;
                string name = prefabName ?? "cell";
                int slash = Math.Max(name.LastIndexOf('/'), name.LastIndexOf('\\'));
                if (slash >= 0)
                    name = name.Substring(slash + 1);
                if (name.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase))
                    name = name.Substring(0, name.Length - ".prefab".Length);
                return name;
            }
        }
    }

    // Data handler contract: after PrepareData(data) and SetDataHandler(handler), RefillCells makes one cell
    // per item under content (named "<preferName or prefab file name>_<index>", in index order) and calls handler(cell, data, index)
    // for each index in order, with the array given to PrepareData. RefreshCells brings the cell count to the
    // data count again and calls the handler (or the callback given to it) for every cell.
    public abstract class LoopScrollRect : ScrollRect
    {
        [Serializable]
        private class Cell
        {
            public GameObject go;
            public LoopScrollPrefabSource source;
        }

        public LoopScrollPrefabSource prefabSource;
        public int totalCount;

        // Stand-in hook, not plugin API: lets a plain prefab line give the cell prefab
        // ("LoopVerticalScrollRect {prefabName=Assets/...prefab; content=@Viewport/Content}"), as the real prefab
        // serialises prefabSource.prefabName.
        public string prefabName
        {
            get { return prefabSource != null ? prefabSource.prefabName : null; }
            set { prefabSource = new LoopScrollPrefabSource { prefabName = value }; }
        }

        private LoopScrollBaseData[] m_Data = new LoopScrollBaseData[0];
        private Action<Transform, LoopScrollBaseData[], int> m_DataHandler;
        private readonly List<Cell> m_Cells = new List<Cell>();

        public void PrepareData(LoopScrollBaseData[] data)
        {
            m_Data = data ?? new LoopScrollBaseData[0];
            totalCount = m_Data.Length;
        }

        public void SetDataHandler(Action<Transform, LoopScrollBaseData[], int> handler)
        {
            m_DataHandler = handler;
        }

        // Rebuilds every cell and shows the list from its start (offset is the first cell in view in the real plugin).
        public void RefillCells(int offset = 0)
        {
            ClearCells();
            SyncCells();
            FillCells(m_DataHandler);
            if (vertical)
                verticalNormalizedPosition = 1f;
            if (horizontal)
                horizontalNormalizedPosition = 0f;
        }

        // Rebuilds every cell and shows the list from its end.
        public void RefillCellsFromEnd(int offset = 0)
        {
            ClearCells();
            SyncCells();
            FillCells(m_DataHandler);
            if (vertical)
                verticalNormalizedPosition = 0f;
            if (horizontal)
                horizontalNormalizedPosition = 1f;
        }

        public void RefreshCells()
        {
            SyncCells();
            FillCells(m_DataHandler);
        }

        // As RefreshCells, with handler called for each cell instead of the data handler.
        public void RefreshCells(Action<Transform, LoopScrollBaseData[], int> handler)
        {
            SyncCells();
            FillCells(handler);
        }

        public void ClearCells()
        {
            for (int i = m_Cells.Count - 1; i >= 0; i--)
                ReleaseCell(m_Cells[i]);
            m_Cells.Clear();
        }

        // Puts cell index in view (at once; speed is unused).
        public void ScrollToCell(int index, float speed)
        {
            if (totalCount <= 1)
                return;
            float t = Mathf.Clamp01((float)index / (totalCount - 1));
            if (vertical)
                verticalNormalizedPosition = 1f - t;
            if (horizontal)
                horizontalNormalizedPosition = t;
        }

        private void ReleaseCell(Cell cell)
        {
            if (cell.go == null)
                return;
            // A cell of a replaced prefab source is never asked for again.
            if (cell.source != null && cell.source == prefabSource)
            {
                cell.source.ReturnObject(cell.go.transform);
            }
            else
            {
                cell.go.SetActive(false);
                Object.Destroy(cell.go);
            }
        }

        // One cell per data item: adds the missing cells and releases the extra ones.
        private void SyncCells()
        {
            m_Cells.RemoveAll(c => c.go == null);
            while (m_Cells.Count > totalCount)
            {
                ReleaseCell(m_Cells[m_Cells.Count - 1]);
                m_Cells.RemoveAt(m_Cells.Count - 1);
            }
            if (m_Cells.Count >= totalCount)
                return;
            if (prefabSource == null)
            {
                Debug.LogError("LoopScrollRect " + name + ": no prefabSource");
                return;
            }
            Transform parent = CellParent();
            while (m_Cells.Count < totalCount)
            {
                GameObject go = prefabSource.GetObject();
                if (go == null)
                    return;
                go.transform.SetParent(parent, false);
                m_Cells.Add(new Cell { go = go, source = prefabSource });
            }
        }

        private void FillCells(Action<Transform, LoopScrollBaseData[], int> handler)
        {
            string baseName = prefabSource != null ? prefabSource.CellBaseName : "cell";
            for (int i = 0; i < m_Cells.Count; i++)
            {
                Transform t = m_Cells[i].go.transform;
                t.name = baseName + "_" + i;
                t.SetAsLastSibling();
            }
            if (handler == null)
                return;
            for (int i = 0; i < m_Cells.Count && i < m_Data.Length; i++)
                handler(m_Cells[i].go.transform, m_Data, i);
        }

        // content, or when it is not set the child "Viewport/Content" or any descendant named "Content".
        private Transform CellParent()
        {
            if (content != null)
                return content;
            Transform found = transform.Find("Viewport/Content");
            if (found == null)
                found = FindDescendant(transform, "Content");
            return found != null ? found : transform;
        }

        private static Transform FindDescendant(Transform root, string childName)
        {
            for (int i = 0; i < root.childCount; i++)
            {
                Transform child = root.GetChild(i);
                if (child.name == childName)
                    return child;
                Transform deeper = FindDescendant(child, childName);
                if (deeper != null)
                    return deeper;
            }
            return null;
        }
    }

    public class LoopVerticalScrollRect : LoopScrollRect
    {
        public LoopVerticalScrollRect()
        {
            horizontal = false;
            vertical = true;
        }
    }

    public class LoopHorizontalScrollRect : LoopScrollRect
    {
        public LoopHorizontalScrollRect()
        {
            horizontal = true;
            vertical = false;
        }
    }
}
