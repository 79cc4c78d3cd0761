// Stand-in for the GIS SDK's symbol select button: shows the chosen symbol's number, which may be typed in; its button
// opens the symbol select form on the symbols of the library and kind given to Init.
namespace RalteTec.Desktop.UI.Controls
{
    public class SymbolSelectButton : DevExpress.XtraEditors.ButtonEdit
    {
        private int number;
        private System.Guid library;
        private RalteTec.GeoMap.SymbolGeomType? geomType;
        private RalteTec.GeoMap.SymbolType? symbolType;

        public SymbolSelectButton()
        {
            ButtonClick += (s, e) => Choose();
        }

        /// <summary>Binds the button to the 3D symbols of the type in the system library (a face's fill is a 3D region symbol).</summary>
        public void Init(System.Guid id, RalteTec.GeoMap.SymbolType enumSYMBOLTYPE_SURFACE)
        {
            library = id;
            geomType = null;
            symbolType = enumSYMBOLTYPE_SURFACE == RalteTec.GeoMap.SymbolType.poFillSymbol || enumSYMBOLTYPE_SURFACE == RalteTec.GeoMap.SymbolType.ColorRectSymbol
                ? RalteTec.GeoMap.SymbolType.ST_3D_REGION : enumSYMBOLTYPE_SURFACE;
        }

        /// <summary>Opens the symbol select form on the bound library's symbols, the shown one selected; the chosen one is shown.</summary>
        private void Choose()
        {
            RalteTec.GeoMap.SystemLibrary sysLib = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(library);
            if (sysLib == null || (geomType == null && symbolType == null))
                return;
            using (var form = new SymbolSelectForm())
            {
                if (geomType != null)
                    form.Init(sysLib.GetSymbolLibrary(), geomType.Value, false);
                else
                    form.Init(sysLib.GetSymbol3DLibrary(), symbolType.Value);
                form.SelectSymbolNumber = new RalteTec.GeoObjects.Info.SymbolNumber { No = SelectSymbolNumber, SubNo = SelectSymbolSubNumber < 0 ? 0 : SelectSymbolSubNumber };
                if (form.ShowDialog(FindForm()) != System.Windows.Forms.DialogResult.OK)
                    return;
                SelectSymbolSubNumber = System.Convert.ToInt32(form.SelectSymbolNumber.SubNo);
                SelectSymbolNumber = System.Convert.ToInt32(form.SelectSymbolNumber.No);
            }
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
        /// <summary>Binds the button to the symbols of the kind in the system library.</summary>
        public void Init(System.Guid id, RalteTec.GeoMap.SymbolGeomType enumSymbolGeomPattern)
        {
            library = id;
            geomType = enumSymbolGeomPattern;
            symbolType = null;
        }
    }
}
