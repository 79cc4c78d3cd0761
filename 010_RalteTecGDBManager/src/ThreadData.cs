using RalteTec.GeoDataBase;
using System.Drawing;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 数据源线程参数类
    /// </summary>
    class ThreadData
    {   
        /// <summary>图片</summary>
        private Image img;
        /// <summary>影像路径</summary>
        private string url;
        /// <summary>
        /// 数据源
        /// </summary>
        private DataBase db;
        /// <summary>
        /// 容器
        /// </summary>
        private object container;
        /// <summary>
        /// 图层
        /// </summary>
        private IXClsInfo clsInfo;
        /// <summary>
        /// ThreadData
        /// </summary>
        public ThreadData()
        {

        }
        /// <summary>
        /// ThreadData 构造函数
        /// </summary>
        /// <param name="db">数据源</param>
        /// <param name="xclsInfo">图层信息</param>
        /// <param name="container">容器</param>
        public ThreadData(DataBase db, IXClsInfo xclsInfo, object container)
        {
            this.db = db;
            this.clsInfo = xclsInfo;
            this.container = container;
        }
        /// <summary>
        /// ThreadData 构造函数
        /// </summary>
        /// <param name="db">数据源</param>
        /// <param name="xclsInfo">图层信息</param>
        /// <param name="container">容器</param>
        /// <param name="url">影像路径</param>
        public ThreadData(DataBase db, IXClsInfo xclsInfo, object container, string url)
        {
            // Same assignments as the three-argument constructor, plus the image path.
            this.db = db;
            this.clsInfo = xclsInfo;
            this.container = container;
            this.url = url;
        }
        

        /// <summary>
        /// Read-only, like DataBase and XclsInfo, so these three are fixed at construction and stay
        /// null after the parameterless constructor.
        /// </summary>
        public object Container
        {
            get { return container; }
        }

        public DataBase DataBase
        {
            get { return db; }
        }

        /// <summary>
        /// Null unless the four-argument constructor or this setter supplied a path; the
        /// three-argument constructor leaves it unset.
        /// </summary>
        public string DataURL
        {
            get { return url; }
            set { url = value; }
        }

        public IXClsInfo XclsInfo
        {
            get { return clsInfo; }
        }


        /// <summary>
        /// Starts null and is filled in by whoever sets it after the object is built; no
        /// constructor assigns it, so readers must allow for null.
        /// </summary>
        public Image Thumbnail
        {
            get { return img; }
            set { img = value; }
        }
    }
}
