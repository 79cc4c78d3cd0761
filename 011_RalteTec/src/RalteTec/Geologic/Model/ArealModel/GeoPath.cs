/*
 * Holds one relative URL string behind the Url property. The constructor starts it as an empty
 * string, so reads never return null unless a caller assigns null, which the setter accepts
 * unchecked.
 */
namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// HDF文件和属性数据库相对路径 
    /// </summary>
    public class GeoPath
    {
        #region 成员字段
        private string strUrl;

        #endregion
        /// <summary>
        ///  构造函数
        /// </summary>
        public GeoPath()
        { 
        strUrl = "";
        }
        #region 属性

        /// <summary>
        /// 相对URL
        /// </summary>
        public string Url
        {
            set
            {
                strUrl = value;
            }
            get
            {
              return  strUrl ;
            }
        }
        #endregion
    }

}
