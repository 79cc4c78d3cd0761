/*
 * Read-only text dialog; the constructor only runs InitializeComponent, which adds a read-only
 * memo editor.
 */
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 只读说明窗口
    /// </summary>
    public partial class MapFrmNoStandard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MapFrmNoStandard()
        {
            InitializeComponent();
        }
    }
}
