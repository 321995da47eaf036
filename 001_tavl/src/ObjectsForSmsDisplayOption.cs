namespace tavl
{
    /// <summary>
    /// Items of the object filter in the send command window, in their list order.
    /// </summary>
    public enum ObjectsForSmsDisplayOption
    {
        AllObjects = 0,
        UseSelectedObjects = 1
    }
}
