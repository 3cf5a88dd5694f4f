/*
 * Four 32-bit rectangle edges, laid out in the order left, top, right, bottom.
 */
using System;

namespace MapPrez
{
    public struct tagRECT
    {
        public Int32 left;
        public Int32 top;
        public Int32 right;
        public Int32 bottom;
    }
}
