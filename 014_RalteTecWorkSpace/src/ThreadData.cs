/*
 * Work item for the thumbnail thread: the path and render type go in, Tag travels along unchanged,
 * and img is filled before the finish event fires.
 */
using System;
namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 绘制图片数据类
    /// </summary>
    class ThreadData
    {
        /// <summary>
        /// 标示
        /// </summary>
        public object Tag;
        /// <summary>
        /// 路径
        /// </summary>
        public string FilePath;
        /// <summary>
        /// 图片数据
        /// </summary>
        public System.Drawing.Image img;
        public int Type;
        public ThreadData()
        {
        }
        public ThreadData(string filePath, object tag,int type)
        {
            this.FilePath = filePath;
            this.Tag = tag;
            this.Type = type;
        }
    }
}
