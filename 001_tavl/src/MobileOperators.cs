/*
 * Lets the user tick, per configuration profile, which mobile operators go into that profile's
 * operators list, and writes the ticks back into the ConfigurationValue table of a DataSet the
 * caller owns. Each constructor does the same steps in order: build grid columns, build a
 * DataTable with the same layout, fill it from the stored code lists, bind it through a
 * BindingSource and sort it once. The three-argument constructor covers every included profile
 * using operatorsListParameterId; the four-argument one covers a single profile using
 * FM4OperatorsListParameterId. Both the grid and the table hold three text columns followed by one
 * bool column per profile, named by the profile id. Save edits the caller's DataSet in place and
 * closes the form, while Set default rebuilds the ticks from PROFILEMOBILEOP links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Jalterex.Windows.Forms;

namespace tavl
{
	public partial class MobileOperators : Form
	{
		/// <summary>
		/// ID values that pick out the operators-list row in ConfigurationValue. The first serves
		/// the all-profiles mode and the second the single-profile mode; load and save for one mode
		/// never touch the other's rows.
		/// </summary>
		private const int operatorsListParameterId = 48;
		private const int FM4OperatorsListParameterId = 1271;

		/// <summary>
		/// Operator, Code and Comment sit at indexes 0 to 2 in both the grid and the DataTable, so
		/// profile columns start here. Save and the click handler both rely on this layout.
		/// </summary>
		private const int profileColumnStartIndex = 3;

		/// <summary>
		/// Read and written in place, so the caller sees the edits after Save without any copy
		/// being returned.
		/// </summary>
		private DataSet configurationDataSet = null;
		/// <summary>
		/// Replaced by a sorted copy in SortColumns, so every later load, save and click works on
		/// that copy, which is the table bound to the grid.
		/// </summary>
		private DataTable dataTable = null;
		/// <summary>
		/// Source of Name, Regexp, ParameterId and Comment when a new ConfigurationValue row has to
		/// be created on save.
		/// </summary>
		private DataTable configurationParameters = null;
		private BindingSource operatorsBindingSource;
		private int statusId;
		/// <summary>
		/// -1 marks the all-profiles mode. Only the four-argument constructor changes it, and both
		/// Save and Set default branch on it.
		/// </summary>
		private int profileId = -1;
		private int configurationId = -1;

		public MobileOperators()
		{
			InitializeComponent();
			// Attached in the shared constructor so both data constructors get the handler that
			// keeps one profile ticked per row.
			operatorsDataGridView.CellContentClick += new DataGridViewCellEventHandler(operatorsDataGridView_CellContentClick);

		}

		/// <summary>
		/// The order matters: the columns and dataTable must exist before loading, and the
		/// BindingSource must exist before SortColumns, because SortColumns assigns its DataSource
		/// and would throw on null.
		/// </summary>
		public MobileOperators(DataSet configurationDataSet, int statusId, int configurationId) : this()
		{
			this.configurationDataSet = configurationDataSet;
			this.statusId = statusId;
			this.configurationId = configurationId;
			// Parameter metadata comes from the service here, while the four-argument constructor
			// takes it from the DataSet.
			configurationParameters = SessionData.Service.GetConfigurationParameters().Tables["CONFIGURATIONPARAMETER"];
			createDataGridViewColumns();
			createDataTable();
			loadDataFromConfigurationValue();
			this.operatorsBindingSource = new BindingSource(dataTable, "");
			operatorsDataGridView.DataSource = this.operatorsBindingSource;
			SortColumns();

		}

		/// <summary>
		/// If the given profile is not included (for example -1, or no ConfigurationValue rows for
		/// it), only the three text columns appear and nothing can be ticked.
		/// </summary>
		public MobileOperators(DataSet configurationDataSet, int statusId, int profileId, int configurationId) : this()
		{
			this.configurationDataSet = configurationDataSet;
			this.statusId = statusId;
			this.profileId = profileId;
			this.configurationId = configurationId;
			configurationParameters = configurationDataSet.Tables["CONFIGURATIONPARAMETER"];
			createDataGridViewColumns(profileId);
			createDataTable(profileId);
			loadDataFromConfigurationValue(profileId);
			this.operatorsBindingSource = new BindingSource(dataTable, "");
			operatorsDataGridView.DataSource = this.operatorsBindingSource;
			SortColumns(profileId);

		}

		/// <summary>
		/// Profile columns bind by DataPropertyName set to the profile id text, which matches the
		/// column names that createDataTable gives, so each check box maps to the right table
		/// column.
		/// </summary>
		private void createDataGridViewColumns()
		{
			DataGridViewTextBoxColumn operatorColumn = new DataGridViewTextBoxColumn();
			operatorColumn.Name = "Operator";
			operatorColumn.HeaderText = Properties.Resources.Operator;
			operatorColumn.DataPropertyName = "Operator";
			operatorColumn.ReadOnly = true;
			operatorsDataGridView.Columns.Add(operatorColumn);

			operatorColumn = new DataGridViewTextBoxColumn();
			operatorColumn.Name = "Code";
			operatorColumn.HeaderText = Properties.Resources.Code;
			operatorColumn.DataPropertyName = "Code";
			operatorColumn.ReadOnly = true;
			operatorsDataGridView.Columns.Add(operatorColumn);

			operatorColumn = new DataGridViewTextBoxColumn();
			operatorColumn.Name = "Comment";
			operatorColumn.HeaderText = Properties.Resources.Comment;
			operatorColumn.DataPropertyName = "Comment";
			operatorColumn.ReadOnly = true;
			operatorsDataGridView.Columns.Add(operatorColumn);

			DataGridViewCheckBoxColumn profileColumn;
			int profileId;
			// PROFILE row order fixes the order of the profile columns. Save walks the table
			// columns in the same order starting at profileColumnStartIndex.
			foreach (DataRow row in configurationDataSet.Tables["PROFILE"].Rows)
			{
				profileId = (int)row["ProfileId"];
				if (this.isProfileIncluded(profileId) == true)
				{
					profileColumn = new DataGridViewCheckBoxColumn();
					profileColumn.Name = row["ProfileId"].ToString();
					profileColumn.HeaderText = row["Name"].ToString();
					profileColumn.DataPropertyName = row["ProfileId"].ToString();
					profileColumn.SortMode = DataGridViewColumnSortMode.Automatic;
					operatorsDataGridView.Columns.Add(profileColumn);
				}
			}
		}

		private void createDataGridViewColumns(int profileId)
		{
			DataGridViewTextBoxColumn operatorColumn = new DataGridViewTextBoxColumn();
			operatorColumn.Name = "Operator";
			operatorColumn.HeaderText = Properties.Resources.Operator; ;
			operatorColumn.DataPropertyName = "Operator";
			operatorColumn.ReadOnly = true;
			operatorsDataGridView.Columns.Add(operatorColumn);

			operatorColumn = new DataGridViewTextBoxColumn();
			operatorColumn.Name = "Code";
			operatorColumn.HeaderText = Properties.Resources.Code;
			operatorColumn.DataPropertyName = "Code";
			operatorColumn.ReadOnly = true;
			operatorsDataGridView.Columns.Add(operatorColumn);

			operatorColumn = new DataGridViewTextBoxColumn();
			operatorColumn.Name = "Comment";
			operatorColumn.HeaderText = Properties.Resources.Comment;
			operatorColumn.DataPropertyName = "Comment";
			operatorColumn.ReadOnly = true;
			operatorsDataGridView.Columns.Add(operatorColumn);

			if (isProfileIncluded(profileId) == true)
			{
				// Only the first matching PROFILE row is used. If none matches, no profile column
				// is added, even though createDataTable(int) still adds one to the table.
				DataRow[] Foo = configurationDataSet.Tables["PROFILE"].Select(string.Format(CultureInfo.InvariantCulture, "ProfileId={0}", profileId));

				if (Foo.Length > 0)
				{
					DataRow profile = Foo[0];
					var profileColumn = new DataGridViewCheckBoxColumn();
					profileColumn.Name = profile["ProfileId"].ToString();
					profileColumn.HeaderText = profile["Name"].ToString();
					profileColumn.DataPropertyName = profile["ProfileId"].ToString();
					profileColumn.SortMode = DataGridViewColumnSortMode.Automatic;
					operatorsDataGridView.Columns.Add(profileColumn);
				}


			}
		}

		/// <summary>
		/// Mirrors the grid layout. Code is typed int so that the filters "Code = n" in the load
		/// methods compare numbers.
		/// </summary>
		private void createDataTable()
		{
			dataTable = new DataTable("Operators");
			dataTable.Locale = CultureInfo.InvariantCulture;
			dataTable.Columns.Add("Operator", typeof(string));
			dataTable.Columns.Add("Code", typeof(int));
			dataTable.Columns.Add("Comment", typeof(string));
			int profileId;
			foreach (DataRow row in configurationDataSet.Tables["PROFILE"].Rows)
			{
				profileId = (int)row["ProfileId"];
				if (this.isProfileIncluded(profileId) == true)
				{
					// Invariant formatting keeps the column name the same as the DataPropertyName
					// and the names the load and save methods build, e.g. profile 3 becomes column
					// "3".
					dataTable.Columns.Add(profileId.ToString(NumberFormatInfo.InvariantInfo), typeof(bool));
				}
			}
		}

		private void createDataTable(int profileId)
		{
			dataTable = new DataTable("Operators");
			dataTable.Locale = CultureInfo.InvariantCulture;
			dataTable.Columns.Add("Operator", typeof(string));
			dataTable.Columns.Add("Code", typeof(int));
			dataTable.Columns.Add("Comment", typeof(string));
			if (this.isProfileIncluded(profileId) == true)
			{
				dataTable.Columns.Add(profileId.ToString(NumberFormatInfo.InvariantInfo), typeof(bool));
			}
		}

		/// <summary>
		/// Set default for the all-profiles mode: clears every row, then adds one row per
		/// MOBILEOPERATOR with each included profile ticked where a PROFILEMOBILEOP link exists.
		/// Rows added earlier for codes missing from MOBILEOPERATOR are dropped, and the new rows
		/// are not re-sorted.
		/// </summary>
		private void loadDataFromProfileMobileOp()
		{
			dataTable.Rows.Clear();
			DataRow addRow;
			DataRow[] profileRows;
			int profileId;

			DataTable profileMobileOpTable = configurationDataSet.Tables["PROFILEMOBILEOP"];
			string selectString = "ProfileId = {0} AND MobileOperatorId = {1}";
			int mobileOpId;

			foreach (DataRow row in configurationDataSet.Tables["MOBILEOPERATOR"].Rows)
			{
				mobileOpId = (int)row["MobileOperatorId"];
				addRow = dataTable.NewRow();
				addRow["Operator"] = row["Name"];
				addRow["Code"] = row["Code"];
				addRow["Comment"] = row["Comment"];
				foreach (DataRow profileRow in configurationDataSet.Tables["PROFILE"].Rows)
				{
					profileId = (int)profileRow["ProfileId"];
					if (this.isProfileIncluded(profileId) == true)
					{
						// E.g. profile 3 and operator 17 give the filter "ProfileId = 3 AND
						// MobileOperatorId = 17"; any match ticks the cell.
						profileRows = profileMobileOpTable.Select(string.Format(CultureInfo.InvariantCulture, selectString, profileId, mobileOpId));
						if (profileRows != null && profileRows.Length > 0)
						{
							addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = true;
						}
						else
						{
							addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = false;
						}
					}
				}

				dataTable.Rows.Add(addRow);
			}
		}

		/// <summary>
		/// Single-profile form of the Set default reload: one row per MOBILEOPERATOR, with only the
		/// given profile's column filled.
		/// </summary>
		private void loadDataFromProfileMobileOp(int profileId)
		{
			dataTable.Rows.Clear();
			DataRow addRow;
			DataRow[] profileRows;

			DataTable profileMobileOpTable = configurationDataSet.Tables["PROFILEMOBILEOP"];
			string selectString = "ProfileId = {0} AND MobileOperatorId = {1}";
			int mobileOpId;

			foreach (DataRow row in configurationDataSet.Tables["MOBILEOPERATOR"].Rows)
			{
				mobileOpId = (int)row["MobileOperatorId"];
				addRow = dataTable.NewRow();
				addRow["Operator"] = row["Name"];
				addRow["Code"] = row["Code"];
				addRow["Comment"] = row["Comment"];
				if (this.isProfileIncluded(profileId) == true)
				{
					profileRows = profileMobileOpTable.Select(string.Format(CultureInfo.InvariantCulture, selectString, profileId, mobileOpId));
					if (profileRows != null && profileRows.Length > 0)
					{
						addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = true;
					}
					else
					{
						addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = false;
					}
				}

				dataTable.Rows.Add(addRow);
			}
		}

		/// <summary>
		/// Builds rows from the stored lists of each included profile. Rows are shared across
		/// profiles: a row is looked up by Code before a new one is added, so the second profile
		/// fills in the row the first profile created.
		/// </summary>
		private void loadDataFromConfigurationValue()
		{
			DataRow addRow;
			DataRow[] configRows;
			int profileId;
			string mobileOpCodesString;
			List<string> mobileOpCodes;
			bool fail;

			foreach (DataRow row in configurationDataSet.Tables["PROFILE"].Rows)
			{
				profileId = (int)row["ProfileId"];
				if (isProfileIncluded(profileId) == true)
				{
					configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ID = {1} AND ProfileId = {2} and ConfigurationId = {3}",
					   statusId, operatorsListParameterId, profileId, configurationId));

					if (configRows != null && configRows.Length > 0)
					{
						mobileOpCodesString = configRows[0]["ParameterValue"].ToString();
					}
					else
					{
						mobileOpCodesString = string.Empty;
					}
					// The stored value is split on spaces and commas with empty pieces dropped, so
					// "310, 260" gives ["310", "260"], and a missing value gives an empty list.
					mobileOpCodes = new List<string>(mobileOpCodesString.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));

					foreach (DataRow mobileOpRow in configurationDataSet.Tables["MOBILEOPERATOR"].Rows)
					{
						configRows = dataTable.Select(string.Format(CultureInfo.InvariantCulture, "Code = {0}", (int)mobileOpRow["Code"]));
						if (configRows != null && configRows.Length > 0)
						{
							addRow = configRows[0];
						}
						else
						{
							addRow = dataTable.NewRow();
							addRow["Operator"] = mobileOpRow["Name"];
							addRow["Code"] = mobileOpRow["Code"];
							addRow["Comment"] = mobileOpRow["Comment"];
							dataTable.Rows.Add(addRow);
						}
						// Remove takes out one occurrence only. After the loop, the list holds
						// codes not found in MOBILEOPERATOR plus any repeated copies.
						if (mobileOpCodes.Contains(mobileOpRow["Code"].ToString()))
						{
							mobileOpCodes.Remove(mobileOpRow["Code"].ToString());
							addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = true;
						}
						else
						{
							addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = false;
						}
					}

					// Only the first leftover code may reuse an existing row. After that, a
					// leftover code that matches an existing row raises the warning and gets a new
					// row. E.g. stored "310,310" with 310 a known operator: the first 310 is
					// consumed above, the second is left over, finds the row and simply ticks it.
					fail = true;
					foreach (string failedCode in mobileOpCodes)
					{
						configRows = dataTable.Select(string.Format(CultureInfo.InvariantCulture, "Code = {0}", failedCode));
						if (fail == true && configRows != null && configRows.Length > 0)
						{
							addRow = configRows[0];
						}
						else
						{
							if (configRows != null && configRows.Length > 0)
							{
								string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.MobileOpSelectionFailedDetails, failedCode, row["Name"], Environment.NewLine);
								RtlAwareMessageBox.Show(this, message, Properties.Resources.MobileOpSelectionFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							addRow = dataTable.NewRow();
							addRow["Code"] = failedCode;
							addRow["Operator"] = string.Empty;
							addRow["Comment"] = string.Empty;
							foreach (DataRow profile in configurationDataSet.Tables["PROFILE"].Rows)
							{
								if (isProfileIncluded((int)profile["ProfileId"]) == true)
								{
									addRow[profile["ProfileId"].ToString()] = false;
								}
							}
							dataTable.Rows.Add(addRow);
						}
						addRow[profileId.ToString(CultureInfo.InvariantCulture)] = true;
						fail = false;
					}
				}
			}
		}

		/// <summary>
		/// Single-profile form of the loader above. A row added for a leftover code gets only this
		/// profile's column, which is then set to true.
		/// </summary>
		private void loadDataFromConfigurationValue(int profileId)
		{
			DataRow addRow;
			DataRow[] configRows;
			string mobileOpCodesString;
			List<string> mobileOpCodes;

			// Uses the single-profile parameter id, so lists stored under operatorsListParameterId
			// are not read here.
			configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ID = {1} AND ProfileId = {2} AND ConfigurationId = {3}",
				 statusId, FM4OperatorsListParameterId, profileId, configurationId));

			// When no operators-list value is stored for this profile, the code list is empty
			// and every operator starts unticked.
			if (configRows != null && configRows.Length > 0)
			{
				mobileOpCodesString = configRows[0]["ParameterValue"].ToString();
			}
			else
			{
				mobileOpCodesString = string.Empty;
			}
			mobileOpCodes = new List<string>(mobileOpCodesString.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));

			foreach (DataRow mobileOpRow in configurationDataSet.Tables["MOBILEOPERATOR"].Rows)
			{
				configRows = dataTable.Select(string.Format(CultureInfo.InvariantCulture, "Code = {0}", (int)mobileOpRow["Code"]));
				if (configRows != null && configRows.Length > 0)
				{
					addRow = configRows[0];
				}
				else
				{
					addRow = dataTable.NewRow();
					addRow["Operator"] = mobileOpRow["Name"];
					addRow["Code"] = mobileOpRow["Code"];
					addRow["Comment"] = mobileOpRow["Comment"];
					dataTable.Rows.Add(addRow);
				}
				if (mobileOpCodes.Contains(mobileOpRow["Code"].ToString()))
				{
					mobileOpCodes.Remove(mobileOpRow["Code"].ToString());
					addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = true;
				}
				else
				{
					addRow[profileId.ToString(NumberFormatInfo.InvariantInfo)] = false;
				}
			}

			bool fail = true;
			foreach (string failedCode in mobileOpCodes)
			{
				configRows = dataTable.Select(string.Format(CultureInfo.InvariantCulture, "Code = {0}", failedCode));
				if (fail == true && configRows != null && configRows.Length > 0)
				{
					addRow = configRows[0];
				}
				else
				{
					if (configRows != null && configRows.Length > 0)
					{
						// The warning names the profile by looking up its row. If the profile row
						// is missing, no warning is shown, but the row is still added.
						DataRow[] Foo = configurationDataSet.Tables["PROFILE"].Select(string.Format(CultureInfo.InvariantCulture, "ProfileId={0}", profileId));
						if (Foo.Length > 0)
						{
							DataRow profile = Foo[0];
							string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.MobileOpSelectionFailedDetails, failedCode, profile["Name"], Environment.NewLine);
							RtlAwareMessageBox.Show(this, message, Properties.Resources.MobileOpSelectionFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

					}
					addRow = dataTable.NewRow();
					addRow["Code"] = failedCode;
					addRow["Operator"] = string.Empty;
					addRow["Comment"] = string.Empty;
					dataTable.Rows.Add(addRow);
				}
				addRow[profileId.ToString(CultureInfo.InvariantCulture)] = true;
				fail = false;
			}

		}

		/// <summary>
		/// For each profile column, collects the ticked codes in row order with repeats skipped,
		/// e.g. ticked 310, 260, 310 gives "310,260". It then updates, creates or removes that
		/// profile's operators-list row in ConfigurationValue.
		/// </summary>
		private void saveOperatorsLists()
		{
			StringBuilder operatorsListValue;
			List<string> addedCodes;
			int mobileOpCode, profileId;
			DataRow[] configRows;
			DataRow[] profileRows;
			DataRow[] mobileProfileRows;
			DataRow parameterRow;
			DataRow profileRow;
			DataRow configValueRow;
			DataRow mobileProfileRow;
			for (int i = profileColumnStartIndex; i < dataTable.Columns.Count; i++)
			{
				profileId = int.Parse(dataTable.Columns[i].ColumnName, CultureInfo.InvariantCulture);
				operatorsListValue = new StringBuilder();
				addedCodes = new List<string>();
				for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
				{
					if ((bool)dataTable.Rows[rowIndex][i] == true)
					{
						mobileOpCode = (int)dataTable.Rows[rowIndex]["Code"];
						if (addedCodes.Contains(mobileOpCode.ToString(CultureInfo.InvariantCulture)) != true)
						{
							addedCodes.Add(mobileOpCode.ToString(CultureInfo.InvariantCulture));
							if (operatorsListValue.Length > 0)
							{
								operatorsListValue.Append(",");
							}
							operatorsListValue.Append(mobileOpCode);
						}
					}
				}
				// A value is written only when the profile still has ConfigurationValue rows and
				// at least one code is ticked. Otherwise the else branch removes any existing list
				// row, so an empty list is stored as no row at all.
				configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture,
					"ProfileId = {0} AND StatusId = {1} AND ConfigurationId = {2}", profileId, statusId, configurationId));
				if (configRows != null && configRows.Length > 0 && operatorsListValue.Length > 0)
				{
					configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture,
						"ProfileId = {0} AND ID = {1} AND StatusId = {2} AND ConfigurationId = {3}", profileId, operatorsListParameterId, statusId, configurationId));
					if (configRows != null && configRows.Length > 0)
					{
						configRows[0]["ParameterValue"] = operatorsListValue.ToString();
					}
					else
					{
						// A new row is built only when the parameter metadata, the profile and its
						// mobile profile are all found. If any lookup fails, nothing is written
						// for this profile.
						configRows = configurationParameters.Select(string.Format(CultureInfo.InvariantCulture, "ID = {0}", operatorsListParameterId));
						profileRows = configurationDataSet.Tables["PROFILE"].Select(string.Format(CultureInfo.InvariantCulture, "ProfileId = {0}", profileId));
						if (configRows != null && configRows.Length > 0 && profileRows != null && profileRows.Length > 0)
						{
							parameterRow = configRows[0];
							profileRow = profileRows[0];
							mobileProfileRows = configurationDataSet.Tables["MOBILEPROFILE"].Select(string.Format(CultureInfo.InvariantCulture, "MobileProfileId = {0}", profileRow["MobileProfileId"]));
							if (mobileProfileRows != null && mobileProfileRows.Length > 0)
							{
								mobileProfileRow = mobileProfileRows[0];
								configValueRow = configurationDataSet.Tables["ConfigurationValue"].NewRow();
								configValueRow["Name"] = parameterRow["Name"];
								configValueRow["Regexp"] = parameterRow["Regexp"];
								configValueRow["ID"] = operatorsListParameterId;
								configValueRow["ProfileId"] = profileId;
								configValueRow["ParameterValue"] = operatorsListValue.ToString();
								configValueRow["StatusId"] = statusId;
								configValueRow["ConfigurationId"] = configurationId;
								configValueRow["ParameterId"] = parameterRow["ParameterId"];
								configValueRow["Comment"] = parameterRow["Comment"];
								configValueRow["ProfileName"] = profileRow["Name"];
								configValueRow["MobileProfileId"] = mobileProfileRow["MobileProfileId"];
								configValueRow["MobileProfileName"] = mobileProfileRow["Name"];
								configurationDataSet.Tables["ConfigurationValue"].Rows.Add(configValueRow);
							}
						}
					}
				}
				else
				{
					configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture,
						"ProfileId = {0} AND ID = {1} AND StatusId = {2} AND ConfigurationId = {3}", profileId, operatorsListParameterId, statusId, configurationId));
					if (configRows != null && configRows.Length > 0)
					{
						// Only the first matching row is removed.
						configurationDataSet.Tables["ConfigurationValue"].Rows.Remove(configRows[0]);
					}
				}
			}
		}

		/// <summary>
		/// Same steps as saveOperatorsLists, but reading and writing rows under
		/// FM4OperatorsListParameterId and metadata for that id.
		/// </summary>
		private void saveFM4OperatorsLists()
		{
			StringBuilder operatorsListValue;
			List<string> addedCodes;
			int mobileOpCode, profileId;
			DataRow[] configRows;
			DataRow[] profileRows;
			DataRow[] mobileProfileRows;
			DataRow parameterRow;
			DataRow profileRow;
			DataRow configValueRow;
			DataRow mobileProfileRow;
			for (int i = profileColumnStartIndex; i < dataTable.Columns.Count; i++)
			{
				profileId = int.Parse(dataTable.Columns[i].ColumnName, CultureInfo.InvariantCulture);
				operatorsListValue = new StringBuilder();
				addedCodes = new List<string>();
				for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
				{
					if ((bool)dataTable.Rows[rowIndex][i] == true)
					{
						mobileOpCode = (int)dataTable.Rows[rowIndex]["Code"];
						if (addedCodes.Contains(mobileOpCode.ToString(CultureInfo.InvariantCulture)) != true)
						{
							addedCodes.Add(mobileOpCode.ToString(CultureInfo.InvariantCulture));
							if (operatorsListValue.Length > 0)
							{
								operatorsListValue.Append(",");
							}
							operatorsListValue.Append(mobileOpCode);
						}
					}
				}
				configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture,
					"ProfileId = {0} AND StatusId = {1} AND ConfigurationId = {2}", profileId, statusId, configurationId));
				if (configRows != null && configRows.Length > 0 && operatorsListValue.Length > 0)
				{
					configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture,
						"ProfileId = {0} AND ID = {1} AND StatusId = {2} AND ConfigurationId = {3}", profileId, FM4OperatorsListParameterId, statusId, configurationId));
					if (configRows != null && configRows.Length > 0)
					{
						configRows[0]["ParameterValue"] = operatorsListValue.ToString();
					}
					else
					{
						configRows = configurationParameters.Select(string.Format(CultureInfo.InvariantCulture, "ID = {0}", FM4OperatorsListParameterId));
						profileRows = configurationDataSet.Tables["PROFILE"].Select(string.Format(CultureInfo.InvariantCulture, "ProfileId = {0}", profileId));
						if (configRows != null && configRows.Length > 0 && profileRows != null && profileRows.Length > 0)
						{
							parameterRow = configRows[0];
							profileRow = profileRows[0];
							mobileProfileRows = configurationDataSet.Tables["MOBILEPROFILE"].Select(string.Format(CultureInfo.InvariantCulture, "MobileProfileId = {0}", profileRow["MobileProfileId"]));
							if (mobileProfileRows != null && mobileProfileRows.Length > 0)
							{
								mobileProfileRow = mobileProfileRows[0];
								configValueRow = configurationDataSet.Tables["ConfigurationValue"].NewRow();
								configValueRow["Name"] = parameterRow["Name"];
								configValueRow["Regexp"] = parameterRow["Regexp"];
								configValueRow["ID"] = FM4OperatorsListParameterId;
								configValueRow["ProfileId"] = profileId;
								configValueRow["ParameterValue"] = operatorsListValue.ToString();
								configValueRow["StatusId"] = statusId;
								configValueRow["ConfigurationId"] = configurationId;
								configValueRow["ParameterId"] = parameterRow["ParameterId"];
								configValueRow["Comment"] = parameterRow["Comment"];
								configValueRow["ProfileName"] = profileRow["Name"];
								configValueRow["MobileProfileId"] = mobileProfileRow["MobileProfileId"];
								configValueRow["MobileProfileName"] = mobileProfileRow["Name"];
								configurationDataSet.Tables["ConfigurationValue"].Rows.Add(configValueRow);
							}
						}
					}
				}
				else
				{
					configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture,
						"ProfileId = {0} AND ID = {1} AND StatusId = {2} AND ConfigurationId = {3}", profileId, FM4OperatorsListParameterId, statusId, configurationId));
					if (configRows != null && configRows.Length > 0)
					{
						configurationDataSet.Tables["ConfigurationValue"].Rows.Remove(configRows[0]);
					}
				}
			}
		}

		/// <summary>
		/// A profile counts as included when at least one ConfigurationValue row exists for it with
		/// this form's status and configuration ids; -1 and int.MaxValue are rejected before any
		/// lookup.
		/// </summary>
		private bool isProfileIncluded(int profileId)
		{
			if (profileId == -1 || profileId == int.MaxValue)
			{
				return false;
			}
			DataRow[] configRows = configurationDataSet.Tables["ConfigurationValue"].Select(string.Format(CultureInfo.InvariantCulture,
				"ProfileId = {0} AND StatusId = {1} AND ConfigurationId = {2}", profileId, statusId, configurationId));
			if (configRows != null && configRows.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds one "id DESC" term per included profile, in PROFILE order, so the first profile's
		/// column decides the order first and later columns break ties.
		/// </summary>
		private void SortColumns()
		{
			string sortDirection = "DESC";

			int profileId;
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			foreach (DataRow row in configurationDataSet.Tables["PROFILE"].Rows)
			{
				profileId = (int)row["ProfileId"];
				if (this.isProfileIncluded(profileId) == true)
				{
					if (builder.Length > 0)
						builder.Append(", ");
					builder.Append(row["ProfileId"]);
					builder.Append(" ");
					builder.Append(sortDirection);
				}
			}

			// Sorting each profile column descending puts ticked operators first. The sort string
			// looks like "3 DESC, 5 DESC". If no profile is included, the string is empty and no
			// sort is applied. The rows are sorted once, into the table the grid shows, not kept
			// sorted: Mono's DataGridView, committing a tick that moved its row under a live sort,
			// wrote the tick again into the row that then sat in its place.
			this.dataTable = new DataView(this.dataTable, string.Empty, builder.ToString(), DataViewRowState.CurrentRows).ToTable();
			this.operatorsBindingSource.DataSource = this.dataTable;

		}

		/// <summary>
		/// Single-profile form: the sort string is at most one term, e.g. "3 DESC", or empty when
		/// the profile is not included or not found.
		/// </summary>
		private void SortColumns(int profileId)
		{
			string sortDirection = "DESC";

			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			if (this.isProfileIncluded(profileId) == true)
			{
				DataRow[] Foo = configurationDataSet.Tables["PROFILE"].Select(string.Format(CultureInfo.InvariantCulture, "ProfileId={0}", profileId));

				if (Foo.Length > 0)
				{
					DataRow profile = Foo[0];

					if (builder.Length > 0)
						builder.Append(", ");
					builder.Append(profile["ProfileId"]);
					builder.Append(" ");
					builder.Append(sortDirection);
				}


			}

			// Sorted once, as above.
			this.dataTable = new DataView(this.dataTable, string.Empty, builder.ToString(), DataViewRowState.CurrentRows).ToTable();
			this.operatorsBindingSource.DataSource = this.dataTable;

		}

		/// <summary>
		/// Saves with the method that matches the constructor's mode, then closes. The edits go
		/// only into configurationDataSet.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			if (profileId != -1)
			{
				saveFM4OperatorsLists();
			}
			else
			{
				saveOperatorsLists();
			}
			Close();
		}

		/// <summary>
		/// Nothing is done here. The designer gives this button DialogResult.Cancel, which closes
		/// the form, and no save method runs, so the DataSet keeps its values.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Replaces the loaded ticks with the PROFILEMOBILEOP defaults for the current mode. The
		/// result is written only if Save is pressed afterwards.
		/// </summary>
		private void setDefaultButton_Click(object sender, EventArgs e)
		{
			if (profileId == -1)
			{
				loadDataFromProfileMobileOp();
			}
			else
			{
				loadDataFromProfileMobileOp(profileId);
			}
		}

		/// <summary>
		/// Keeps at most one profile ticked per operator row when clicking: if the clicked profile
		/// cell's bound value is false, every other ticked profile cell in that row is cleared.
		/// E.g. a row ticked in profile 5 whose profile 3 box is clicked gets profile 5 set to
		/// false.
		/// </summary>
		private void operatorsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < this.operatorsBindingSource.Count && e.ColumnIndex >= profileColumnStartIndex && e.ColumnIndex < operatorsDataGridView.Columns.Count)
			{
				// The grid row index is used directly as the BindingSource index. This holds
				// because the table is sorted once rather than kept under a live sort.
				object value = ((DataRowView)operatorsBindingSource[e.RowIndex])[e.ColumnIndex];
				if (e.ColumnIndex > 0 && value != DBNull.Value && ((bool)value == false))
				{
					object tmpValue;
					for (int i = profileColumnStartIndex; i < operatorsDataGridView.Columns.Count; i++)
					{
						tmpValue = ((DataRowView)operatorsBindingSource[e.RowIndex])[i];
						if (e.ColumnIndex != i && tmpValue != DBNull.Value && ((bool)tmpValue == true))
						{
							((DataRowView)operatorsBindingSource[e.RowIndex])[i] = false;
							// Redraws the grid so the cleared check box shows at once, since it
							// was changed through the DataRowView rather than through the grid.
							operatorsDataGridView.Refresh();
						}
					}
				}
			}
		}

	}

}
