using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 规则检查结果停靠窗口：承载RulesCheckedResults，由检查命令按需创建
    /// </summary>
    public class CheckRuleView : IDockWindow, IPlugin
    {
        private IApplication app = null;
        internal RulesCheckedResults rulesCheckedResults = null;

        public Bitmap Bitmap
        {
            get { return global::RalteTec.Desktop.Resources.Png_RuleCheck_16; }
        }

        public string Caption
        {
            get { return global::RalteTec.MapEditor.Plugin.Properties.Resources.String_RuleCheck; }
        }

        public Control ChildHWND
        {
            get { return rulesCheckedResults; }
        }

        public DockingStyle DefaultDock
        {
            get { return DockingStyle.DockBottom; }
        }

        public bool InitCreate
        {
            get { return false; }
        }

        public string Name
        {
            get { return "CheckRuleView"; }
        }

        public void OnActive(bool isActive)
        {
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            rulesCheckedResults = new RulesCheckedResults(app);
        }

        public void OnDestroy()
        {
            if (rulesCheckedResults != null)
            {
                rulesCheckedResults.Dispose();
                rulesCheckedResults = null;
            }
        }
    }
}
