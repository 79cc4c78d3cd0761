// Stand-in for the GIS SDK's color select combo box: shows the selected colour and its number; its drop-down lists the
// colours of the library it was given (the default system library's when given none) to pick one with the mouse.
namespace RalteTec.Desktop.UI.Controls
{
    public class ColorSelectComboBox : DevExpress.XtraEditors.PopupContainerEdit
    {
        private readonly RalteTec.UI.Controls.ColorSelectUserControl swatches = new RalteTec.UI.Controls.ColorSelectUserControl { Dock = System.Windows.Forms.DockStyle.Fill };

        public ColorSelectComboBox()
        {
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Properties.PopupControl = new DevExpress.XtraEditors.PopupContainerControl();
            Properties.PopupControl.Controls.Add(swatches);
            Properties.QueryPopUp += (s, e) => Properties.PopupControl.Size = swatches.GridSize(8, 10);
            // A swatch clicked is the box's colour.
            swatches.SelectColorChangedEvent += () =>
            {
                SelectColorNumber = swatches.SelectColorNumber;
                ClosePopup();
                if (ColorChangedOnClick != null)
                    ColorChangedOnClick();
            };
        }

        /// <summary>Raised when a colour is picked with the mouse (not when SelectColorNumber is set).</summary>
        public event RalteTec.Desktop.UI.Controls.ColorChangedHandler ColorChangedOnClick;
        /// <summary>The colour library the numbers refer to (null until bound).</summary>
        protected RalteTec.GeoMap.ColorLibrary ColorLibrary
        {
            get { return swatches.ColorLibrary; }
            set
            {
                swatches.Init(value, null);
                SelectColorNumber = SelectColorNumber;
            }
        }

        /// <summary>Binds the box to the colour library of a system library.</summary>
        public void Init(System.Guid projguid, object arg2, bool arg3)
        {
            RalteTec.GeoMap.SystemLibrary library = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(projguid);
            ColorLibrary = library != null ? library.GetColorLibrary() : null;
        }
        /// <summary>The selected colour's number, shown with its colour.</summary>
        public int SelectColorNumber
        {
            get { return swatches.SelectColorNumber; }
            set
            {
                swatches.SelectColorNumber = value;
                System.Drawing.Color color = ColorLibrary != null ? ColorLibrary.GetColor(value) : System.Drawing.SystemColors.Window;
                Inner.BackColor = color;
                Inner.ForeColor = RalteTec.UI.Controls.ColorSelectUserControl.Dark(color) ? System.Drawing.Color.White : System.Drawing.Color.Black;
                EditValue = value.ToString();
            }
        }
        /// <summary>Binds the box to a colour library, or to the colour library of the system library (or its guid) given.</summary>
        public void Init(object arg1, object arg2, bool arg3)
        {
            if (arg1 is System.Guid)
                Init((System.Guid)arg1, arg2, arg3);
            else if (arg1 is RalteTec.GeoMap.SystemLibrary)
                ColorLibrary = ((RalteTec.GeoMap.SystemLibrary)arg1).GetColorLibrary();
            else
                ColorLibrary = arg1 as RalteTec.GeoMap.ColorLibrary ?? RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary().GetColorLibrary();
        }
    }
}
