/*
 * Converts a formation slot between three forms: a 1-based slot Index, a horizontal and vertical
 * bearing pair (H, V), and the combined ID = H + 5·V. Each path that sets H and V ends in
 * UpdateParams, which rederives ID, Index and CircleID from the pair, so those three values always
 * agree with it.
 */
using System;
using UnityEngine;
namespace BELVOLOR
{
    /// <summary>
    /// 阵型方位(站位)
    /// 为支持大于6个单位组成的大阵型,通过此对象,使阵型站点信息可通过站点序号、横向方位标识、纵向方位标示三方式获取
    /// </summary>
    public class FormationBearing
    {
        protected EBearingH m_H;
        /// <summary>
        /// 水平方位
        /// </summary>
        public EBearingH H
        {
            get { return m_H; }
            private set { m_H = value; }
        }

        protected EBearingV m_V;
        /// <summary>
        /// 纵向方位
        /// </summary>
        public EBearingV V
        {
            get { return m_V; }
            private set { m_V = value; }
        }

        protected int m_nIndex;
        /// <summary>
        /// 站位序号(从1开始)
        /// 规则：(横向方位横向序号 * 2 - 1) + (纵向方位纵向序号 * 5)
        /// 例:横向CC(2)纵向:Difence(1) 6
        /// 例:后排最左 11
        /// </summary>
        public int Index
        {
            get { return m_nIndex; }
            set
            {
                // Index n maps to the odd ID 2n − 1, then H = ID mod 5 and V = ID div 5. For
                // example, Index 3 gives ID 5, H 0, V 1, and Index 6 gives ID 11, H 1, V 2.
                int nTempID = value * 2 - 1;
                H = (EBearingH)(nTempID % 5);
                V = (EBearingV)(nTempID / 5);
                UpdateParams();
            }
        }

        protected int m_nID;
        /// <summary>
        /// 横纵索引组合值
        /// </summary>
        public int ID { get { return m_nID; } }

        protected int m_nCircleID;
        /// <summary>
        /// 反向绕圈方向排序最终标识（阵型属性表中格子排序依赖标识）
        /// 在CircleID<=Index循环区间， CircleID的值在区间内不重复
        /// </summary>
        public int CircleID { get { return m_nCircleID; } }
        
        public FormationBearing()
        {

        }

        public FormationBearing(EBearingH horizontal, EBearingV vertical)
        {
            H = horizontal;
            V = vertical;
            UpdateParams();
        }

        public FormationBearing(int nIndex)
        {
            int nTempID = nIndex * 2 - 1;
            H = (EBearingH)(nTempID % 5);
            V = (EBearingV)(nTempID / 5);
            UpdateParams();
        }

        protected void UpdateParams()
        {
            m_nID = (int)H + 5 * (int)V;
            // Index is half the ID rounded up, so an even ID from the (H, V) constructor shares an
            // Index with the odd ID below it; ID 2 and ID 1 both give Index 1.
            m_nIndex = (m_nID + 1) / 2;
            // CircleID keeps the first row's order and mirrors H in later rows. For example, H 1,
            // V 1 gives ID 6 but CircleID 9.
            m_nCircleID = (int)V == 0 ? m_nID : 5 - (int)H + 5 * (int)V;
        }
    }
}
