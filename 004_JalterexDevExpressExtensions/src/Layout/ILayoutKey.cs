/*
 * Identifies one stored layout through a single string value.
 */
namespace Jalterex.DevExpressExtensions.Layout
{
    public interface ILayoutKey
    {
        string Value { get; }
    }
}
