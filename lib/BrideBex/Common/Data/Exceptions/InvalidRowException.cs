/*
 * Exception that keeps a row number in a read-only field and leaves the base default message.
 */
using System;

namespace BrideBex.Common.Data.Exceptions
{
    public class InvalidRowException : Exception
    {
        public readonly int RowNumber;

        public InvalidRowException(int rowNumber)
        {
            RowNumber = rowNumber;
        }
    }
}
