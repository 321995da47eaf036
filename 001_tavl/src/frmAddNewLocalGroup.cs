/*
 * Dialog that asks for a new local group name and returns OK with the name in GroupName, or
 * Cancel. Before OK is clicked, the caller must set LocalGrouping, because the name is checked
 * against the Name column of its LOCALGROUP table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl
{
  public partial class FrmAddNewLocalGroup : XtraForm
  {
    private DataSet _localGrouping;

    public string GroupName
    {
      get { return groupNameTextBox.Text; }
    }

    public DataSet LocalGrouping
    {
      set { _localGrouping = value; }
    }

    public FrmAddNewLocalGroup()
    {
      InitializeComponent();

      groupNameTextBox.MaxLength = 20;

      groupNameTextBox.Select();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      // remove spaces
      groupNameTextBox.Text = groupNameTextBox.Text.Replace(" ", "");

      // else continue
      if (groupNameTextBox.Text == string.Empty)
      {
        // A name that is empty or only spaces closes the dialog as Cancel, not as an error.
        DialogResult = DialogResult.Cancel;
        Close();
        return;
      }	
		
      errorLabel.Visible = false;

      // Single quotes are doubled so the name stays one literal in the filter; for example a'b
      // becomes Name='a''b'.
      DataRow[] dataRow = _localGrouping.Tables["LOCALGROUP"].Select(string.Format("Name='{0}'", groupNameTextBox.Text.Replace("'", "''")));

      // A duplicate name keeps the dialog open, shows the error label and refocuses the box.
      if (dataRow.Length > 0)
      {
        errorLabel.Visible = true;
        groupNameTextBox.Select();
        return;
      }
    CloseForm();
    }

    private void CloseForm()
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Enter in the name box acts as clicking OK.
    /// </summary>
    private void groupNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
        okButton.PerformClick();
    }
  }
}
