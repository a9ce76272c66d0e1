/*
 * Picks Min, Max or Default; Min is 0, so default(DefaultValueType) is Min.
 */
namespace Common.Model.Passrohr
{
    public enum DefaultValueType
    {
        Min = 0,
        Max = 1,
        Default = 2,
    }
}
