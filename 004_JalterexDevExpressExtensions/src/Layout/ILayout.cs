namespace Jalterex.DevExpressExtensions.Layout
{
    /// <summary>
    /// A layout that can be saved by a layout store and read back by a layout reader.
    /// </summary>
    public interface ILayout
    {
    }
}
