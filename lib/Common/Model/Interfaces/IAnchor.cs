/*
 * Lets a type supply an Anchor built from a given zTransform and count.
 */
using Common.Model.Elements.Anker;

namespace Common.Model.Interfaces
{
    public interface IAnchor
    {
        Anchor GetAnchor(double zTransform, int count);
    }
}
