/*
 * Declares an internal class with no members in Common.Data.Extensions.
 */
using Common.Data.Schachtaufbau;

namespace Common.Data.Extensions
{
    internal class ConstructionExtension
    {

    }
}
