/*
 * Shows a checkable list of objects taken from the main window's objects binding source,
 * optionally filtered by module type and by modification id, and returns the chosen object ids. On
 * OK, the Tag of each checked item is copied into an int array that SelectedObjects exposes, and
 * DialogResult is set to OK. When the save-global checkbox is shown and ticked, every item is
 * checked, the list is disabled and a template name becomes required. The name box shows a gray
 * italic prompt, which the Enter and Leave handlers swap out and back in. Callers read
 * SelectedObjects, TemplateName and SaveGlobal after the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Jalterex.Windows.Forms;
using Telleza.Common;

namespace tavl
{
	internal class ObjectSelector : System.Windows.Forms.Form
	{
		/// <summary>
		/// None means no module type filter, so Load keeps rows of every module type.
		/// </summary>
		ModuleType moduleType = ModuleType.None;
		/// <summary>
		/// Stays null until OK passes validation, so SelectedObjects is null after Cancel or a
		/// plain close.
		/// </summary>
		int[] checkedObjects;
		private IContainer components;
		internal System.Windows.Forms.ListView objectsListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button selectAllButton;
		private System.Windows.Forms.Button deselectAllButton;
		private System.Windows.Forms.CheckBox saveGlobalCheckBox;
		private System.Windows.Forms.TextBox templateNameTextBox;
		private ErrorProviderFix errorProviderFix;
		readonly string enterNameText;
		/// <summary>
		/// A value of -1 turns off modification filtering. Rows that lack the column or hold DBNull
		/// count as modification 0, so passing 0 selects them.
		/// </summary>
		private int _moduleTypeModificationId = -1;

		public ObjectSelector()
		{
			InitializeComponent();

			// The save-global option and the name box start hidden, and callers show the option
			// through SaveGlobalCheckboxVisible.
			saveGlobalCheckBox.Visible = false;
			templateNameTextBox.Visible = false;
			enterNameText = tavl.Properties.Resources.ObjectSelector_EnterTemplateName;
		}

		public ObjectSelector(ModuleType moduleType) : this()
		{
			this.moduleType = moduleType;
		}

		public ObjectSelector(ModuleType moduleType, int moduleTypeModifciationId)
			: this(moduleType)
		{
			this._moduleTypeModificationId = moduleTypeModifciationId;
		}

		public bool SaveGlobalCheckboxVisible
		{
			get
			{
				return saveGlobalCheckBox.Visible;
			}
			set
			{
				saveGlobalCheckBox.Visible = value;
			}
		}

		public int[] SelectedObjects
		{
			get
			{
				return this.checkedObjects;
			}
		}

		public string TemplateName
		{
			get
			{
				return templateNameTextBox.Text.Trim();
			}
		}

		public bool SaveGlobal
		{
			get
			{
				return saveGlobalCheckBox.Checked;
			}
		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// The name box is visible only while save-global is checked, so a name is demanded
			// only then. The prompt text counts as no name, because Leave puts it back whenever
			// the box is blank.
			if (templateNameTextBox.Visible)
			{
                string templateName = this.templateNameTextBox.Text.Trim();
				if (templateName.Length == 0 ||
					templateName == enterNameText)
				{
					errorProviderFix.SetError(templateNameTextBox, "Template name required");
					templateNameTextBox.Focus();
					return;
				}
			}

			int count = objectsListView.CheckedItems.Count;
			checkedObjects = new int[count];
			for (int i = 0; i < count; ++i)
			{
				// Tag holds the ObjectId value set in Load, and this cast requires that column to
				// hold an int. The array follows the CheckedItems order after sorting.
				checkedObjects[i] = (int)objectsListView.CheckedItems[i].Tag;
			}
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void ObjectFilter_Load(object sender, System.EventArgs e)
		{
			objectsListView.BeginUpdate();
			objectsListView.Items.Clear();

            ListViewItem item;

            // Rows whose ModuleTypeId is DBNull are skipped even when no module type filter is
            // set.
            foreach (System.Data.DataRowView vRow in MainForm.Instance.ObjectsForm.ObjectsBindingSource)
			{
                if ((vRow["ModuleTypeId"] is System.DBNull) == false)
                {
                    ModuleType type = (ModuleType)vRow["ModuleTypeId"];
                    int moduleTypeModificationId = 0;

                    // The column check lets this work on tables that have no modification column
                    // at all.
                    if (vRow.DataView.Table.Columns.Contains("ModuleTypeModificationId") && !(vRow["ModuleTypeModificationId"] is DBNull))
                    {
                        moduleTypeModificationId = Convert.ToInt32(vRow["ModuleTypeModificationId"]);
                    }
                    
                    if (moduleType == ModuleType.None || moduleType == type)
                    {
                        if (_moduleTypeModificationId == -1 || moduleTypeModificationId == _moduleTypeModificationId)
                        {
                            item = objectsListView.Items.Add(vRow["Number"].ToString());
                            item.SubItems.Add(vRow["Comment"].ToString());
                            item.Tag = vRow["ObjectId"];
                        }
                    }
                }
			}

			new ListViewColumnSorter(objectsListView).Order = SortOrder.Ascending;
			// Sorting happens inside BeginUpdate/EndUpdate, so the list redraws once after all
			// rows are added.
			objectsListView.Sort();
			objectsListView.EndUpdate();

			templateNameTextBox.Text = enterNameText;
			templateNameTextBox.Font = new Font(templateNameTextBox.Font, FontStyle.Italic);
			templateNameTextBox.ForeColor = Color.Gray;
		}

		private void selectAllButton_Click(object sender, System.EventArgs e)
		{
			// While save-global is checked, every item must stay checked and the list is disabled,
			// so these buttons do nothing.
			if (!saveGlobalCheckBox.Checked)
			{
				ChangeAllItemsChecking(true);
			}
		}

		private void ChangeAllItemsChecking(bool select)
		{
			foreach (ListViewItem item in objectsListView.Items)
			{
				item.Checked = select;
			}
		}

		private void deselectAllButton_Click(object sender, System.EventArgs e)
		{
			if (!saveGlobalCheckBox.Checked)
			{
				ChangeAllItemsChecking(false);
			}
		}

		private void saveGlobalCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (saveGlobalCheckBox.Checked)
			{
				ChangeAllItemsChecking(true);
				objectsListView.Enabled = false;
				templateNameTextBox.Visible = true;
				templateNameTextBox.Focus();
			}
			else
			{
				// Unchecking clears every check rather than restoring the earlier selection, and
				// it puts the prompt text back before hiding the box.
				ChangeAllItemsChecking(false);
				objectsListView.Enabled = true;
				templateNameTextBox.Text = enterNameText;
				templateNameTextBox.Visible = false;
			}
		}

		private void templateNameTextBox_Enter(object sender, System.EventArgs e)
		{
			// The box is cleared only when it holds the prompt, so a name the user typed survives
			// when the box gets focus again.
			if (templateNameTextBox.Text == enterNameText)
			{
				templateNameTextBox.Font = new Font(templateNameTextBox.Font, FontStyle.Regular);
				templateNameTextBox.ForeColor = SystemColors.WindowText;
				templateNameTextBox.Text = string.Empty;
			}
		}

		private void templateNameTextBox_Leave(object sender, System.EventArgs e)
		{
			// This removes the "Template name required" error that OK sets, once focus moves away
			// from the box.
			errorProviderFix.SetError(templateNameTextBox, string.Empty);
			if (templateNameTextBox.Text.Trim().Length == 0)
			{
				templateNameTextBox.Text = enterNameText;
				templateNameTextBox.Font = new Font(templateNameTextBox.Font, FontStyle.Italic);
				templateNameTextBox.ForeColor = Color.Gray;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns errorProviderFix, so disposing it also releases the error provider.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectSelector));
			this.objectsListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.selectAllButton = new System.Windows.Forms.Button();
			this.deselectAllButton = new System.Windows.Forms.Button();
			this.saveGlobalCheckBox = new System.Windows.Forms.CheckBox();
			this.templateNameTextBox = new System.Windows.Forms.TextBox();
			this.errorProviderFix = new ErrorProviderFix(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFix)).BeginInit();
			this.SuspendLayout();
			// 
			// objectsListView
			// 
			resources.ApplyResources(this.objectsListView, "objectsListView");
			this.objectsListView.AllowColumnReorder = true;
			this.objectsListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.objectsListView.CheckBoxes = true;
			this.objectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4});
			this.objectsListView.FullRowSelect = true;
			this.objectsListView.HideSelection = false;
			this.errorProviderFix.SetIconAlignment(this.objectsListView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("objectsListView.IconAlignment"))));
			this.errorProviderFix.SetIconPadding(this.objectsListView, ((int)(resources.GetObject("objectsListView.IconPadding"))));
			this.objectsListView.Name = "objectsListView";
			this.objectsListView.ShowItemToolTips = true;
			this.objectsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.objectsListView.UseCompatibleStateImageBehavior = false;
			this.objectsListView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.errorProviderFix.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("okButton.IconAlignment"))));
			this.errorProviderFix.SetIconPadding(this.okButton, ((int)(resources.GetObject("okButton.IconPadding"))));
			this.okButton.Name = "okButton";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProviderFix.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
			this.errorProviderFix.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.btClose_Click);
			// 
			// selectAllButton
			// 
			resources.ApplyResources(this.selectAllButton, "selectAllButton");
			this.selectAllButton.CausesValidation = false;
			this.errorProviderFix.SetIconAlignment(this.selectAllButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectAllButton.IconAlignment"))));
			this.errorProviderFix.SetIconPadding(this.selectAllButton, ((int)(resources.GetObject("selectAllButton.IconPadding"))));
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// deselectAllButton
			// 
			resources.ApplyResources(this.deselectAllButton, "deselectAllButton");
			this.deselectAllButton.CausesValidation = false;
			this.errorProviderFix.SetIconAlignment(this.deselectAllButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("deselectAllButton.IconAlignment"))));
			this.errorProviderFix.SetIconPadding(this.deselectAllButton, ((int)(resources.GetObject("deselectAllButton.IconPadding"))));
			this.deselectAllButton.Name = "deselectAllButton";
			this.deselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
			// 
			// saveGlobalCheckBox
			// 
			resources.ApplyResources(this.saveGlobalCheckBox, "saveGlobalCheckBox");
			this.saveGlobalCheckBox.CausesValidation = false;
			this.errorProviderFix.SetIconAlignment(this.saveGlobalCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("saveGlobalCheckBox.IconAlignment"))));
			this.errorProviderFix.SetIconPadding(this.saveGlobalCheckBox, ((int)(resources.GetObject("saveGlobalCheckBox.IconPadding"))));
			this.saveGlobalCheckBox.Name = "saveGlobalCheckBox";
			this.saveGlobalCheckBox.UseVisualStyleBackColor = true;
			this.saveGlobalCheckBox.CheckedChanged += new System.EventHandler(this.saveGlobalCheckBox_CheckedChanged);
			// 
			// templateNameTextBox
			// 
			resources.ApplyResources(this.templateNameTextBox, "templateNameTextBox");
			this.templateNameTextBox.CausesValidation = false;
			this.errorProviderFix.SetIconAlignment(this.templateNameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("templateNameTextBox.IconAlignment"))));
			this.errorProviderFix.SetIconPadding(this.templateNameTextBox, ((int)(resources.GetObject("templateNameTextBox.IconPadding"))));
			this.templateNameTextBox.Name = "templateNameTextBox";
			this.templateNameTextBox.Enter += new System.EventHandler(this.templateNameTextBox_Enter);
			this.templateNameTextBox.Leave += new System.EventHandler(this.templateNameTextBox_Leave);
			// 
			// errorProviderFix
			// 
			this.errorProviderFix.ContainerControl = this;
			resources.ApplyResources(this.errorProviderFix, "errorProviderFix");
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.Controls.Add(this.templateNameTextBox);
			this.Controls.Add(this.saveGlobalCheckBox);
			this.Controls.Add(this.deselectAllButton);
			this.Controls.Add(this.selectAllButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.objectsListView);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectSelector";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ObjectFilter_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFix)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
