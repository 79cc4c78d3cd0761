/*
 * Runs a native point-separation routine over five feature-class URLs: a point class, a separation
 * class and three result classes. SeparationPoint converts each URL to a native ANSI string,
 * passes all five to Module1.dus, frees the native strings and returns the native result
 * unchanged.
 */
using System;

using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
    public class GeoSeparationPoint : IDisposable
    {
        public GeoSeparationPoint()
        {
        }

        unsafe static public int SeparationPoint(string pntUrl, string separationUrl,
            string res1Url, string res2Url, string res3Url)
        {
            // Any null URL returns 0 before any native string is allocated.
            if (null == pntUrl || null == separationUrl || null == res1Url || null == res2Url ||
                null == res3Url)
            {
                return 0;
            }
            sbyte* pntUrlPtr, separationUrlPtr, res1UrlPtr, res2UrlPtr, res3UrlPtr;
            pntUrlPtr = Module1.ManagedString2UnmanagedStringA(pntUrl);
            separationUrlPtr = Module1.ManagedString2UnmanagedStringA(separationUrl);
            res1UrlPtr = Module1.ManagedString2UnmanagedStringA(res1Url);
            res2UrlPtr = Module1.ManagedString2UnmanagedStringA(res2Url);
            res3UrlPtr = Module1.ManagedString2UnmanagedStringA(res3Url);

            // The strings are passed in argument order: points, separation, then the three
            // results.
            int nRes = Module1.dus(pntUrlPtr, separationUrlPtr, res1UrlPtr, res2UrlPtr, res3UrlPtr);

            // Each native copy is released after the call. The point URL goes through Module1.dtv
            // and the other four go through Module1.delete.
            if (null != pntUrlPtr)
            {
                Module1.dtv(pntUrlPtr);
            }
            if (null != separationUrlPtr)
            {
                Module1.delete(separationUrlPtr);
            }
            if (null != res1UrlPtr)
            {
                Module1.delete(res1UrlPtr);
            }
            if (null != res2UrlPtr)
            {
                Module1.delete(res2UrlPtr);
            }
            if (null != res3UrlPtr)
            {
                Module1.delete(res3UrlPtr);
            }

            return nRes;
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
