/*
 * Models an undirected segment between two point indices; segments with the same endpoints in
 * either order compare and hash as equal.
 */
using System;
using RalteTec.GeoObjects;

namespace RalteTec.Edit3DTools
{
    public class Seg
    {
        int a = 0;
        int b = 0;

        public Seg(int a, int b)
        {
            this.a = a;
            this.b = b;
        }

        public bool HasPnt(int index)
        {
            if (index == a)
            {
                return true;
            }
            if (index == b)
            {
                return true;
            }
            return false;

        }

        public override bool Equals(object obj)
        {
            Seg s = obj as Seg;
            if (s == null)
            {
                return false;
            }
            // Endpoints match in either order, so Seg(3,5) equals Seg(5,3).
            if (a == s.a && b == s.b)
            {
                return true;
            }
            if (a == s.b && b == s.a)
            {
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// XOR ignores operand order, keeping hashes consistent with Equals: Seg(3,5) and Seg(5,3)
        /// both give 6.
        /// </summary>
        public override int GetHashCode()
        {
            return a ^ b;
        }

    }
}
