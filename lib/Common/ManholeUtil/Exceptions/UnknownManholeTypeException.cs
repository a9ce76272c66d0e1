/*
 * Exception for an unrecognized manhole type; it carries no message or extra data.
 */
using System;

namespace Common.ManholeUtil.Exceptions
{
    public class UnknownManholeTypeException : Exception
    {
        public UnknownManholeTypeException() : base()
        { }
    }
}
