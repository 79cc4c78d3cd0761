/*
 * Context-menu item that InitPlugin inserts into the 2D map menu; clicking it opens a modal
 * SortLayerOption dialog for the clicked item.
 */
using RalteTec.WorkSpace.Plugin.Properties;
using RalteTec.WorkSpaceEngine;
using RalteTec.GeoMap;
using System.Windows.Forms;

namespace RalteTec.WorkSpace.Plugin
{
    class SortByCustom : ISingleMenuItem
    {
        #region 变量声明
        private IWorkSpace _ws;
        #endregion
        #region 属性
        public bool BeginGroup
        {
            get { return false; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            // This item has no icon.
            get { return null; }
        }

        public string Caption
        {
            // The caption ends in ...(&M): an ellipsis for an item that opens a dialog, and M as
            // the access key.
            get { return Resources.String_SortByMore + "...(&M)"; }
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

        public void OnClick(DocumentItem item)
        {
            // A null item opens nothing, and the using block disposes the dialog even if
            // ShowDialog throws.
            if (item != null)
            {
                using (SortLayerOption f = new SortLayerOption(item))
                {
                    f.ShowDialog();
                }
            }
        }

        public void OnCreate(IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion

    }
}
