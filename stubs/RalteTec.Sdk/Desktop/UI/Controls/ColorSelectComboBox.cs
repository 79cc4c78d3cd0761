// Stand-in for the GIS SDK's color select combo box.
namespace RalteTec.Desktop.UI.Controls
{
    public class ColorSelectComboBox : DevExpress.XtraEditors.PopupContainerEdit
    {
        public event RalteTec.Desktop.UI.Controls.ColorChangedHandler ColorChangedOnClick;
        /// <summary>The colour library the numbers refer to (null until bound).</summary>
        protected RalteTec.GeoMap.ColorLibrary ColorLibrary { get; set; }

        /// <summary>Binds the box to the colour library of a system library.</summary>
        public void Init(System.Guid projguid, object arg2, bool arg3)
        {
            RalteTec.GeoMap.SystemLibrary library = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(projguid);
            ColorLibrary = library != null ? library.GetColorLibrary() : null;
        }
        public int SelectColorNumber { get; set; }
        /// <summary>Binds the box to a colour library, or to the colour library of the system library (or its guid) given.</summary>
        public void Init(object arg1, object arg2, bool arg3)
        {
            if (arg1 is System.Guid)
                Init((System.Guid)arg1, arg2, arg3);
            else if (arg1 is RalteTec.GeoMap.SystemLibrary)
                ColorLibrary = ((RalteTec.GeoMap.SystemLibrary)arg1).GetColorLibrary();
            else
                ColorLibrary = arg1 as RalteTec.GeoMap.ColorLibrary;
        }
    }
}
