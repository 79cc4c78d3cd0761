/*
 * Keeps a record of one part of a sketch's dots and rebuilds a SketchNode's parts when that part
 * changes. A DotsSegment owns its own Dots. Once it has a node and a non-negative index,
 * UpdateDots reads every part from the node, swaps in the new one, clears the node and appends
 * each part back as a 3D segment. The static helpers do the same conversion and rebuild for a
 * whole list. VirtualList is an IList that stores only a Count and returns fixed or empty results
 * for every other call.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 绘制段落记录
    /// </summary>
    internal class DotsSegment : IDisposable
    {
        /// <summary>
        /// The given Dots is cloned, so the caller keeps and still disposes its own instance. A
        /// null dts leaves the segment with no dots.
        /// </summary>
        public DotsSegment(Dots dts, bool singleDots, string name)
        {
            skNode = null;
            // Index -1 marks the segment as not yet tied to a node part. UpdateDots does nothing
            // until SKNode is set and Index is 0 or more.
            index = -1;
            this.name = name;
            this.singleDots = singleDots;
            if (null != dts)
            {
                dots = dts.Clone();
            }
        }

        public override string ToString()
        {
            return this.name;
        }

        public SketchNode SKNode
        {
            get { return skNode; }
            set { skNode = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public Dots Dots
        {
            get { return dots; }
        }

        public bool SingleDots
        {
            get { return singleDots; }
        }

        /// <summary>
        /// Replaces this segment's part inside the node and rebuilds the node from every part in
        /// order. The dts passed in is not cloned: it becomes this segment's Dots and is later
        /// disposed by it. A null dts stores an empty Dots. If the node has no part at Index, the
        /// node is left as it was, but the fetched lists are still disposed.
        /// </summary>
        public void UpdateDots(Dots dts)
        {
            if (null != skNode && this.index >= 0)
            {
                List<Dots> dtsLst = new List<Dots>();
                NodeType nt = NodeType.ntPolygon;
                skNode.GetDots(out dtsLst, out nt);
                if (null != dtsLst)
                {
                    if (dtsLst.Count > index)
                    {
                        // The node is cleared before parts are appended again, so each part
                        // appears once in the rebuilt node and in its original order.
                        skNode.ClearDots();
                        if (null != dtsLst[index])
                        {
                            dtsLst[index].Dispose();
                        }
                        if (null == dts)
                        {
                            dtsLst[index] = new Dots();
                        }
                        else
                        {
                            dtsLst[index] = dts;
                        }
                        // Each part becomes its own segment. AppendSegment closes the current part
                        // before the next is appended. For example, three parts give three
                        // segments.
                        foreach (Dots tmpDts in dtsLst)
                        {
                            Dots3D dots3D = Dots2Dots3D(tmpDts);
                            skNode.AppendDots(dots3D);
                            if (null != dots3D)
                            {
                                dots3D.Dispose();
                            }
                            skNode.AppendSegment();
                        }
                        // The new part is kept by this segment and taken out of the list. The old
                        // Dots is disposed only when it is a different object, so the kept
                        // instance is never disposed here.
                        if (null != this.dots)
                        {
                            if (this.dots != dtsLst[index])
                            {
                                this.dots.Dispose();
                                this.dots = dtsLst[index];
                                dtsLst.Remove(this.dots);
                            }
                            else
                            {
                                dtsLst.Remove(this.dots);
                            }
                        }
                        else
                        {
                            this.dots = dtsLst[index];
                            dtsLst.Remove(this.dots);
                        }
                    }
                    // Whatever is left in the fetched list is not kept anywhere, so it is disposed
                    // here.
                    foreach (Dots tmpDts in dtsLst)
                    {
                        tmpDts.Dispose();
                    }
                }
            }
        }

        public void ClearDots()
        {
            this.UpdateDots(null);
        }

        /// <summary>
        /// 把Dots转化为Dots3D
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        internal static Dots3D Dots2Dots3D(Dots dts)
        {
            // Returns null for a null input. Otherwise every Dot is copied with Z set to 0.0, and
            // each Dot from GetItem is disposed once its X and Y are copied.
            Dots3D dots3D = null;
            if (null != dts)
            {
                dots3D = new Dots3D();
                int count = dts.Count;
                for (int i = 0; i < count; ++i)
                {
                    Dot dot = dts.GetItem(i);
                    dots3D.Append(dot.X, dot.Y, 0.0);
                    dot.Dispose();
                }
            }
            return dots3D;
        }

        /// <summary>
        /// Replaces all parts of the node with dtsLst, one segment per entry. A null list only
        /// clears the node. The Dots in the list are not disposed, so the caller keeps ownership of
        /// them.
        /// </summary>
        internal static void UpdateDots(SketchNode skNode, List<Dots> dtsLst)
        {
            if (null != skNode)
            {
                skNode.ClearDots();
                if (null != dtsLst)
                {
                    foreach (Dots nDts in dtsLst)
                    {
                        Dots3D dots3D = Dots2Dots3D(nDts);
                        skNode.AppendDots(dots3D);
                        if (null != dots3D)
                        {
                            dots3D.Dispose();
                        }
                        skNode.AppendSegment();
                    }
                }
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Dots is set to null after disposal, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (null != dots)
            {
                dots.Dispose();
                dots = null;
            }
        }

        #endregion

        #region 成员变量
        private SketchNode skNode;
        private int index;
        private Dots dots;
        private string name;
        private bool singleDots;
        #endregion
    }

    /// <summary>
    /// 虚拟列表，实际列表的内容已经被清空
    /// </summary>
    class VirtualList : System.Collections.IList
    {
        #region IList 成员

        /// <summary>
        /// Count is stored as set and is not tied to any items. The other members add, find or
        /// remove nothing.
        /// </summary>
        public virtual int Count
        {
            get;
            set;
        }

        public virtual bool IsSynchronized
        {
            get { return true; }
        }

        public virtual object SyncRoot
        {
            get { return true; }
        }

        public virtual bool IsReadOnly
        {
            get { return true; }
        }

        public virtual bool IsFixedSize
        {
            get { return true; }
        }

        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return null;
        }

        public virtual void CopyTo(Array array, int fIndex)
        {
        }

        public virtual int Add(object val)
        {
            return -1;
        }

        public virtual void Clear()
        {
        }

        public virtual bool Contains(object val)
        {
            return false;
        }

        public virtual int IndexOf(object val)
        {
            return -1;
        }

        public virtual void Insert(int fIndex, object val)
        {
        }

        public virtual void Remove(object val)
        {
        }

        public virtual void RemoveAt(int fIndex)
        {
        }

        /// <summary>
        /// The indexer returns the position itself as the item: list[3] gives 3. Writes are
        /// ignored.
        /// </summary>
        object System.Collections.IList.this[int fIndex]
        {
            get
            {
                return fIndex;
            }
            set
            {
            }
        }

        #endregion

    }
}
