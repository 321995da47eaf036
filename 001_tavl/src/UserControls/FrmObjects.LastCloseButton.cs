namespace tavl.UserControls
{
    public partial class FrmObjects
    {
        /// <summary>
        /// Set when the objects window was closed with the last close button; the graphs window
        /// then remembers to close with it (CloseGraphicsWindowOnLastCloseButtonClick).
        /// </summary>
        public bool isLastCLoseButtonClick;
    }
}
