/*
 * Exception type that only passes its message to the base Exception constructor.
 */
using System;

namespace Common.Exceptions
{
    public class CancelException:Exception
    {
        public CancelException(string s) : base(s)
        {
        }
    }
}
