using System.Windows.Forms;

namespace tavl
{
	/// <summary>
	/// Window without borders that shows current action
	/// </summary>
	internal partial class FrmStatus : Form
	{
		#region Constructor

		/// <summary>
		/// Constructor without parameters
		/// </summary>
		public FrmStatus()
			: base()
		{
			InitializeComponent();

			// Overrides the designer's FixedToolWindow border, so the window always appears
			// borderless.
			FormBorderStyle = FormBorderStyle.None;
		}

		/// <summary>
		/// Constructor with text parameter
		/// </summary>
		/// <param name="text">Status text</param>
		public FrmStatus(string text)
			: this()
		{
			lbStatus.Text = text;
		}

		#endregion Constructor

		#region Message box

		/// <summary>
		/// Shows the message box
		/// </summary>
		public new void Show()
		{
			if (!Visible)
			{
				base.Show();
			}
		}

		/// <summary>
		/// Shows the message box
		/// </summary>
		/// <param name="owner">Any object that implements Win32 IWin32Window. It represents the owner window to which this dialog box will display</param>
		public new void Show(IWin32Window owner)
		{
			if (!Visible)
			{
				base.Show(owner);

				// Forces an immediate paint so the window shows even if the UI thread stays busy
				// right after.
				Refresh();
			}
		}

		/// <summary>
		/// Shows the message box with specified text
		/// </summary>
		/// <param name="owner">Any object that implements Win32 IWin32Window. It represents the owner window to which this dialog box will display</param>
		/// <param name="text">Message text</param>
		public void Show(IWin32Window owner, string text)
		{
			lbStatus.Text = text;
			Show(owner);

			// Show(owner) skips everything when the window is already visible, so the label is
			// repainted here to display the new text.
			lbStatus.Refresh();
		}

		#endregion Message box

		#region Events

		/// <summary>
		/// When window needed to close - cancels current action that showed the status window
		/// </summary>
		/// <param name="sender"> </param>
		/// <param name="e"> </param>
		private void lbClose_Click(object sender, System.EventArgs e)
		{
			// The action is cancelled before the window is hidden.
			MainForm.Instance.CancelAsyncOperation();

			if (Visible)
			{
				Hide();
			}
		}

		#endregion Events
	}
}
