namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修饰物参数控件：按修饰物类型生成其参数面板（OwnerControl），编辑后的修饰物XML由Xml给出
    /// </summary>
    public class DecorationControl : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly RalteTec.GeoMap.DecorationParamControl paramControl;

        public DecorationControl(object type, object xml, object systemLib, bool arg4)
        {
            paramControl = new RalteTec.GeoMap.DecorationParamControl(type as string, xml as string);
            paramControl.Dock = System.Windows.Forms.DockStyle.Fill;
            paramControl.ParamValueChanged += () => ParamValueChanged?.Invoke();
            OwnerControl = paramControl;
            Controls.Add(paramControl);
            Size = new System.Drawing.Size(380, 240);
        }

        public bool Changed
        {
            get { return paramControl.Changed; }
        }

        /// <summary>
        /// 参数面板
        /// </summary>
        public System.Windows.Forms.Control OwnerControl { get; private set; }

        /// <summary>
        /// 修饰物（含所改参数）的XML
        /// </summary>
        public string Xml
        {
            get { return paramControl.Xml; }
        }

        public event RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler ParamValueChanged;
    }
}
