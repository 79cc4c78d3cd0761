// Stand-in for the GIS SDK's colour-number combo box under RalteTec.UI.Controls (the desktop one with a two-argument Init).
namespace RalteTec.UI.Controls
{
    public class ColorSelectComboBox : RalteTec.Desktop.UI.Controls.ColorSelectComboBox
    {
        /// <summary>Raised when the selected colour number changes.</summary>
        public event ColorChangedHandler SelectColorChangedEvent;

        public new int SelectColorNumber
        {
            get { return base.SelectColorNumber; }
            set
            {
                if (base.SelectColorNumber == value)
                    return;
                base.SelectColorNumber = value;
                SelectColorChangedEvent?.Invoke();
            }
        }

        /// <summary>Binds the box to a colour library (the stand-in keeps the colour number only).</summary>
        public void Init(object library, object arg2)
        {
        }
    }
}
