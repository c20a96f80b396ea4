/*
 * Keeps a reusable set of CSPKG packages, so callers borrow one with Spawn and hand it back with
 * Despawn instead of allocating each time. Each package sits in a PkgUnit whose used flag marks it
 * as lent out. The list grows on demand when every unit is taken, and Despawn trims it back toward
 * m_MaxSize.
 */
using System.Collections.Generic;
using UnityEngine;
using net;

namespace CyteTia
{
    public class CSPkgPool
    {
        //缓冲池最大容量
        public const int MAX_POOL_SIZE = 10;

        /// <summary>
        /// Soft cap: the list can exceed it while packages are out, and Despawn trims only free
        /// units.
        /// </summary>
        private int m_MaxSize;
        private List<PkgUnit> m_PkgList;

        /// <summary>
        /// 消息包
        /// </summary>
        private class PkgUnit
        {
            public CSPKG pkg;
            public bool used;	//是否正在使用

            public PkgUnit()
            {
                pkg = new CSPKG();
                pkg.stHead.construct();
                used = false;
            }
        }

        public CSPkgPool(int size)
        {
            m_MaxSize = size;
            m_PkgList = new List<PkgUnit>();
        }

        public CSPkgPool() : this(MAX_POOL_SIZE)
        {
        }

        /// <summary>
        /// Scans from index 0 and returns the package of the first free unit. A reused package
        /// comes back as its last user left it, because only a new unit's header is constructed.
        /// </summary>
        public CSPKG Spawn()
        {
            CSPKG pkg = null;
            for (int i = 0; i < m_PkgList.Count; i++)
            {
                PkgUnit unit = m_PkgList[i];
                if (!unit.used)
                {
                    unit.used = true;
                    pkg = unit.pkg;
                    break;
                }
            }

            if (pkg == null)
            {
                // Every unit is busy or the list is empty, so the pool grows by one with no upper
                // limit here.
                PkgUnit unit = new PkgUnit();
                m_PkgList.Add(unit);

                //	使用
                pkg = unit.pkg;
                unit.used = true;
            }

            return pkg;
        }

        //	回收
        public void Despawn(CSPKG pkg)
        {
            // Finds the unit holding this exact package via ==. A package the pool never handed
            // out matches nothing, but the shrink step below still runs.
            for (int i = 0; i < m_PkgList.Count; i++)
            {
                PkgUnit unit = m_PkgList[i];
                if (unit.pkg == pkg)
                {
                    //	回收
                    unit.used = false;
                    break;
                }
            }

            //	收缩内存
            if (m_PkgList.Count > m_MaxSize)
            {
                // Example: m_MaxSize 10 and 13 units give removeCnt 3. The loop walks from the end
                // and drops up to 3 free units, skipping busy ones, so the list can stay above the
                // cap.
                int removeCnt = m_PkgList.Count - m_MaxSize;

                int removed = 0;
                for (int i = m_PkgList.Count - 1; i >= 0; i--)
                {
                    PkgUnit unit = m_PkgList[i];
                    if (!unit.used)
                    {
                        //	删除对象
                        m_PkgList.RemoveAt(i);
                        ++removed;


                        //	是否已够
                        if (removed >= removeCnt)
                        {
                            break;
                        }
                    }
                }
            }
        }
    }
}
