/*
 * Context-menu item that opens a modal field-structure editor for the vector class behind a
 * clicked 2D map layer or 3D layer; InitPlugin inserts a separate instance into each of the
 * vector, object, 3D vector and model layer menus.
 */
using RalteTec.WorkSpace.Plugin.Properties;
using RalteTec.WorkSpaceEngine;
using System.Windows.Forms;

namespace RalteTec.WorkSpace.Plugin
{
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
        public void OnClick(RalteTec.GeoMap.DocumentItem item)
        {
            // 编辑图层数据的属性结构
            object data = item is RalteTec.GeoMap.MapLayer ? (item as RalteTec.GeoMap.MapLayer).GetData() : item is RalteTec.Scene3D.G3DLayer ? (item as RalteTec.Scene3D.G3DLayer).GetData() : null;
            RalteTec.GeoDataBase.IVectorCls cls = data as RalteTec.GeoDataBase.IVectorCls;
            // Data that is not a vector class opens nothing and shows no message.
            if (cls != null)
            {
                RalteTec.Desktop.UI.Controls.FieldsStructureEditor dlg = new RalteTec.Desktop.UI.Controls.FieldsStructureEditor(cls);
                dlg.ShowDialog();
                // Dispose runs once the modal dialog returns; if ShowDialog throws, it does not
                // run.
                dlg.Dispose();
            }
        }
        public void OnCreate(IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion
    }
}
