// Stand-in for the GIS SDK's symbol select button: shows the chosen symbol's number, which may be typed in.
namespace RalteTec.Desktop.UI.Controls
{
    public class SymbolSelectButton : DevExpress.XtraEditors.ButtonEdit
    {
        private int number;

        public void Init(System.Guid id, RalteTec.GeoMap.SymbolType enumSYMBOLTYPE_SURFACE)
        {
        }
        /// <summary>The symbol number shown (a number typed in counts).</summary>
        public int SelectSymbolNumber
        {
            get
            {
                int typed;
                return int.TryParse(Text, out typed) ? typed : number;
            }
            set
            {
                number = value;
                Text = value.ToString();
            }
        }
        public int SelectSymbolSubNumber { get; set; }
        public void Init(System.Guid id, RalteTec.GeoMap.SymbolGeomType enumSymbolGeomPattern)
        {
        }
    }
}
