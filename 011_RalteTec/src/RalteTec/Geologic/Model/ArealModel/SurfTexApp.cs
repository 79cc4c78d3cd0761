using System;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// Holds no native state, so Dispose releases nothing. It exists so the type can sit in a using
    /// block.
    /// </summary>
    public class SurfTexApp : IDisposable
    {
        public SurfTexApp()
        {
        }

        protected virtual void Dispose(bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
