/*
 * Event arguments carrying one 64-bit integer, set by the constructor and changeable afterwards.
 */
using System;

namespace Common.Events
{
    public class Int64EventArgs : EventArgs
    {
        private long m_Value;
        public long Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public Int64EventArgs(long value)
        {
            Value = value;
        }
    }
}
