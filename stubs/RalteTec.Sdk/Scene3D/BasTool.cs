// Stand-in for the GIS SDK's basic 3D tool: gets a scene view's mouse and key input while it is the view's tool.
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;

namespace RalteTec.Scene3D
{
    public abstract class BasTool : ITool
    {
        public event ToolEventHandler Active;
        public event ToolEventHandler Cancel;
        public event ToolEventHandler Unactive;

        /// <summary>A number the owner gives to tell its tools apart.</summary>
        public virtual int SubType
        {
            get { return 0; }
        }

        internal bool IsStarted { get; private set; }

        public virtual void Start()
        {
            IsStarted = true;
        }

        public virtual void Stop()
        {
            IsStarted = false;
        }

        public void Dispose()
        {
        }

        internal void RaiseActive()
        {
            Active?.Invoke(this, new ToolEventArgs());
        }

        internal void RaiseCancel()
        {
            Cancel?.Invoke(this, new ToolEventArgs());
        }

        internal void RaiseUnactive()
        {
            Unactive?.Invoke(this, new ToolEventArgs());
        }

        public virtual int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public virtual int OnMouseMove(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public virtual int OnMouseUp(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public virtual int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public virtual int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public virtual int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public virtual int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public virtual int OnContextMenu(int x, int y)
        {
            return 0;
        }
    }
}
