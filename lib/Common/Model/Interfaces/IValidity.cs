/*
 * Reports validity as a read-only flag, with a settable message alongside it.
 */
namespace Common.Model.Interfaces
{
    public interface IValidity
    {
        bool IsValid { get; }

        string InvalidMessage { get; set; }
    }
}
