/*
 * Event arguments carrying one 32-bit integer, set by the constructor and changeable afterwards.
 */
using System;

namespace Common.Events
{
    public class Int32EventArgs:EventArgs
    {
        private Int32 m_Value;

        public Int32 Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public Int32EventArgs(Int32 value)
        {
            Value = value;
        }
    }
}
