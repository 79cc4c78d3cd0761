// Stand-in for the GIS SDK's colour-number combo box under RalteTec.UI.Controls (the desktop one with a two-argument Init).
namespace RalteTec.UI.Controls
{
    public class ColorSelectComboBox : RalteTec.Desktop.UI.Controls.ColorSelectComboBox
    {
        /// <summary>Raised when the user picks another colour in the box (the stand-in box has no colour list to pick from).</summary>
        public event ColorChangedHandler SelectColorChangedEvent;

        /// <summary>Binds the box to a colour library (or the colour library of a system library or its guid).</summary>
        public void Init(object library, object arg2)
        {
            Init(library, arg2, false);
        }
    }
}
