namespace RalteTec.MapEditor
{
    /// <summary>
    /// ComboBoxEdit的Item元素。
    /// 临时类
    /// </summary>
    public class ComboBoxEditItem
    {
        //要素类（地理类）
        private RalteTec.GeoMap.VectorLayer m_VL;
        //图层名
        private string m_Name;

        /// <summary>
        /// 要素类（地理类）。
        /// </summary>
        public RalteTec.GeoMap.VectorLayer VL
        {
            get { return m_VL; }
            set { m_VL = value; }
        }

        /// <summary>
        /// 图层名。
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 构造方法。
        /// </summary>
        /// <param name="vl">地理类。</param>
        /// <param name="name">图层名。</param>
        public ComboBoxEditItem(RalteTec.GeoMap.VectorLayer vl, string name)
        {
            // Both values are stored as given. A null layer or null name is accepted.
            m_VL = vl;
            m_Name = name;
        }

        /// <summary>
        /// 转化为字符串。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The combo box shows this text, so the item appears under its layer name. A null name
            // shows as blank.
            return m_Name;
        }
    }
}
