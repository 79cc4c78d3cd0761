using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号编辑器中的删除工具：点选符号编辑图层中的图元即删除，删除后以 FinishedDelete 通知编辑器。
    /// </summary>
    public class SymDeleteTool : GISBasTool
    {
        private MapControl mapControl;
        private SelectTool selectTool;
        private SelectDataType dataType;

        public SymDeleteTool(MapControl mapCtrl, Transformation trans, SelectDataType dataType)
            : base(mapCtrl)
        {
            this.mapControl = mapCtrl;
            this.dataType = dataType;
            SelectOption option = new SelectOption();
            option.DataType = dataType;
            option.SelMode = SelectMode.smHit;      //单点选择
            option.LayerCtrl = SelectLayerControl.slcVisible;
            option.UnMode = UnionMode.umDifference;
            this.selectTool = new SelectTool(mapCtrl, SelectType.utRect, option, SpaQueryMode.sqmIntersect, trans ?? mapCtrl.Transformation);
            this.selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
            this.Active += new ToolEventHandler(SymDeleteTool_Active);
            this.Unactive += new ToolEventHandler(SymDeleteTool_Unactive);
            this.Cancel += new ToolEventHandler(SymDeleteTool_Cancel);
            this.PostRefresh += new ToolEventHandler(SymDeleteTool_PostRefresh);
        }

        /// <summary>
        /// 删除完成事件
        /// </summary>
        public event AddDataHandler FinishedDelete;

        public override int SubType
        {
            get { return (int)this.dataType; }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            this.selectTool.PostRefresh();
            this.selectTool.OnMouseDown(sender, e);
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            this.selectTool.OnMouseMove(sender, e);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            this.selectTool.OnMouseUp(sender, e);
            this.selectTool.PostRefresh();
            return 0;
        }

        /// <summary>
        /// 删除选择集中的图元（一次撤销）并通知编辑器
        /// </summary>
        private void DeleteData(SelectEventArgs e)
        {
            if (this.mapControl.ActiveMap == null || CommMethods.GetSelectCount(e.SelSet) < 1)
                return;
            this.mapControl.EditHistory.Start(this.ToString());
            this.mapControl.EditHistory.AppendDevEnv(this.mapControl.ActiveMap.Handle);
            DataEditOper editOper = new DataEditOper(e.SelSet, this.mapControl.EditHistory);
            editOper.Delete();
            this.mapControl.EditHistory.End();
            if (FinishedDelete != null)
                FinishedDelete(e);
            e.SelSet.Clear();
            this.mapControl.TryRefresh();
        }

        private void SymDeleteTool_Active(object sender, ToolEventArgs e)
        {
            this.mapControl.Cursor = MyCursors.Arrow;
            this.selectTool.Start();
        }

        private void SymDeleteTool_Unactive(object sender, ToolEventArgs e)
        {
            this.selectTool.Pause();
            this.mapControl.Cursor = Cursors.Default;
        }

        private void SymDeleteTool_Cancel(object sender, ToolEventArgs e)
        {
            this.selectTool.Cancel();
        }

        private void SymDeleteTool_PostRefresh(object sender, ToolEventArgs e)
        {
            this.selectTool.PostRefresh();
        }

        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            this.DeleteData(e);
        }
    }
}
