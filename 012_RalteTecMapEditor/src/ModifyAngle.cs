namespace RalteTec.MapEditor
{
    public class ModifyAngle : System.IDisposable
    {
        public ModifyAngle(double angle)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public double DestAngle { get; set; }
        public void Dispose()
        {
        }
    }
}
