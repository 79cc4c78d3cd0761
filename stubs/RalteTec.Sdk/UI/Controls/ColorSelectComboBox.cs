// Stand-in for the GIS SDK's colour-number combo box under RalteTec.UI.Controls (the desktop one with a two-argument Init).
namespace RalteTec.UI.Controls
{
    public class ColorSelectComboBox : RalteTec.Desktop.UI.Controls.ColorSelectComboBox
    {
        public ColorSelectComboBox()
        {
            ColorChangedOnClick += () =>
            {
                if (SelectColorChangedEvent != null)
                    SelectColorChangedEvent();
            };
        }

        /// <summary>Raised when the user picks a colour in the box's drop-down.</summary>
        public event ColorChangedHandler SelectColorChangedEvent;

        /// <summary>Binds the box to a colour library (or the colour library of a system library or its guid).</summary>
        public void Init(object library, object arg2)
        {
            Init(library, arg2, false);
        }
    }
}
