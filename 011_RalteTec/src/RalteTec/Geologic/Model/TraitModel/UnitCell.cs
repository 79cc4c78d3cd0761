using System;
namespace RalteTec.Geologic.Model.TraitModel
{
    public class UnitCell : IDisposable
    {
        private readonly NativeUnitCell m_obj;
        /// <summary>
        /// Static, so one handler is shared by every UnitCell instance, and assigning it replaces
        /// the previous one.
        /// </summary>
        public static GetMSG Getmsg;
        public void Reset()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_obj.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public delegate void GetMSG(int per, string msg);
    }
}
