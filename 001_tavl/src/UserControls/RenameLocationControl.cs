/*
 * Lets the user edit a multi-line title in a memo editor and passes rename-button presses on to
 * subscribers of RenameButtonClick. The designer wires the button click and each visibility change
 * to the handlers here.
 */
using System;
using System.Windows.Forms;

namespace tavl.UserControls
{
    public partial class RenameLocationControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region ---- [ PUBLIC EVENTS ] ------------------------------------------------------------------------

        public event EventHandler RenameButtonClick;

        #endregion ------- [ END OF PUBLIC EVENTS ] ------------------------------------------------------------

        #region ---- [ CONSTRUCTORS ] -------------------------------------------------------------------------

        public RenameLocationControl()
        {
            InitializeComponent();
        }

        #endregion ------- [ END OF CONSTRUCTORS ] -------------------------------------------------------------

        #region ---- [ PUBLIC PROPERTIES ] --------------------------------------------------------------------

        public string Title
        {
            // Joins the editor's lines with a bare newline, the same separator the setter splits
            // on, so lines "North" and "Gate" read back as "North\nGate".
            get { return string.Join("\n", titleMemoEdit.Lines); }
            // A null value clears the editor to zero lines instead of failing in Split.
            set { titleMemoEdit.Lines = value != null ? value.Split('\n') : new string[] {}; }
        }

        #endregion ------- [ END OF PUBLIC PROPERTIES ] -------------------------------------------------------

        #region ---- [ PUBLIC METHODS ] -----------------------------------------------------------------------

        public void FocusTitle()
        {
            // Selecting before focusing lets typing replace the whole current title.
            titleMemoEdit.SelectAll();
            titleMemoEdit.Focus();
        }

        #endregion ------- [ END OF PUBLIC METHODS ] -----------------------------------------------------------

        #region ---- [ EVENT HANDLERS ] -----------------------------------------------------------------------

        private void OnRenameButtonClick(object sender, EventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate if a
            // subscriber detaches in between.
            var handler = RenameButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            // Runs whenever visibility changes, whether the control is shown or hidden.
            FocusTitle();
        }
        #endregion ------- [ END OF EVENT HANDLERS ] ----------------------------------------------------------
    }
}
