/*
 * Contract that maps a given Schachtfutter string to another string.
 */
namespace Common.Data.PRIMA
{
    public interface IPrimaRegion
    {
        string GetSchachtfutter(string schachtfutter);
    }
}
