namespace RalteTec.MapEditor
{
    public class InputAnnForm2
    {
        public InputAnnForm2(RalteTec.GISControl.MapControl mapCtrl)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public string AnnText { get; set; }
    }
}
