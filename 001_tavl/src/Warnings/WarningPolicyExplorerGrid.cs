/*
 * Defines the list grid for warning policies. CreateColumns first lets the base class add its
 * columns, then adjusts a service code column according to whether the session user is an admin.
 * It then appends columns for name, retry count, retry timeout, flood timeout and comment. Each
 * column uses a DataPropertyName that matches a field bound in the details view, so the grid and
 * the details tab show the same row fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace tavl.Warnings
{
	public class WarningPolicyExplorerGrid : DataExplorerGridWithClientColumn
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion
		public WarningPolicyExplorerGrid()
		{
			InitializeComponent();
			// This runs after InitializeComponent. Fill mode stretches columns across the grid,
			// and each column's MinimumWidth stops it from becoming narrower than its set width.
			this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		public override void CreateColumns()
		{
			base.CreateColumns();

			// The Contains check by name stops repeated calls from adding a second ServiceCode
			// column. When the user is not an admin, an existing ServiceCode column is removed.
			// For admins the column is added hidden and shows the row's "Code" field.
			if (SessionData.ClientContext.User.IsAdmin() && !Columns.Contains("ServiceCode")) {
				DataGridViewTextBoxColumn serviceCodeTextBoxColumn = new DataGridViewTextBoxColumn();

				serviceCodeTextBoxColumn.DataPropertyName = "Code";
				serviceCodeTextBoxColumn.HeaderText = tavl.Properties.Resources.WarnPolicyServiceCode;
				serviceCodeTextBoxColumn.MinimumWidth = 100;
				serviceCodeTextBoxColumn.Name = "ServiceCode";
				serviceCodeTextBoxColumn.Visible = false;
				Columns.Add(serviceCodeTextBoxColumn);
			} else if (!SessionData.ClientContext.User.IsAdmin() && Columns.Contains("ServiceCode")) {
				Columns.Remove("ServiceCode");
			}

			// Columns are appended after the base columns in the order shown. Each Name matches
			// its DataPropertyName.
			DataGridViewTextBoxColumn nameTextBoxColumn = new DataGridViewTextBoxColumn();

			nameTextBoxColumn.DataPropertyName = "Name";
			nameTextBoxColumn.HeaderText = tavl.Properties.Resources.WarnPolicyName;
			nameTextBoxColumn.Name = "Name";
			nameTextBoxColumn.MinimumWidth = 100;
			Columns.Add(nameTextBoxColumn);

			DataGridViewTextBoxColumn retryTextBoxColumn = new DataGridViewTextBoxColumn();

			retryTextBoxColumn.DataPropertyName = "Retry";
			retryTextBoxColumn.HeaderText = tavl.Properties.Resources.WarnPolicyRetry;
			retryTextBoxColumn.Name = "Retry";
			retryTextBoxColumn.MinimumWidth = 50;
			Columns.Add(retryTextBoxColumn);

			DataGridViewTextBoxColumn retryTimeoutTextBoxColumn = new DataGridViewTextBoxColumn();

			retryTimeoutTextBoxColumn.DataPropertyName = "RetryTimeout";
			retryTimeoutTextBoxColumn.HeaderText = tavl.Properties.Resources.WarnPolicyRetryTimeout;
			retryTimeoutTextBoxColumn.Name = "RetryTimeout";
			retryTimeoutTextBoxColumn.MinimumWidth = 95;
			Columns.Add(retryTimeoutTextBoxColumn);

			DataGridViewTextBoxColumn floodTimeoutTextBoxColumn = new DataGridViewTextBoxColumn();

			floodTimeoutTextBoxColumn.DataPropertyName = "FloodTimeout";
			floodTimeoutTextBoxColumn.HeaderText = tavl.Properties.Resources.WarnPolicyFloodTimeout;
			floodTimeoutTextBoxColumn.Name = "FloodTimeout";
			floodTimeoutTextBoxColumn.MinimumWidth = 95;
			Columns.Add(floodTimeoutTextBoxColumn);

			DataGridViewTextBoxColumn commentTextBoxColumn = new DataGridViewTextBoxColumn();

			commentTextBoxColumn.DataPropertyName = "Comment";
			commentTextBoxColumn.HeaderText = tavl.Properties.Resources.WarnPolicyComment;
			commentTextBoxColumn.Name = "Comment";
			commentTextBoxColumn.MinimumWidth = 150;
			Columns.Add(commentTextBoxColumn);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
