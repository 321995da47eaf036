namespace tavl.UserControls.Track
{
    /// <summary>
    /// Turns the WinForms colours kept in the configuration into the WPF colours the track coloring
    /// window shows.
    /// </summary>
    public static class ColorExtensions
    {
        public static System.Windows.Media.Color ToMediaColor(this System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
