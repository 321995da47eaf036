namespace tavl.UserControls
{
    /// <summary>
    /// The pseudo-groups that head the group and local-group lists (MainForm adds them as rows
    /// -1 "All objects" and -2 "None").
    /// </summary>
    public enum SpecialGroups
    {
        AllObjects = -1,
        NoneLocalGroup = -2
    }
}
