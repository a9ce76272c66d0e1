/*
 * Exception for a bad cell: the message names only the row and column, and the offending text is
 * kept separately in Value.
 */
using System;

namespace BrideBex.Common.Data.Exceptions
{
    public class InvalidCellValueException : Exception
    {
        public int Row { get; private set; }

        public int Col { get; private set; }

        public string Value { get; private set; }

        public InvalidCellValueException(int row, int col, string value)
            : base(string.Format("Cell Value at row={0} and col={1} is invalid.", row, col))
        {
            Row = row;
            Col = col;
            Value = value;
        }
    }
}
