/*
 * Data explorer grid that adds one 200-pixel text column bound to the Name property, with its
 * header taken from the localized Name resource. It also holds the usual designer component
 * container, which Dispose releases.
 */
using System.ComponentModel;
using System.Windows.Forms;
using tavl.DataExplorer;
using tavl.Properties;

namespace tavl
{
    public class TradePointItemGrid : DataExplorerGridBase
    {
		private DataGridViewTextBoxColumn nameColumn;
		private IContainer components;

		public override void CreateColumns()
		{
			// The base columns are created first, so Name is added after them.
			base.CreateColumns();

			ComponentResourceManager resources = new ComponentResourceManager(typeof (TradePointItemGrid));

			nameColumn = new DataGridViewTextBoxColumn();

			nameColumn.DataPropertyName = "Name";
			nameColumn.HeaderText = Resources.Name;
			nameColumn.Width = 200;
			nameColumn.Name = "Name";

			Columns.Add(nameColumn);
		}

		public TradePointItemGrid()
		{
			InitializeComponent();
		}

		public TradePointItemGrid(IContainer container)
		{
			// Registering with the container lets the container dispose this grid along with
			// itself.
			container.Add(this);

			InitializeComponent();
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
			this.components = new System.ComponentModel.Container();
		}
	}
}
