/*
 * Event payload holding one cancel flag, set in the constructor and readable only through the
 * IsCanceled property.
 */
namespace RalteTec.MapEditor
{
    public class InputFinishedEventArgs : System.EventArgs
    {

        private bool isCanceled;

        public InputFinishedEventArgs(bool isCanceled)
        {
            this.isCanceled = isCanceled;
        }

        public bool IsCanceled
        {
            get
            {
                return this.isCanceled;
            }
        }
    }
}
