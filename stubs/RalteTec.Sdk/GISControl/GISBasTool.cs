// Stand-in for the GIS SDK's basic map tool: gets a map view's mouse and key input while it is the view's tool.
using System;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.GISControl
{
    public abstract class GISBasTool : IDisposable
    {
        protected GISBasTool()
        {
        }

        protected GISBasTool(MapControl control)
        {
            Ctrl = control;
        }

        public event ToolEventHandler Active;
        public event ToolEventHandler Cancel;
        public event ToolEventHandler Unactive;
        public event ToolEventHandler PreRefresh;
        public event ToolEventHandler PostRefresh;
        public event ToolEventHandler Finish;

        /// <summary>The map view the tool works in.</summary>
        public MapControl Ctrl { get; protected set; }

        public virtual int SubType
        {
            get { return 0; }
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

        /// <summary>Cancels the tool's current input.</summary>
        public virtual void Close()
        {
            Cancel?.Invoke(this, new ToolEventArgs());
        }

        internal void RaiseActive()
        {
            Active?.Invoke(this, new ToolEventArgs());
        }

        internal void RaiseUnactive()
        {
            Unactive?.Invoke(this, new ToolEventArgs());
        }

        internal void RaisePreRefresh()
        {
            PreRefresh?.Invoke(this, new ToolEventArgs());
        }

        internal void RaisePostRefresh()
        {
            PostRefresh?.Invoke(this, new ToolEventArgs());
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>Tells the tool the view has been redrawn (raises PostRefresh).</summary>
        public void OnPostRefresh(MapControl mapControl, object arg2)
        {
            RaisePostRefresh();
        }
        /// <summary>Tells the tool the view is about to be redrawn (raises PreRefresh).</summary>
        public void OnPreRefresh(MapControl mapControl, object arg2)
        {
            RaisePreRefresh();
        }
    }
}
