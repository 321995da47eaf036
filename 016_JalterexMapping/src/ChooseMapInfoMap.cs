using System.ComponentModel;
using System.Windows.Forms;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Provides user with a possibility to choose between the MapX and MapXtreme map info.
    /// </summary>
    public class ChooseMapInfoMap : Form
    {
        /// <summary>
        /// Defines standard auxiliary Container used by .NET framework for this class. 
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Defines the first informational label.
        /// </summary>
        private Label label1;

        /// <summary>
        /// Defines OK button.
        /// </summary>
        private Button okButton;

        /// <summary>
        /// Defines Cancel button.
        /// </summary>
        private Button cancelButton;

        /// <summary>
        /// Defines the second informational label.
        /// </summary>
        private Label label2;

        /// <summary>
        /// Defines a radio button that provides user with a possibility to choose the MapX map info to work with.
        /// </summary>
        internal RadioButton mapxRadioButton;

        /// <summary>
        /// Defines a radio button that provides user with a possibility to choose the MapXtreme map info to work with.
        /// </summary>
        internal RadioButton mapXtremeRadioButton;

        /// <summary>
        /// Initializes a new ChooseMapInfoMap object.
        /// </summary>
        public ChooseMapInfoMap()
        {
            // The dialog starts with MapX checked. OK and Cancel close it with DialogResult OK or
            // Cancel, and Enter and Escape trigger them.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether user has chosen to work with the MapX map info.
        /// </summary>
        public bool MapXSelected
        {
            get
            {
                return this.mapxRadioButton.Checked;
            }

            set
            {
                // Both radio buttons sit directly on the form, so Windows Forms keeps at most one
                // of them checked. Checking one clears the other.
                this.mapxRadioButton.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether user has chosen to work with the MapXtreme map info.
        /// </summary>
        public bool MapXtremeSelected
        {
            get
            {
                return this.mapXtremeRadioButton.Checked;
            }

            set
            {
                // Setting false only unchecks this button and does not check the other one, so
                // both can end up unchecked.
                this.mapXtremeRadioButton.Checked = value;
            }
        }

        /// <summary>
        /// When disposing from the component, the given resources will be disposed.
        /// </summary>
        /// <param name="disposing">defines if one of the giver resources will be disposed as well.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs only on an explicit dispose. The base call always follows, so the form's own
            // controls are still released.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the controls for this form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ChooseMapInfoMap));
            this.mapxRadioButton = new RadioButton();
            this.mapXtremeRadioButton = new RadioButton();
            this.label1 = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.label2 = new Label();
            this.SuspendLayout();
            resources.ApplyResources(this.mapxRadioButton, "mapxRadioButton");
            this.mapxRadioButton.Checked = true;
            this.mapxRadioButton.Name = "mapxRadioButton";
            this.mapxRadioButton.TabStop = true;
            this.mapxRadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.mapXtremeRadioButton, "mapXtremeRadioButton");
            this.mapXtremeRadioButton.Name = "mapXtremeRadioButton";
            this.mapXtremeRadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.okButton.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mapXtremeRadioButton);
            this.Controls.Add(this.mapxRadioButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseMapInfoMap";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
