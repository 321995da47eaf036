/*
 * A dialog for adding or editing a driver. Its public properties map driver fields onto the
 * designer's editors: IDs move between 64-bit integers and 16-digit hex text, and expiry dates
 * move between a DateTime and a check box plus a date editor. Callers set the properties before
 * showing the form and read them back after it returns DialogResult.OK. Save closes the form only
 * when the validation provider passes, which means the name is not blank. Each check box enables
 * or disables its own date editor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace tavl
{
	public partial class FrmEditDriver2 : DevExpress.XtraEditors.XtraForm
	{
		public FrmEditDriver2()
		{
			this.InitializeComponent();

			// Today at midnight plus one day minus one second gives 23:59:59 today. All three
			// expiration editors, which start disabled, use this as their default.
			DateTime nextDay = DateTime.Today.AddDays(1).AddSeconds(-1);
			this.tachoDriverIdExpirationDateEdit.DateTime = nextDay;
			this.iButtonExpirationDateEdit.DateTime = nextDay;
			this.rfidExpirationDateEdit.DateTime = nextDay;
		}

		public string DriverName
		{
			get { return this.nameTextEdit.EditValue as string; }
			set { this.nameTextEdit.EditValue = value; }
		}

		public string GsmNumber
		{
			get { return this.gsmNumberTextEdit.EditValue as string; }
			set { this.gsmNumberTextEdit.EditValue = value; }
		}

		public string Notes
		{
			get { return this.notesMemoEdit.EditValue as string; }
			set { this.notesMemoEdit.EditValue = value; }
		}

		public string DriverId
		{
			// A null editor value reads as an empty string, and whitespace is trimmed on both get
			// and set.
			get { return (this.tachoDriverIdTextEdit.EditValue as string ?? string.Empty).Trim(); }
			set { this.tachoDriverIdTextEdit.EditValue = (value ?? string.Empty).Trim(); }
		}

		public DateTime DriverIdExpirationDate
		{
			get { return FrmEditDriver2.GetExpirationDateTime(this.tachoDriverIdExpiresCheckEdit, this.tachoDriverIdExpirationDateEdit); }
			set { FrmEditDriver2.SetExpirationDateTime(this.tachoDriverIdExpiresCheckEdit, this.tachoDriverIdExpirationDateEdit, value); }
		}

		public Int64 IButton
		{
			get { return FrmEditDriver2.GetInt64Id(this.iButtonIdTextEdit); }
			set { FrmEditDriver2.SetInt64Id(this.iButtonIdTextEdit, value); }
		}

		public DateTime IButtonExpirationDate
		{
			get { return FrmEditDriver2.GetExpirationDateTime(this.iButtonExpiresCheckEdit, this.iButtonExpirationDateEdit); }
			set { FrmEditDriver2.SetExpirationDateTime(this.iButtonExpiresCheckEdit, this.iButtonExpirationDateEdit, value); }
		}

		public Int64 Rfid
		{
			get { return FrmEditDriver2.GetInt64Id(this.rfidIdTextEdit); }
			set { FrmEditDriver2.SetInt64Id(this.rfidIdTextEdit, value); }
		}

		public DateTime RfidExpirationDate
		{
			get { return FrmEditDriver2.GetExpirationDateTime(this.rfidExpiresCheckEdit, this.rfidExpirationDateEdit); }
			set { FrmEditDriver2.SetExpirationDateTime(this.rfidExpiresCheckEdit, this.rfidExpirationDateEdit, value); }
		}

		public void SetSubmitText(string value)
		{
			this.saveChangesButton.Text = value;
		}

		/// <summary>
		/// Parses the text as hex into a UInt64 and reinterprets its bits as Int64, so
		/// FFFFFFFFFFFFFFFF yields -1. Empty text, text that fails to parse, and zero all yield 0,
		/// which stands for no ID.
		/// </summary>
		private static Int64 GetInt64Id(DevExpress.XtraEditors.TextEdit textEdit)
		{
			string value = textEdit.Text ?? string.Empty;

			UInt64 id;
			if(!UInt64.TryParse(value, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out id) || id == 0)
			{
				return 0;
			}

			return unchecked((Int64)id);
		}

		/// <summary>
		/// 0 clears the editor. Any other value is written as 16 uppercase hex digits, so -1
		/// becomes FFFFFFFFFFFFFFFF and GetInt64Id reads it back unchanged.
		/// </summary>
		private static void SetInt64Id(DevExpress.XtraEditors.TextEdit textEdit, Int64 value)
		{
			if(value == 0)
			{
				textEdit.Text = null;
			}
			else
			{
				UInt64 id = unchecked((UInt64)value);

				textEdit.Text = id.ToString("X16");
			}
		}

		/// <summary>
		/// An unchecked box means no expiry and is reported as DateTime.MaxValue.
		/// </summary>
		private static DateTime GetExpirationDateTime(DevExpress.XtraEditors.CheckEdit checkEdit, DevExpress.XtraEditors.DateEdit dateTimeEdit)
		{
			if(!checkEdit.Checked)
			{
				return DateTime.MaxValue;
			}
			else
			{
				return dateTimeEdit.DateTime;
			}
		}

		private static void SetExpirationDateTime(DevExpress.XtraEditors.CheckEdit checkEdit, DevExpress.XtraEditors.DateEdit dateTimeEdit, DateTime value)
		{
			// A value on the MaxValue or MinValue day counts as no expiry. The box is unchecked
			// and the date editor keeps its previous value.
			if(value.Date == DateTime.MaxValue.Date || value.Date == DateTime.MinValue.Date)
			{
				checkEdit.Checked = false;
			}
			else
			{
				// Setting Checked raises CheckedChanged, which enables the matching date editor.
				checkEdit.Checked = true;
				dateTimeEdit.DateTime = value;
			}
		}

		private void OnSaveChangesButtonClick(object sender, System.EventArgs e)
		{
			// The provider is in manual mode, so this call is the only point where the name rule
			// is checked. On failure the dialog stays open.
			if(!this.mainValidationProvider.Validate())
			{
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void OnCancelButtonClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void OnTachoDriverIdExpiresCheckEditCheckedChanged(object sender, System.EventArgs e)
		{
			this.tachoDriverIdExpirationDateEdit.Enabled = this.tachoDriverIdExpiresCheckEdit.Checked;
		}

		private void OnIButtonExpiresCheckEditCheckedChanged(object sender, System.EventArgs e)
		{
			this.iButtonExpirationDateEdit.Enabled = this.iButtonExpiresCheckEdit.Checked;
		}

		private void OnRfidExpiresCheckEditCheckedChanged(object sender, System.EventArgs e)
		{
			this.rfidExpirationDateEdit.Enabled = this.rfidExpiresCheckEdit.Checked;
		}

		private void OnTextEditValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var textEdit = sender as DevExpress.XtraEditors.TextEdit;
			if(textEdit == null)
			{
				e.Cancel = true;
				return;
			}

			var value = (textEdit.Text ?? string.Empty).Trim();
			// After trimming, only empty text or exactly 16 characters is accepted. Any other
			// length, like a non-TextEdit sender, cancels validation and keeps focus in the
			// editor.
			e.Cancel = (value.Length != 0 && value.Length != 16);
		}
	}
}
