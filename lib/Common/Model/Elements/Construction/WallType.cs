/*
 * Names two wall variants; Normal is 0, so it is the enum's default value.
 */
namespace Common.Model.Elements.Construction
{
    public enum WallType
    {
        Normal = 0,
        Extended = 1,
    }
}
