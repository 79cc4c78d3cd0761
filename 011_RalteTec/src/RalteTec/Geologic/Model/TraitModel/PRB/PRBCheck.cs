/*
 * Runs two native CZCheckFun routines against a geodatabase's native handle, passing false as the
 * final flag in both.
 */
using System;
using RalteTec.GeoDataBase;

namespace RalteTec.Geologic.Model.TraitModel.PRB
{
    public class PRBCheck : IDisposable
    {
        private readonly DataCheckHandle m_obj;
        /// <summary>
        /// Returns 0 when no database is given and -1 when its handle is null; otherwise the native
        /// result is returned unchanged.
        /// </summary>
        public static unsafe int FindAndWriteBackAttitude(DataBase GDB, int boundaryID, int attitudeID, int boundaryNewID)
        {
            if (GDB == null)
                return 0;
            CGDataBase* p = (CGDataBase*)GDB.Handle.ToPointer();
            if (p == null)
                return -1;
            return CZCheckFun.PRBFindAndWriteBackAttitude(p, boundaryID, attitudeID, boundaryNewID, false);
        }

        /// <summary>
        /// Null handling matches the method above: 0 for a null database, -1 for a null handle.
        /// </summary>
        public static unsafe int ModifyRouteByNodeAdjustment(DataBase GDB, int routingIDOld, int routingIDNew)
        {
            if(GDB==null)
                return 0;
            CGDataBase* p = (CGDataBase*)GDB.Handle.ToPointer();

            if (p == null)
                return -1;
            return CZCheckFun.AdjustRoutByChangNodeLoca(p, routingIDOld, routingIDNew, false);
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
    }
}
