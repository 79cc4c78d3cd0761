/*
 * Lets the user pick a point in a 3D scene for a new particle system. Start switches the scene to
 * a crosshair cursor and turns off its input tool. Each confirmed left click stores the picked
 * point and raises ParticlePositionSelectedEvent with it. A right-button release after at least
 * one confirmed point stops the tool, turns input back on and clears the scene's active tool.
 */
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 创建粒子系统工具
    /// </summary>
    public class AddParticleTool : BasTool
    {
        /// <summary>
        /// Scene that supplies the cursor, the point mapping and tool switching; it is set once in
        /// the constructor.
        /// </summary>
        private SceneControl control;
        /// <summary>
        /// Last confirmed point. It stays null until the first confirmed click, and that null check
        /// gates the right-click exit in OnMouseUp.
        /// </summary>
        private Dot3D centreDot;

        /// <summary>
        /// 粒子位置选择事件
        /// </summary>
        public event ParticlePositionSelectedEventHandler ParticlePositionSelectedEvent;

        /// <summary>
        /// 创建粒子系统工具构造函数
        /// </summary>
        /// <param name="ctrl">Scene控件</param>
        public AddParticleTool(SceneControl ctrl)
        {
            control = ctrl;
        }

        /// <summary>
        /// 当工具启用时触发的事件
        /// </summary>
        public override void Start()
        {
            control.Cursor = Cursors.Cross;
            base.Start();
            // Input stays off until OnMouseUp turns it back on; Stop alone does not re-enable it.
            control.EnableInputTool(false);
        }

        /// <summary>
        /// 当工具关闭时触发的事件
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            // Only the cursor is restored here. Input and the scene's active tool are handled in
            // OnMouseUp.
            control.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 上下文菜单事件
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            int rt = 0;
            return rt;
        }
        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int rt = 0;
            return rt;
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int rt = 0;
            // 左键放置
            if (e.Button == MouseButtons.Left)
            {
                // The point is mapped from the click's window coordinates before the prompt is
                // shown.
                Dot3D dot = control.WpToLp(e.X, e.Y);
                // Cancelling leaves centreDot and the event untouched. Each later confirmed click
                // overwrites centreDot and raises the event again.
                if (DialogResult.OK == XMessageBox.Question(Resources.String_AddParticleHere, Resources.String_Prompt))
                {
                    centreDot = dot;
                    //如果用户选中粒子位置则触发该事件
                    if (ParticlePositionSelectedEvent != null)
                    {
                        ParticlePositionEventArgs args = new ParticlePositionEventArgs(centreDot);
                        ParticlePositionSelectedEvent(this, args);
                    }
                }
            }
            return rt;
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int rt = 0;
            return rt;
        }
        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int rt = 0;
            // Without a confirmed point, a right click does nothing and the tool stays active.
            if (e.Button == MouseButtons.Right && centreDot != null)
            {
                //如果鼠标按下右键并且位置被选中，则结束当前工具
                Stop();
                control.EnableInputTool(true);
                control.StopTool();
                control.SetActiveTool(null);
            }
            return rt;
        }
    }
}
