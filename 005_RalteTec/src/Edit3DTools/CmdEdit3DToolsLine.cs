using RalteTec.PluginEngine;
using System.Drawing;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 输入线段
    /// </summary>
    public class CmdEdit3DToolCreateLine : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_InputLineSeg; }
        }
        public string Caption
        {
            get { return "输入线段"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "输入线段"; }
        }
        public string Name
        {
            get { return "输入线段"; }
        }
        public string Tooltip
        {
            get { return "输入线段"; }
        }
        private EditToolCreateLine editObj = null;
        public void OnClick()
        {
            editObj = new EditToolCreateLine(App, 0);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }

    /// <summary>
    /// 输入折线
    /// </summary>
    public class CmdEdit3DToolCreateBrakeLine : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_InputArcLine; }
        }
        public string Caption
        {
            get { return "输入折线"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "输入折线"; }
        }
        public string Name
        {
            get { return "输入折线"; }
        }
        public string Tooltip
        {
            get { return "输入折线"; }
        }
        private EditToolCreateLine editObj = null;
        public void OnClick()
        {
            editObj = new EditToolCreateLine(App, 1);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }

    /// <summary>
    /// 输入曲线
    /// </summary>
    public class CmdEdit3DToolCreateSmoothLine : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_InputSmoothLine; }
        }
        public string Caption
        {
            get { return "输入曲线"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "输入曲线"; }
        }
        public string Name
        {
            get { return "输入曲线"; }
        }
        public string Tooltip
        {
            get { return "输入曲线"; }
        }
        private EditToolCreateLine editObj = null;
        public void OnClick()
        {
            editObj = new EditToolCreateLine(App, 2);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }

    /// <summary>
    /// 键盘输入线
    /// </summary>
    public class CmdEdit3DToolKeyBordCreateLine : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_KeyboardInputLine_16; }
        }
        public string Caption
        {
            get { return "键盘输入线"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "键盘输入线"; }
        }
        public string Name
        {
            get { return "键盘输入线"; }
        }
        public string Tooltip
        {
            get { return "键盘输入线"; }
        }
        private EditToolCreateLine editObj = null;
        public void OnClick()
        {
            editObj = new EditToolCreateLine(App, 3);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }

    /// <summary>
    /// 线上移点
    /// </summary>
    public class CmdEdit3DToolMovePnt : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_MovePnt3D; }
        }
        public string Caption
        {
            get { return "线上移点"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "线上移点"; }
        }
        public string Name
        {
            get { return "线上移点"; }
        }
        public string Tooltip
        {
            get { return "线上移点"; }
        }
        private EditToolMovePnt editObj = null;
        public void OnClick()
        {
            editObj = new EditToolMovePnt(App, 0);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }

    /// <summary>
    /// 线焊接点
    /// </summary>
    public class CmdEdit3DToolLineJoinPnt : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_JoinPnt3D; }
        }
        public string Caption
        {
            get { return "线焊接点"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "线焊接点"; }
        }
        public string Name
        {
            get { return "线焊接点"; }
        }
        public string Tooltip
        {
            get { return "线焊接点"; }
        }
        private EditToolMovePnt editObj = null;
        public void OnClick()
        {
            editObj = new EditToolMovePnt(App, 1);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }

    /// <summary>
    /// 线平滑移动点
    /// </summary>
    public class CmdEdit3DToolLineSmoothMovePnt : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_SmoothMovePnt3d; }
        }
        public string Caption
        {
            get { return "线平滑移动点"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "线平滑移动点"; }
        }
        public string Name
        {
            get { return "线平滑移动点"; }
        }
        public string Tooltip
        {
            get { return "线平滑移动点"; }
        }
        private EditToolMovePnt editObj = null;
        public void OnClick()
        {
            editObj = new EditToolMovePnt(App, 2);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }

    /// <summary>
    /// 移动线
    /// </summary>
    public class CmdEdit3DToolMoveLine : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Edit3DTools.Properties.Resources.Png_MoveLine; }
        }
        public string Caption
        {
            get { return "移动线"; }
        }
        public string Category
        {
            get { return "编辑工具"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string Message
        {
            get { return "移动线"; }
        }
        public string Name
        {
            get { return "移动线"; }
        }
        public string Tooltip
        {
            get { return "移动线"; }
        }
        private EditToolMoveLine editObj = null;
        public void OnClick()
        {
            editObj = new EditToolMoveLine(App, 0);
        }

        private IApplication App = null;
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
    }
}
