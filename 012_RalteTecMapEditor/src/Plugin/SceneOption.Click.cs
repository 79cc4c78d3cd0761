using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 场景选项：命令的点击与状态响应
    /// </summary>
    public partial class SceneOption
    {
        /// <summary>
        /// 在窗口中修改当前三维场景视图的显示选项
        /// </summary>
        public void OnClick()
        {
            ISceneContentsView view = hk == null ? null : hk.ActiveContentsView as ISceneContentsView;
            if (view == null || view.SceneControl == null)
                return;
            using (Form form = new Form())
            {
                form.Text = Resources.String_SceneOption;
                form.Size = new System.Drawing.Size(420, 360);
                form.StartPosition = FormStartPosition.CenterParent;
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = view.SceneControl;
                form.Controls.Add(grid);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 三维场景视图激活时可用
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            hk.PluginContainer.PluginEnable(this, hk.ActiveContentsView is ISceneContentsView);
        }
    }
}
