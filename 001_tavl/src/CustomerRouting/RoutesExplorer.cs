/*
 * Lets the user edit routes, where each route is an ordered list of points: either customers or
 * custom points of interest, chosen by POIType. The constructor loads every point available to the
 * current client into points, which backs the pick list. selectedPoints holds the route being
 * edited: it is filled from the service when the details tab opens, changed by the add, remove,
 * move and optimize buttons, and written back as a full rewrite once the base save has finished.
 * The map buttons pass coordinates and a colour to the routes data source, which also clears drawn
 * routes when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using tavl.DataExplorer;
using System.Drawing;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using Jalterex.Gps;

namespace tavl.CustomerRouting
{
    public class RoutesExplorer : DataExplorerBase
	{
		/// <summary>
		/// Selects which service calls load points and route points and rewrite them; any value
		/// other than Custom or Client makes those helpers throw NotSupportedException.
		/// </summary>
		private readonly POIType _type;
		protected ToolStripButton showOnMapToolStripButton;
		protected ToolStripButton deleteFromMapToolStripButton;
		/// <summary>
		/// Every point that can be placed on a route, loaded once in the constructor and used to
		/// look up Name, X and Y by PointId.
		/// </summary>
		private DataTable points;
		/// <summary>
		/// The ordered points of the route in the details tab; row position becomes OrderIndex when
		/// saved.
		/// </summary>
		private DataTable selectedPoints;

		/// <summary>
		/// Owns the validators, so the validation code finds them by scanning
		/// components.Components.
		/// </summary>
		private IContainer components;
		private RoutesExplorerGrid routesExplorerGrid;
		private GroupBox groupBox1;
		private TableLayoutPanel tableLayoutPanel1;
		private Label depotLabel;
		private Label cityLabel;
		private Label customerNoLabel;
		private TextBox nameTextBox;
		private TextBox commentTextBox;
		private ColorComboBox colorComboBox;
		private TextBox colorTextBox;
		private GroupBox groupBox2;
		private Button removeCustomerButton;
		private Button addCustomerButton;
		private Button button1;
		private Button showOnMapCustomerButton;
		private Button moveDownCustomerButton;
		private Button moveUpCustomerButton;
		private DataGridView trackDataGridView;
		private SplitContainer splitContainer1;
		private DataGridView pointsDataGridView;
		private BindingSource trackMessagePacketBindingSource;
		private DataGridViewTextBoxColumn NameCollumn;
		private DataGridViewTextBoxColumn PointIdColumn;
		private DataGridViewTextBoxColumn ClientIdColumn;
		private DataGridViewTextBoxColumn DepotColumn;
		private DataGridViewTextBoxColumn CommentColumn;
		private DataGridViewTextBoxColumn CityColumn;
		private DataGridViewTextBoxColumn CustomerNoColumn;
		private DataGridViewTextBoxColumn ContactPersonColumn;
		private DataGridViewTextBoxColumn ContactNumberColumn;
		private DataGridViewTextBoxColumn StatusIdColumn;
		private DataGridViewTextBoxColumn SegmentIdColumn;
		private DataGridViewTextBoxColumn XColumn;
		private DataGridViewTextBoxColumn YColumn;
		private DataGridViewTextBoxColumn IsResultColumn;
		private DataGridViewTextBoxColumn XResultColumn;
		private DataGridViewTextBoxColumn YResultColumn;
		private DataGridViewTextBoxColumn NameResultColumn;
		private RequiredFieldValidator nameRequiredFieldValidator;

		public RoutesExplorer(POIType type)
		{
		    InitializeComponent();
			_type = type;
			// Hands the routes grid to the base explorer as its list view.
			ListDataGridView = routesExplorerGrid;
			
			 points = GetPoints();
			pointsDataGridView.DataSource = points;
			
			
			// Built by hand with only the four columns the route grid and map code read, so it
			// does not depend on the shape of the points table.
			selectedPoints = new DataTable("SelectedPoints");
			selectedPoints.Columns.Add("PointId", typeof(int));
			selectedPoints.Columns.Add("Name", typeof(string));
			selectedPoints.Columns.Add("X", typeof(double));
			selectedPoints.Columns.Add("Y", typeof(double));
			trackDataGridView.DataSource = selectedPoints;
			
			showOnMapToolStripButton = new ToolStripButton(Resources.ShowOnMapToolStripButtonText, Resources.Map);
			showOnMapToolStripButton.ToolTipText = Resources.ShowOnMapToolStripButtonText;
			showOnMapToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			showOnMapToolStripButton.Click += showOnMapToolStripButton_Click;
			bindingNavigator.Items.Add(showOnMapToolStripButton);

			deleteFromMapToolStripButton = new ToolStripButton(
				Resources.DeleteDestinationRoutesFromMap, Resources.ClearMap);
			deleteFromMapToolStripButton.ToolTipText = Resources.DeleteZonesFromMap;
			deleteFromMapToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			deleteFromMapToolStripButton.Click += deleteFromMapToolStripButton_Click;
			bindingNavigator.Items.Add(deleteFromMapToolStripButton);
			
			// For custom points only the Name column stays visible and fills the width; every
			// other bound column is hidden.
			if (type == POIType.Custom)
			{
				foreach (DataGridViewColumn dataGridViewColumn in pointsDataGridView.Columns)
				{
					string upper = dataGridViewColumn.DataPropertyName.ToUpperInvariant();
					switch (upper)
					{
						case "NAME":
							dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
							break;                        
						default:
							dataGridViewColumn.Visible = false;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Chains to the type-only constructor first, so the controls and tables exist before
		/// DataSource is assigned.
		/// </summary>
		public RoutesExplorer(POIType type, IDataSource dataSource): this(type)
		{
			DataSource = dataSource;
		}
		
		public RoutesExplorer(CustomerRoutesDataSource dataSource) : this(POIType.Client, dataSource)
		{
		}

		public RoutesExplorer(POIRoutesDataSource dataSource) : this(POIType.Custom, dataSource)
		{
		}
		
		/// <summary>
		/// Yields null when DataSource is not a BaseRoutesDataSource; the map, clear and optimize
		/// handlers dereference it directly.
		/// </summary>
		private BaseRoutesDataSource RouteDataSource
		{
			get { return DataSource as BaseRoutesDataSource; }
		}

		protected override void AddDetailsDataBindings()
		{
			base.AddDetailsDataBindings();
			// Name, Comment and Color follow the current record; the Color binding feeds
			// colorTextBox_TextChanged, which updates the combo box.
			nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name"); 
			commentTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Comment");
			colorTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Color");
		}

		protected override void BeforeSave(CancelEventArgs e)
		{
			// Packs the chosen colour as "R;G;B", for example (255, 0, 128) becomes "255;0;128",
			// the format colorTextBox_TextChanged and the map button parse back.
			colorTextBox.Text = colorComboBox.SelectedColor.R.ToString() + ";" +
			                    colorComboBox.SelectedColor.G.ToString() + ";" +
			                    colorComboBox.SelectedColor.B.ToString();

			// An empty comment is replaced by one space, so the bound Comment value is never empty
			// when saved.
			if (string.IsNullOrEmpty(commentTextBox.Text))
			{
				commentTextBox.Text = " ";
			}
			base.BeforeSave(e);
		}
		
		protected override void OnAddNew(DataOperationEventArgs e)
		{
			base.OnAddNew(e);				
		}

		protected override void OnSelectedTabPageChanged()
		{
			base.OnSelectedTabPageChanged();
			// Runs only when the second tab page is shown. The list is cleared on every visit so
			// points from a previously viewed route do not carry over.
			if (tabControl.SelectedTabPage == tabControl.TabPages[1])
			{
				selectedPoints.Clear();
				// With no routes at all, a new record is started so the details tab has something
				// to edit.
				if (ListDataGridView.Rows.Count == 0)
				{
					AddNew();
				}
				// A freshly added route has no stored points to load.
				if (!NewAdded)
				{
					GetRoutePoints();
				}
			}
		}

		protected override void OnExitingEditMode(CancelEventArgs e)
		{
			base.OnExitingEditMode(e);

			if (!e.Cancel)
			{
				// On a successful exit from edit mode, leftover validator state is cleared so it
				// does not appear on the next record.
				foreach (Component component in components.Components)
				{
					BaseValidator validator = component as BaseValidator;

					if (validator != null)
						validator.Clear();
				}
			}
		}

		protected override bool ValidateControls()
		{
			bool vaild = true;

			// The non-short-circuit &= reads IsValid on every validator; the result is true only
			// if every validator and the base check pass.
			foreach (Component component in components.Components)
			{
				BaseValidator validator = component as BaseValidator;

				if (validator != null)
					vaild &= validator.IsValid;
			}
			if (base.ValidateControls())
			{
				return vaild;
			}
			return false;
		}

		private DataTable GetPoints()
		{
			if (_type == POIType.Custom)
			{
				// The second argument is true when ClientId is negative.
				return SessionData.Service.GetPointsOfInterest(TrackData.ClientId, TrackData.ClientId < 0).Tables[0];
			}
			if (_type == POIType.Client)
			{
				return SessionData.Service.GetCustomers(TrackData.ClientId).Tables[0];
			}

			throw new NotSupportedException(string.Format(Resources.PointTypeIsNotSupported, _type));
		}

		private DataTable GetRoutePointsByRoute(int routeId)
	    {
            if (_type == POIType.Client)
			{
			    return SessionData.Service.GetCustomerRoutePointsByRoute(routeId).Tables[0];
		    }
	        if (_type == POIType.Custom)
	        {
	            return SessionData.Service.GetPointOfInterestRoutePointsByRoute(routeId).Tables[0];
	        }

	        throw new NotSupportedException(string.Format(Resources.PointTypeIsNotSupported, _type));
	    }
        
        private void RewriteRoutePoints(int routeId, DataSet routePoints)
        {
            if (_type == POIType.Custom)
			{
                SessionData.Service.RewritePointOfInterestRoutePoints(routeId, routePoints);
			    return;
            }
		    if (_type == POIType.Client)
		    {
		        SessionData.Service.RewriteCustomerRoutePoints(routeId, routePoints);
		        return;
		    }

		    throw new NotSupportedException(string.Format(Resources.PointTypeIsNotSupported, _type));
        }

        private void GetRoutePoints()
		{
			// Assumes the current record has a PointRouteId that converts to an int.
			int id = Convert.ToInt32(CurrentItem["PointRouteId"]);

            DataTable routePoints = GetRoutePointsByRoute(id);
			

			// Keeps the order of the stored route points. A route point whose PointId is missing
			// from points is skipped, and a PointId that appears twice in points is added twice.
			foreach (DataRow tableRow in routePoints.Rows)
			{
				foreach (DataRow row in points.Rows)
				{
				    if (Convert.ToInt32(row["PointId"]) == Convert.ToInt32(tableRow["PointId"]))
				    {
				        selectedPoints.Rows.Add(new[]
				                                    {
				                                        Convert.ToInt32(tableRow["PointId"]), row["Name"], row["X"],
				                                        row["Y"]
				                                    });
				    }
				}
			}
		}

		private void SavePoints()
		{
			// Runs from AfterSave, so the route id is read after the base save has completed.
			int id = Convert.ToInt32(CurrentItem["PointRouteId"]);
			
			DataSet ds = new DataSet();
			ds.Tables.Add("CustomRoutePoint");
			ds.Tables["CustomRoutePoint"].Columns.Add("PointRoutePointId", typeof (int));
			ds.Tables["CustomRoutePoint"].Columns.Add("PointRouteId", typeof(int));
			ds.Tables["CustomRoutePoint"].Columns.Add("PointId", typeof(int));
			ds.Tables["CustomRoutePoint"].Columns.Add("OrderIndex", typeof(int));
			
			// OrderIndex is the row position: three rows give 0, 1, 2. PointRoutePointId is sent
			// as DBNull for every row.
			for (int i = 0; i < selectedPoints.Rows.Count; i++)
			{
				ds.Tables["CustomRoutePoint"].Rows.Add(new object[] {DBNull.Value, id, Convert.ToInt32(selectedPoints.Rows[i]["PointId"]), i});
			}
            
            // The whole set is handed to the service together with the route id, so removed points
            // are not sent at all.
            RewriteRoutePoints(id, ds);
		}

		protected override void AfterSave()
		{
			base.AfterSave();
			// Route points are saved only after base.AfterSave has returned.
			SavePoints();
		}

		private string FindCustomerName(int id)
		{
			foreach (DataRow row in points.Rows)
			{
				if (Convert.ToInt32(row["PointId"]) == id)
				{
					return row["Name"].ToString();
				}
			}
			return "";
		}


		private void colorTextBox_TextChanged(object sender, EventArgs e)
		{
			// Expects exactly the "R;G;B" form; text that is empty or has fewer than three parts
			// makes the indexing or conversion throw.
			string[] parts = colorTextBox.Text.Split(';');
			colorComboBox.SelectedColor = Color.FromArgb(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]),
			                                             Convert.ToInt32(parts[2]));
		}

		private void addCustomerButton_Click(object sender, EventArgs e)
		{
			DataGridViewSelectedRowCollection rows = pointsDataGridView.SelectedRows;
			// Uses only the first selected row; the pick list allows one selection at a time.
			if (rows.Count > 0)
			{
				int id = Convert.ToInt32(rows[0].Cells[PointIdColumn.Index].Value);
				bool exists = false;
				// A PointId can appear only once on a route, so a duplicate triggers a warning
				// instead of being added.
				foreach (DataRow row in selectedPoints.Rows)
				{
					if (Convert.ToInt32(row["PointId"]) == id)
					{
						exists = true;
					}
				}
				if (exists)
				{
					string warning = Resources.PointAlreadyInListWarning;
					MessageBox.Show(warning);
				}
				else
				{
					// The cells are read by their columns (InitializeComponent puts the name first).
					selectedPoints.Rows.Add(new[] {id, rows[0].Cells[NameCollumn.Index].Value, rows[0].Cells[XColumn.Index].Value, rows[0].Cells[YColumn.Index].Value});
				}
			}
			else
			{
				// Clicking with no row selected shows a warning and changes nothing.
				MessageBox.Show(Resources.PointNotSelectedWarning);
			}
		}

		private void removeCustomerButton_Click(object sender, EventArgs e)
		{
			DataGridViewSelectedRowCollection rows = trackDataGridView.SelectedRows;
			if (rows.Count > 0)
			{
				// Cell 0 of the route grid is bound to PointId, which is how the grid row is
				// matched to its table row.
				int id = Convert.ToInt32(rows[0].Cells[0].Value);
				foreach (DataRow row in selectedPoints.Rows)
				{
					if (Convert.ToInt32(row["PointId"]) == id)
					{
						selectedPoints.Rows.Remove(row);
						// Leaving the loop at once avoids changing the collection while foreach is
						// still enumerating it.
						break;
					}
				}
			}
		}

		private void moveUpCustomerButton_Click(object sender, EventArgs e)
		{
			DataGridViewSelectedRowCollection rows = trackDataGridView.SelectedRows;
			// Acts only when exactly one row is selected.
			if (rows.Count == 1)
			{
				int i = rows[0].Index;
				int id = Convert.ToInt32(rows[0].Cells[0].Value);
				
				int index = -1;
				// Looks up the table row by PointId; the last match wins, though add prevents
				// duplicates.
				for (int k = 0; k < selectedPoints.Rows.Count; k++)
				{
					if (Convert.ToInt32(selectedPoints.Rows[k]["PointId"]) == id)
					{
						index = k;
					}
				}
				// Index 0 is already at the top. For example, with A, B, C and B selected (index
				// 1), a copy of B is inserted at 0, giving B, A, C.
				if (index > 0)
				{
					DataRow selectedRow = selectedPoints.Rows[index];
					DataRow newRow = selectedPoints.NewRow();
					newRow["PointId"] = selectedRow["PointId"];
					newRow["Name"] = selectedRow["Name"];
					newRow["X"] = selectedRow["X"];
					newRow["Y"] = selectedRow["Y"];

					// The old row is removed and a copy holding the same four values is inserted
					// one place higher.
					selectedPoints.Rows.Remove(selectedRow);
					selectedPoints.Rows.InsertAt(newRow, index-1);
					selectedPoints.AcceptChanges();
					
					foreach (DataGridViewRow row in trackDataGridView.Rows)
					{
						row.Selected = false;
					}
					// The selection follows the moved row to the grid position one above.
					trackDataGridView.Rows[i-1].Selected = true;
				}
			}
		}

		private void moveDownCustomerButton_Click(object sender, EventArgs e)
		{
			DataGridViewSelectedRowCollection rows = trackDataGridView.SelectedRows;
			if (rows.Count == 1)
			{
				int i = rows[0].Index;
				int id = Convert.ToInt32(rows[0].Cells[0].Value);
				
				int index = -1;
				for (int k = 0; k < selectedPoints.Rows.Count; k++)
				{
					if (Convert.ToInt32(selectedPoints.Rows[k]["PointId"]) == id)
					{
						index = k;
					}
				}
				// The last row cannot move down. With A, B, C and B selected, a copy of B is
				// inserted at 2, giving A, C, B.
				if (index >= 0 && (index < selectedPoints.Rows.Count - 1))
				{
					DataRow selectedRow = selectedPoints.Rows[index];
					DataRow newRow = selectedPoints.NewRow();
					newRow["PointId"] = selectedRow["PointId"];
					newRow["Name"] = selectedRow["Name"];
					newRow["X"] = selectedRow["X"];
					newRow["Y"] = selectedRow["Y"];
					selectedPoints.Rows.Remove(selectedRow);
					selectedPoints.Rows.InsertAt(newRow, index + 1);

					foreach (DataGridViewRow row in trackDataGridView.Rows)
					{
						row.Selected = false;
					}
					// Moves the grid selection down one row to follow the point.
					trackDataGridView.Rows[i+1].Selected = true;
				}
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
		    // Y is passed as the first GpsLocation argument and X as the second, the same order
		    // the map code uses.
		    List<IGpsLocation> locations = new List<IGpsLocation>();
			foreach (DataRow row in selectedPoints.Rows)
			{
                locations.Add(new GpsLocation(Convert.ToDouble(row["Y"]), Convert.ToDouble(row["X"])));
			}
		    // The result is read as indexes into selectedPoints in their new order; it is applied
		    // only when it has more than two entries.
		    int[] sortedIndexs = RouteDataSource.OptimaziRouteWaypoint(locations.ToArray());
		    if (sortedIndexs != null && sortedIndexs.Length > 2)
		    {
		        // The new order is built in a clone first, so selectedPoints stays unchanged if
		        // the row count does not match. For example, [2, 0, 1] over A, B, C gives C, A, B.
		        DataTable newSelectedPoints = selectedPoints.Clone();
		        foreach (int index in sortedIndexs)
		        {
		            newSelectedPoints.Rows.Add(selectedPoints.Rows[index].ItemArray);
		        }
		        if (selectedPoints.Rows.Count == newSelectedPoints.Rows.Count)
		        {
		            selectedPoints.Rows.Clear();
		            foreach (DataRow newSelectedPoint in newSelectedPoints.Rows)
		            {
		                selectedPoints.Rows.Add(newSelectedPoint.ItemArray);
		            }
		            selectedPoints.AcceptChanges();
		        }
		    }
		}

        private void showOnMapToolStripButton_Click(object sender, EventArgs e)
		{
			// On the details tab the edited, unsaved list is drawn with the combo box colour.
			// Otherwise the stored points of the selected route are drawn with its saved colour.
			if (tabControl.SelectedTabPage == tabControl.TabPages[1])
			{
				showOnMapCustomerButton_Click(sender, e);
			}
			else
			{
			    List<IGpsLocation> locations = new List<IGpsLocation>();
				int id = Convert.ToInt32(CurrentItem["PointRouteId"]);
                DataTable routePoints = GetRoutePointsByRoute(id);
                
			    List<DataRow> list = new List<DataRow>();
                
				// Pairs each stored route point with its row in points, keeping route order, so
				// list and locations line up index by index.
				foreach (DataRow tableRow in routePoints.Rows)
				{
					foreach (DataRow row in points.Rows)
					{
					    if (Convert.ToInt32(row["PointId"]) == Convert.ToInt32(tableRow["PointId"]))
					    {
					        list.Add(row);

					        locations.Add(new GpsLocation(Convert.ToDouble(row["Y"]), Convert.ToDouble(row["X"])));
					    }
					}
				}

                // Parses the record's Color column in the same "R;G;B" form BeforeSave writes.
                string[] colorParts = CurrentItem["Color"].ToString().Split(';');
                Color color = Color.FromArgb(Convert.ToInt32(colorParts[0]), Convert.ToInt32(colorParts[1]), Convert.ToInt32(colorParts[2]));

                RouteDataSource.ShowOnMap(locations, color, list);
			}
		}

		private void deleteFromMapToolStripButton_Click(object sender, EventArgs e)
		{
		    RouteDataSource.ClearRoutes();
		}

		private void showOnMapCustomerButton_Click(object sender, EventArgs e)
		{
            List<DataRow> list = new List<DataRow>();
            List<IGpsLocation> locations = new List<IGpsLocation>();
		    
		    // The DataRows are passed alongside the coordinates in the same order.
		    foreach (DataRow row in selectedPoints.Rows)
		    {
		        list.Add(row);
		        
		        locations.Add(new GpsLocation(Convert.ToDouble(row["Y"]), Convert.ToDouble(row["X"])));
		    }
            
		    RouteDataSource.ShowOnMap(locations, colorComboBox.SelectedColor, list);
		}

		private void MyRoutesExplorer_FormClosing(object sender, FormClosingEventArgs e)
		{
		    // Drawn routes are removed from the map when the form closes.
		    RouteDataSource.ClearRoutes();
		}

		private void colorComboBox_ColorChanged(object sender, ColorChangeArgs e)
		{
			// Any change to the colour, name or comment marks the record as changed.
			Dirty = true;
		}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		private void commentTextBox_TextChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and binds grid columns by name. The route grid's first column is
		/// PointId, which the remove and move handlers read as Cells[0]. The name validator is
		/// registered in components, where the validation code finds it. FormClosing is wired here
		/// to clear the map routes.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RoutesExplorer));
			splitContainer1 = new SplitContainer();
			groupBox1 = new GroupBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			depotLabel = new Label();
			cityLabel = new Label();
			customerNoLabel = new Label();
			nameTextBox = new TextBox();
			commentTextBox = new TextBox();
			colorComboBox = new ColorComboBox();
			colorTextBox = new TextBox();
			nameRequiredFieldValidator = new RequiredFieldValidator(components);
			groupBox2 = new GroupBox();
			pointsDataGridView = new DataGridView();
			NameCollumn = new DataGridViewTextBoxColumn();
			PointIdColumn = new DataGridViewTextBoxColumn();
			ClientIdColumn = new DataGridViewTextBoxColumn();
			DepotColumn = new DataGridViewTextBoxColumn();
			CommentColumn = new DataGridViewTextBoxColumn();
			CityColumn = new DataGridViewTextBoxColumn();
			CustomerNoColumn = new DataGridViewTextBoxColumn();
			ContactPersonColumn = new DataGridViewTextBoxColumn();
			ContactNumberColumn = new DataGridViewTextBoxColumn();
			StatusIdColumn = new DataGridViewTextBoxColumn();
			SegmentIdColumn = new DataGridViewTextBoxColumn();
			XColumn = new DataGridViewTextBoxColumn();
			YColumn = new DataGridViewTextBoxColumn();
			trackDataGridView = new DataGridView();
			IsResultColumn = new DataGridViewTextBoxColumn();
			XResultColumn = new DataGridViewTextBoxColumn();
			YResultColumn = new DataGridViewTextBoxColumn();
			NameResultColumn = new DataGridViewTextBoxColumn();
			button1 = new Button();
			showOnMapCustomerButton = new Button();
			moveDownCustomerButton = new Button();
			moveUpCustomerButton = new Button();
			removeCustomerButton = new Button();
			addCustomerButton = new Button();
			routesExplorerGrid = new RoutesExplorerGrid(components);
			trackMessagePacketBindingSource = new BindingSource(components);
			tabControl.SuspendLayout();
			listTabPage.SuspendLayout();
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			detailsTabPage.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			groupBox1.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			groupBox2.SuspendLayout();
			((ISupportInitialize)pointsDataGridView).BeginInit();
			((ISupportInitialize)trackDataGridView).BeginInit();
			((ISupportInitialize)routesExplorerGrid).BeginInit();
			((ISupportInitialize)trackMessagePacketBindingSource).BeginInit();
			SuspendLayout();
			// tabControl
			resources.ApplyResources(tabControl, "tabControl");
			// listTabPage
			listTabPage.Controls.Add(routesExplorerGrid);
			resources.ApplyResources(listTabPage, "listTabPage");
			// toolStripContainer
			resources.ApplyResources(toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
			resources.ApplyResources(toolStripContainer, "toolStripContainer");
			// detailsTabPage
			detailsTabPage.Controls.Add(splitContainer1);
			resources.ApplyResources(detailsTabPage, "detailsTabPage");
			// splitContainer1
			resources.ApplyResources(splitContainer1, "splitContainer1");
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(groupBox1);
			splitContainer1.Panel2.Controls.Add(groupBox2);
			// groupBox1
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(tableLayoutPanel1);
			groupBox1.Controls.Add(colorTextBox);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// tableLayoutPanel1
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(depotLabel, 0, 0);
			tableLayoutPanel1.Controls.Add(cityLabel, 0, 1);
			tableLayoutPanel1.Controls.Add(customerNoLabel, 0, 2);
			tableLayoutPanel1.Controls.Add(nameTextBox, 1, 0);
			tableLayoutPanel1.Controls.Add(commentTextBox, 1, 1);
			tableLayoutPanel1.Controls.Add(colorComboBox, 1, 2);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// depotLabel
			resources.ApplyResources(depotLabel, "depotLabel");
			depotLabel.Name = "depotLabel";
			// cityLabel
			resources.ApplyResources(cityLabel, "cityLabel");
			cityLabel.Name = "cityLabel";
			// customerNoLabel
			resources.ApplyResources(customerNoLabel, "customerNoLabel");
			customerNoLabel.Name = "customerNoLabel";
			// nameTextBox
			resources.ApplyResources(nameTextBox, "nameTextBox");
			nameTextBox.Name = "nameTextBox";
			nameTextBox.TextChanged += nameTextBox_TextChanged;
			// commentTextBox
			resources.ApplyResources(commentTextBox, "commentTextBox");
			commentTextBox.Name = "commentTextBox";
			commentTextBox.TextChanged += commentTextBox_TextChanged;
			// colorComboBox
			resources.ApplyResources(colorComboBox, "colorComboBox");
			colorComboBox.Extended = false;
			colorComboBox.Name = "colorComboBox";
			colorComboBox.SelectedColor = Color.Black;
			colorComboBox.ColorChanged += new ColorChangedHandler(colorComboBox_ColorChanged);
			// colorTextBox
			resources.ApplyResources(colorTextBox, "colorTextBox");
			colorTextBox.Name = "colorTextBox";
			colorTextBox.TextChanged += colorTextBox_TextChanged;
			// nameRequiredFieldValidator
			nameRequiredFieldValidator.ControlToValidate = nameTextBox;
			resources.ApplyResources(nameRequiredFieldValidator, "nameRequiredFieldValidator");
			// groupBox2
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(pointsDataGridView);
			groupBox2.Controls.Add(trackDataGridView);
			groupBox2.Controls.Add(button1);
			groupBox2.Controls.Add(showOnMapCustomerButton);
			groupBox2.Controls.Add(moveDownCustomerButton);
			groupBox2.Controls.Add(moveUpCustomerButton);
			groupBox2.Controls.Add(removeCustomerButton);
			groupBox2.Controls.Add(addCustomerButton);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			// pointsDataGridView
			pointsDataGridView.AllowUserToAddRows = false;
			pointsDataGridView.AllowUserToDeleteRows = false;
			resources.ApplyResources(pointsDataGridView, "customersDataGridView");
			pointsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			pointsDataGridView.Columns.AddRange(new DataGridViewColumn[]
			{
				NameCollumn, PointIdColumn, ClientIdColumn, DepotColumn, CommentColumn, CityColumn, CustomerNoColumn,
				ContactPersonColumn, ContactNumberColumn, StatusIdColumn, SegmentIdColumn, XColumn, YColumn
			});
			pointsDataGridView.MultiSelect = false;
			pointsDataGridView.Name = "customersDataGridView";
			pointsDataGridView.ReadOnly = true;
			pointsDataGridView.RowHeadersVisible = false;
			pointsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			pointsDataGridView.ShowEditingIcon = false;
			// NameCollumn
			NameCollumn.DataPropertyName = "Name";
			resources.ApplyResources(NameCollumn, "NameCollumn");
			NameCollumn.Name = "NameCollumn";
			NameCollumn.ReadOnly = true;
			// PointIdColumn
			PointIdColumn.DataPropertyName = "PointId";
			resources.ApplyResources(PointIdColumn, "PointIdColumn");
			PointIdColumn.Name = "PointIdColumn";
			PointIdColumn.ReadOnly = true;
			// ClientIdColumn
			ClientIdColumn.DataPropertyName = "ClientId";
			resources.ApplyResources(ClientIdColumn, "ClientIdColumn");
			ClientIdColumn.Name = "ClientIdColumn";
			ClientIdColumn.ReadOnly = true;
			// DepotColumn
			DepotColumn.DataPropertyName = "Depot";
			resources.ApplyResources(DepotColumn, "DepotColumn");
			DepotColumn.Name = "DepotColumn";
			DepotColumn.ReadOnly = true;
			// CommentColumn
			CommentColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			CommentColumn.DataPropertyName = "Comment";
			resources.ApplyResources(CommentColumn, "CommentColumn");
			CommentColumn.Name = "CommentColumn";
			CommentColumn.ReadOnly = true;
			// CityColumn
			CityColumn.DataPropertyName = "City";
			resources.ApplyResources(CityColumn, "CityColumn");
			CityColumn.Name = "CityColumn";
			CityColumn.ReadOnly = true;
			// CustomerNoColumn
			CustomerNoColumn.DataPropertyName = "CustomerNo";
			resources.ApplyResources(CustomerNoColumn, "CustomerNoColumn");
			CustomerNoColumn.Name = "CustomerNoColumn";
			CustomerNoColumn.ReadOnly = true;
			// ContactPersonColumn
			ContactPersonColumn.DataPropertyName = "ContactPerson";
			resources.ApplyResources(ContactPersonColumn, "ContactPersonColumn");
			ContactPersonColumn.Name = "ContactPersonColumn";
			ContactPersonColumn.ReadOnly = true;
			// ContactNumberColumn
			ContactNumberColumn.DataPropertyName = "ContactNumber";
			resources.ApplyResources(ContactNumberColumn, "ContactNumberColumn");
			ContactNumberColumn.Name = "ContactNumberColumn";
			ContactNumberColumn.ReadOnly = true;
			// StatusIdColumn
			StatusIdColumn.DataPropertyName = "StatusId";
			resources.ApplyResources(StatusIdColumn, "StatusIdColumn");
			StatusIdColumn.Name = "StatusIdColumn";
			StatusIdColumn.ReadOnly = true;
			// SegmentIdColumn
			SegmentIdColumn.DataPropertyName = "SegmentId";
			resources.ApplyResources(SegmentIdColumn, "SegmentIdColumn");
			SegmentIdColumn.Name = "SegmentIdColumn";
			SegmentIdColumn.ReadOnly = true;
			// XColumn
			XColumn.DataPropertyName = "X";
			resources.ApplyResources(XColumn, "XColumn");
			XColumn.Name = "XColumn";
			XColumn.ReadOnly = true;
			// YColumn
			YColumn.DataPropertyName = "Y";
			resources.ApplyResources(YColumn, "YColumn");
			YColumn.Name = "YColumn";
			YColumn.ReadOnly = true;
			// trackDataGridView
			trackDataGridView.AllowUserToAddRows = false;
			trackDataGridView.AllowUserToDeleteRows = false;
			trackDataGridView.AllowUserToOrderColumns = true;
			trackDataGridView.AllowUserToResizeColumns = false;
			trackDataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(trackDataGridView, "trackDataGridView");
			trackDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			trackDataGridView.Columns.AddRange(new DataGridViewColumn[]
			{
				IsResultColumn, XResultColumn, YResultColumn, NameResultColumn
			});
			trackDataGridView.Name = "trackDataGridView";
			trackDataGridView.RowHeadersVisible = false;
			trackDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// IsResultColumn
			IsResultColumn.DataPropertyName = "PointId";
			resources.ApplyResources(IsResultColumn, "IsResultColumn");
			IsResultColumn.Name = "IsResultColumn";
			IsResultColumn.ReadOnly = true;
			// XResultColumn
			XResultColumn.DataPropertyName = "X";
			resources.ApplyResources(XResultColumn, "XResultColumn");
			XResultColumn.Name = "XResultColumn";
			XResultColumn.ReadOnly = true;
			// YResultColumn
			YResultColumn.DataPropertyName = "Y";
			resources.ApplyResources(YResultColumn, "YResultColumn");
			YResultColumn.Name = "YResultColumn";
			YResultColumn.ReadOnly = true;
			// NameResultColumn
			NameResultColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			NameResultColumn.DataPropertyName = "Name";
			resources.ApplyResources(NameResultColumn, "NameResultColumn");
			NameResultColumn.Name = "NameResultColumn";
			NameResultColumn.ReadOnly = true;
			// button1
			resources.ApplyResources(button1, "button1");
			button1.Name = "button1";
			button1.UseVisualStyleBackColor = true;
			button1.Click += button1_Click;
			// showOnMapCustomerButton
			resources.ApplyResources(showOnMapCustomerButton, "showOnMapCustomerButton");
			showOnMapCustomerButton.Name = "showOnMapCustomerButton";
			showOnMapCustomerButton.UseVisualStyleBackColor = true;
			showOnMapCustomerButton.Click += showOnMapCustomerButton_Click;
			// moveDownCustomerButton
			resources.ApplyResources(moveDownCustomerButton, "moveDownCustomerButton");
			moveDownCustomerButton.Name = "moveDownCustomerButton";
			moveDownCustomerButton.UseVisualStyleBackColor = true;
			moveDownCustomerButton.Click += moveDownCustomerButton_Click;
			// moveUpCustomerButton
			resources.ApplyResources(moveUpCustomerButton, "moveUpCustomerButton");
			moveUpCustomerButton.Name = "moveUpCustomerButton";
			moveUpCustomerButton.UseVisualStyleBackColor = true;
			moveUpCustomerButton.Click += moveUpCustomerButton_Click;
			// removeCustomerButton
			resources.ApplyResources(removeCustomerButton, "removeCustomerButton");
			removeCustomerButton.Name = "removeCustomerButton";
			removeCustomerButton.UseVisualStyleBackColor = true;
			removeCustomerButton.Click += removeCustomerButton_Click;
			// addCustomerButton
			resources.ApplyResources(addCustomerButton, "addCustomerButton");
			addCustomerButton.Name = "addCustomerButton";
			addCustomerButton.UseVisualStyleBackColor = true;
			addCustomerButton.Click += addCustomerButton_Click;
			// routesExplorerGrid
			routesExplorerGrid.AllowUserToAddRows = false;
			routesExplorerGrid.AllowUserToEditColumns = false;
			routesExplorerGrid.AllowUserToResizeRows = false;
			routesExplorerGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(routesExplorerGrid, "myRoutesExplorerGrid");
			routesExplorerGrid.Name = "myRoutesExplorerGrid";
			routesExplorerGrid.ReadOnly = true;
			routesExplorerGrid.RowHeadersVisible = false;
			routesExplorerGrid.SaveSettings = true;
			routesExplorerGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			routesExplorerGrid.SettingsKey = "CustomerExplorerGrid";
			routesExplorerGrid.Source = null;
			// trackMessagePacketBindingSource
			trackMessagePacketBindingSource.DataSource = typeof(WebRef.TrackMessagePacket);
			// RoutesExplorer
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Name = "MyRoutesExplorer";
			FormClosing += MyRoutesExplorer_FormClosing;
			tabControl.ResumeLayout(false);
			listTabPage.ResumeLayout(false);
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			detailsTabPage.ResumeLayout(false);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			groupBox2.ResumeLayout(false);
			((ISupportInitialize)pointsDataGridView).EndInit();
			((ISupportInitialize)trackDataGridView).EndInit();
			((IPersistComponentSettings)routesExplorerGrid).LoadComponentSettings();
			((ISupportInitialize)routesExplorerGrid).EndInit();
			((ISupportInitialize)trackMessagePacketBindingSource).EndInit();
			ResumeLayout(false);
		}
	}
}
