// Stands in for DevExpress.XtraGrid.Views.Base.BaseView on WinForms: a view that presents a GridControl's data.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public string ViewCaption { get; set; }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseUp;

        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }

        // Called when the grid control's data source (or this view) was set.
        internal virtual void OnDataSourceChanged() { }
        // Whether the view shows the rows itself rather than the grid binding them to the data source.
        internal virtual bool ShowsRows { get { return false; } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
