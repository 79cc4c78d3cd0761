namespace RalteTec.MapEditor
{
    public class SymDeleteTool : RalteTec.GISControl.GISBasTool
    {
        public SymDeleteTool(RalteTec.GISControl.MapControl mapCtrl, object arg2, RalteTec.GeoMap.SelectDataType selectData_SElem)
            : base(mapCtrl)
        {
        }
        public event RalteTec.GISControl.IATool.AddDataHandler FinishedDelete;
    }
}
