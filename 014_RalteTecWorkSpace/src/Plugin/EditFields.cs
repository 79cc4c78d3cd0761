using RalteTec.WorkSpace.Plugin.Properties;
using RalteTec.WorkSpaceEngine;
using System.Windows.Forms;

namespace RalteTec.WorkSpace.Plugin
{
    /// <summary>
    /// Context-menu entry for the attribute structure settings. BeginGroup is true, so a separator
    /// comes before it.
    /// </summary>
    class EditFields : ISingleMenuItem
    {
        #region 变量声明
        private IWorkSpace _ws;
        #endregion
        #region 属性
        public bool BeginGroup
        {
            get { return true; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_EditFields_16; }
        }

        public string Caption
        {
            get { return Resources.String_AttributesStructureSet; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public bool Visible
        {
            get { return true; }
        }
        #endregion
        #region 方法
        public void OnCreate(IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion
    }
}
