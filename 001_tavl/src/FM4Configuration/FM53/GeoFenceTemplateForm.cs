using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl.FM4Configuration.FM53
{
	/// <summary>
	/// Picks a stored geofence template (by its configuration id) to load, or names a new one to
	/// save; the list shows the templates of the given view by name.
	/// </summary>
	public class GeoFenceTemplateForm : XtraForm
	{
		private readonly ListBox _templatesListBox = new ListBox { Dock = DockStyle.Fill };
		private readonly TextBox _nameTextBox = new TextBox { Dock = DockStyle.Bottom };
		private readonly Button _okButton = new Button { Text = Properties.Resources.Ok, DialogResult = DialogResult.OK };
		private readonly bool _save;

		public GeoFenceTemplateForm(DataView templates, bool save)
		{
			_save = save;
			Text = Properties.Resources.Template;
			StartPosition = FormStartPosition.CenterParent;
			var cancelButton = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(_okButton);
			Controls.Add(_templatesListBox);
			// Only a new template gets a name typed in.
			_nameTextBox.Visible = save;
			Controls.Add(_nameTextBox);
			Controls.Add(buttons);
			AcceptButton = _okButton;
			CancelButton = cancelButton;

			_templatesListBox.DisplayMember = "Name";
			_templatesListBox.ValueMember = "ConfigurationId";
			_templatesListBox.DataSource = templates;
			_templatesListBox.SelectedIndexChanged += (sender, e) => OnSelectionChanged();
			_nameTextBox.TextChanged += (sender, e) => UpdateOkButton();
			OnSelectionChanged();
		}

		public int SelectedConfigurationId
		{
			get { return Convert.ToInt32(_templatesListBox.SelectedValue); }
		}

		public string ConfigurationName
		{
			get { return _nameTextBox.Text.Trim(); }
		}

		private void OnSelectionChanged()
		{
			// Picking a stored template while saving offers its name for the new one.
			if (_save && _templatesListBox.SelectedItem != null)
				_nameTextBox.Text = _templatesListBox.GetItemText(_templatesListBox.SelectedItem);
			UpdateOkButton();
		}

		private void UpdateOkButton()
		{
			_okButton.Enabled = _save ? ConfigurationName.Length > 0 : _templatesListBox.SelectedItem != null;
		}
	}
}
