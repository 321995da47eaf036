/*
 * Collects a firmware file path and a version string for upload. The browse button picks a file,
 * shows its path and, if no version has been entered, fills the version from FirmwareService. On
 * load, the edit-value changes of both editors become streams whose latest validity results are
 * combined to enable or disable the confirm button.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Reactive.Linq;

namespace tavl.Firmwares
{
	public partial class UploadFirmwareDialog : XtraForm
	{
		public UploadFirmwareDialog()
		{
			InitializeComponent();

			if (Utilities.InDesignMode)
			{
				return;
			}
		}

		public string FileName
		{
			get
			{
				return firmwareButtonEdit.Text;
			}
			set
			{
				firmwareButtonEdit.Text = value;
			}
		}

		public string Version
		{
			get
			{
				return versionTextEdit.Text;
			}
			set
			{
				versionTextEdit.Text = value;
			}
		}

		async void OnFirmwareButtonEditButtonClick(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				// Disables the whole form while the file dialog and version detection run; the
				// finally block re-enables it after a cancel, a completion or an exception.
				Enabled = false;

				using (var openFileDialog = new OpenFileDialog())
				{
					openFileDialog.Title = "Upload";
					openFileDialog.Filter = "Binary Firmware File (*.bin)|*.bin|All Files (*.*)|*.*";

					if (openFileDialog.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					var fileName = openFileDialog.FileName;
					firmwareButtonEdit.Text = fileName;

					// Detection runs only while the version editor has no value, so a version the
					// user has already typed is kept.
					if (versionTextEdit.EditValue == null)
					{
						await DetectFirmwareVersion(fileName);
					}
				}
			}
			finally
			{
				Enabled = true;
			}
		}

		async Task DetectFirmwareVersion(string fileName)
		{
			var firmwareVersion = await FirmwareService.Instance.GetFirmwareVersion(fileName);
			// A blank result leaves the version editor as it is.
			if (!string.IsNullOrWhiteSpace(firmwareVersion))
			{
				versionTextEdit.Text = firmwareVersion;
			}
		}

		static bool IsFileNameValid(string filename)
		{
			return !string.IsNullOrWhiteSpace(filename) && File.Exists(filename);
		}

		static bool IsVersionValid(string version)
		{
			return !string.IsNullOrWhiteSpace(version);
		}

		void UploadFirmwareDialog_Load(object sender, EventArgs e)
		{
			// Forces the form's handle to exist so SubscribeOn and ObserveOn can marshal calls
			// onto this control.
			CreateControl();

			IObservable<bool> filenameValid = Observable.FromEventPattern(firmwareButtonEdit, "EditValueChanged")
											  .Select(x => x.Sender as ButtonEdit)
											  .Select(x => x.Text)
											  .Throttle(TimeSpan.FromSeconds(0.1))
											  .DistinctUntilChanged()
											  .Select(x => IsFileNameValid(x));

			IObservable<bool> versionValid = from x in Observable.FromEventPattern(versionTextEdit, "EditValueChanged")
											 let y = x.Sender as TextEdit
											 select y.Text into x
											 select IsVersionValid(x);

			// CombineLatest emits only after both streams have produced a value, so the confirm
			// button keeps its designer state until both editors have changed at least once.
			var combinedValidity = Observable.CombineLatest(filenameValid, versionValid, (x, y) => x && y)
								   .SubscribeOn(this)
								   .ObserveOn(this);

			combinedValidity.Subscribe(x => confirmSimpleButton.Enabled = x);
		}
	}
}
