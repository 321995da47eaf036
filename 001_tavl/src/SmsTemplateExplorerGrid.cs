/*
 * Lists SMS templates. After the inherited columns, which include a client column for admin
 * sessions, it adds Text and Description text columns bound by DataPropertyName to same-named
 * source fields. Each has a 150-pixel minimum width, and fill mode shares the remaining width
 * between columns. A component container is created at construction and disposed with the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;

using tavl.DataExplorer;
using tavl.Properties;
using tavl.Warnings;

namespace tavl
{
    public class SmsTemplateExplorerGrid : DataExplorerGridWithClientColumn
    {
        private IContainer components;

        public SmsTemplateExplorerGrid()
        {
            InitializeComponent();

            // Fill mode is set here as well as by the explorer's designer, so the grid fills its
            // width wherever it is placed.
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public override void CreateColumns()
        {
            // The base runs first, so any client column precedes Text and Description.
            base.CreateColumns();

            // Text
            var colText = new DataGridViewTextBoxColumn();
            colText.DataPropertyName = "Text";
            colText.HeaderText = Resources.SMSTemplateText;
            colText.MinimumWidth = 150;
            colText.Name = "Text";
            Columns.Add(colText);

            // Description
            var colDescription = new DataGridViewTextBoxColumn();
            colDescription.DataPropertyName = "Description";
            colDescription.HeaderText = Resources.SMSTemplateDescription;
            colDescription.MinimumWidth = 150;
            colDescription.Name = "Description";
            Columns.Add(colDescription);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
