namespace tavl.DataExplorer
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Base class for all explorer grids.
	/// </summary>
	public class DataExplorerGridBase : PersistableDataGridView
	{
		/// <summary>
		/// Data source of unit explorer grid.
		/// </summary>
		protected IDataSource source;
        private IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataExplorerGridBase"/> class.
        /// </summary>
        public DataExplorerGridBase()
        {
            // The runtime type name becomes the settings key, so each derived grid stores its
            // layout separately.
            Initialize(GetType().Name);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataExplorerGridBase"/> class.
        /// </summary>
        public DataExplorerGridBase(string settingsKey)
        {
            Initialize(settingsKey);
        }

        private void Initialize(string settingsKey)
        {
            InitializeComponent();

            // AutoGenerateColumns is off so columns come from CreateColumns rather than the data
            // source.
            AllowUserToDeleteRows = false;
            MultiSelect = false;
            AutoGenerateColumns = false;

            SaveSettings = true;
            // SettingsKey is set last; its setter reloads and applies the stored layout.
            SettingsKey = settingsKey;            
        }

        /// <summary>
		/// Gets or sets the data source of unit explorer grid.
		/// </summary>
		public IDataSource Source
		{
			get { return this.source; }
			set
			{
				this.source = value;
				if (this.source != null)
				{
					// Sort runs after binding, since sorting needs bound columns.
					this.DataSource = this.source.BindingSource;
					Sort();
				}
			}
		}

		/// <summary>
		/// Creates columns.
		/// </summary>
		public virtual void CreateColumns()
		{
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> if managed resources should be disposed; otherwise, <b>false</b>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // DataExplorerGridBase
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToResizeRows = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
