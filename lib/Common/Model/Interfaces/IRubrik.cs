/*
 * Exposes a read-only Rubrik string on every implementing type.
 */
namespace Common.Model.Interfaces
{
    public interface IRubrik
    {
        string Rubrik { get; }
    }
}
