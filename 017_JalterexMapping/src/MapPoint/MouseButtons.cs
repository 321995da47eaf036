using System.Windows.Forms;

namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// MapPoint mouse button values.
    /// </summary>
    public static class MouseButtons
    {
        /// <summary>
        /// Left button.
        /// </summary>
        public const int Left = 1;

        /// <summary>
        /// Right button .
        /// </summary>
        public const int Right = 2;

        /// <summary>
        /// Middle button .
        /// </summary>
        public const int Middle = 4;

        /// <summary>
        /// XButton1 button .
        /// </summary>
        public const int XButton1 = 8;

        /// <summary>
        /// XButton2 button .
        /// </summary>
        public const int XButton2 = 16;
    }
}
