/*
 * Edits SMS templates on top of DataExplorerBase. The list tab shows the template grid, and the
 * details tab binds a client drop-down and two text boxes to the ClientId, Text and Description
 * fields of the data source's binding source. The constructor fills the client drop-down, then
 * hands the grid to the base as its list view; the constructor taking a data source runs it first.
 * A record passes validation only when all three required validators pass, and their marks are
 * cleared once leaving edit mode is not cancelled.
 */
namespace tavl
{
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using DataExplorer;

    public partial class SmsTemplateExplorer : DataExplorerBase
    {
        public SmsTemplateExplorer()
        {
            this.InitializeComponent();

            this.BindClients();

            this.ListDataGridView = smsTemplateExplorerGrid1;
        }

        public SmsTemplateExplorer(IDataSource dataSource)
            : this()
        {
            this.DataSource = dataSource;
        }

        protected override void AddDetailsDataBindings()
        {
            base.AddDetailsDataBindings();

            // SelectedValue yields a ClientId only for the admin list, which sets ValueMember to
            // ClientId; the restricted list holds a bare name string with no ValueMember.
            this.clientComboBox.DataBindings.Add("SelectedValue", this.DataSource.BindingSource, "ClientId");
            this.txtTextBox.DataBindings.Add("Text", this.DataSource.BindingSource, "Text");
            this.descriptionTextBox.DataBindings.Add("Text", this.DataSource.BindingSource, "Description");
        }

        protected override bool ValidateControls()
        {
            // Because && short-circuits, later validators are not read once an earlier one fails.
            return this.clientRequired.IsValid && this.txtRequired.IsValid && this.descRequired.IsValid;
        }

        protected override void OnExitingEditMode(System.ComponentModel.CancelEventArgs e)
        {
            base.OnExitingEditMode(e);

            // Marks are cleared only when the base let edit mode end, so they stay visible while
            // the user must still correct input.
            if (!e.Cancel)
            {
                this.clientRequired.Clear();
                this.txtRequired.Clear();
                this.descRequired.Clear();
            }
        }

        private void BindClients()
        {
            // Admins may choose any client; other users get only their session's client.
            if (SessionData.ClientContext.User.IsAdmin())
            {
                this.BindFullClientList();
                return;
            }

            this.BindClientListWithRestrictions();
        }

        private void BindFullClientList()
        {
            this.clientComboBox.DataSource = Warnings.Utils.ClientDataTableWithFirstEmptyRow;
            this.clientComboBox.DisplayMember = "Name";
            this.clientComboBox.ValueMember = "ClientId";
        }

        private void BindClientListWithRestrictions()
        {
            // The single item is the session client's name, selected at index 0 and locked by
            // disabling the drop-down.
            this.clientComboBox.Items.Add(SessionData.ClientContext.ClientName);
            this.clientComboBox.SelectedIndex = 0;
            this.clientComboBox.Enabled = false;
        }
    }
}
