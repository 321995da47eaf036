namespace tavl
{
    /// <summary>
    /// Colour theme of the message grids (AppConfig.Theme); see <see cref="Themes"/>.
    /// </summary>
    public enum Theme
    {
        Default,
        Inverted
    }
}
