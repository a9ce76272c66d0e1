/*
 * Exception that carries no data of its own and uses the default base message.
 */
using System;

namespace BrideBex.Common.Data.Exceptions
{
    public class NoHeaderException : Exception
    {
        public NoHeaderException() : base()
        {

        }
    }
}
