/*
 * Negative group ids select group scopes, and 0 means none.
 */
namespace Telleza.Common
{
    public enum GroupIdInterpretation
    {
        AllGroupsAndNonGrouped = -4,
        NoGrouping = -3,
        NonGrouped = -2,
        AllGroups = -1,
        None = 0
    }
}
