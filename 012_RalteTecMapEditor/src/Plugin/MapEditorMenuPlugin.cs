/*
 * Supplies two plugins to the plugin engine. One is a command that opens the symbol library
 * dialog; the other is a connect plugin that keeps legend boards in step with the active view.
 * LookOverSymbolPlugin returns fixed caption, category, message and tooltip texts from resources
 * and opens a modal dialog on each click. ConnectPlugin hooks the container's view-change event in
 * OnConnection. On each switch it hides the legend board of the previous map view and shows the
 * one for the new view.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.MapEditor.Plugin
{
    #region 符号库管理模块
    /// <summary>
    /// Always enabled and never checked; Name returns an empty string and Bitmap returns null.
    /// </summary>
    public class LookOverSymbolPlugin : ICommand
    {
        
        #region ICommand 成员
        private IApplication hk;
        /// <summary>
        /// 获取插件的按钮图表的图形对象
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 获取插件名标题
        /// </summary>
        public string Caption
        {
            get
            {
                // "&L" makes L the access key.
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_LookOverSymbol + "(&L)";//打开符号
            }
        }

        /// <summary>
        /// 获取插件的分类名
        /// </summary>
        public string Category
        {
            get
            {
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_Tools;//工具
            }
        }

        /// <summary>
        /// 判断插件是否处于选中状态.
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 判断插件是否可用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 获取插件的功能描述
        /// </summary>
        public string Message
        {
            get
            {
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_LookOverSymbol;//打开符号
            }
        }

        /// <summary>
        /// 获取插件名称.
        /// </summary>
        public string Name
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 单击插件后执行操作
        /// </summary>
        public void OnClick()
        {
            //直接打开符号库
            using (SymbolSelectFormEx symbolSelect = new SymbolSelectFormEx())
            {
                // The dialog is modal, and the using block disposes the form once it closes.
                symbolSelect.ShowDialog();
            }
        }

        /// <summary>
        /// 插件初始化函数
        /// <param name="hook">一个IApplication对象类型的参数，用于传递系统引擎</param>
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The hook is stored and not otherwise used by this class.
            hk = hook;
        }

        /// <summary>
        /// 获取插件的屏幕提示文本.
        /// </summary>
        public string Tooltip
        {
            get
            {
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_LookOverSymbol;
            }
        }
        #endregion
    }
    #endregion

    #region 构建插件类
    /// <summary>
    /// 连接插件：视图切换时显示或关闭地图视图的图例看板
    /// </summary>
    public class ConnectPlugin:IConnect
    {
        private IApplication hk;
        #region IConnect 成员

        /// <summary>
        /// 创建插件对象，实现插件与总线窗口的连接
        /// </summary>
        /// <param name="hook">主窗口对象</param>
        public void OnConnection(IApplication hook)
        {
            hk = hook;
            // From here on, every change of the active contents view calls the handler below.
            hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        /// <summary>
        /// 删除插件对象，清空连接
        /// </summary>
        public void OnDisconnection()
        {
        }
        #endregion

        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // The old view is hidden before the new one is shown, so when both are the same map
            // view it ends up shown. Views that are not IMapContentsView become null through "as",
            // and ShowView skips them.
            ShowView(oldContentsView as IMapContentsView,false);
            ShowView(contentsView as IMapContentsView,true);
        }

        /// <summary>
        /// 显示指定视图中的所有图例
        /// </summary>
        /// <param name="cv">指定视图</param>
        /// <param name="show">是否显示</param>
        private void ShowView(IMapContentsView cv, bool show)
        {
            // A null view, such as a non-map view or the missing old view on the first switch,
            // changes no legend board.
            if (cv != null)
            {
                //显示或者关闭地图控件上关联的图例看板窗口
                LegendMangedEngine.ShowLegendBoardForm(cv.MapControl, show);
            }
        }

    }
    #endregion
}
