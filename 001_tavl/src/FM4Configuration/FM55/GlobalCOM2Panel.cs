/*
 * A settings panel for the COM2 serial port: baud rate, port mode, parity, binary timeout, three
 * prefix bytes, and two hidden groups of six polynomial coefficients each. The constructor builds
 * the designer controls, then fills the lookups and numeric ranges, then registers the editable
 * values in a ConfigurationSection. Changing the mode drives most of the logic. The new mode is
 * checked against the COM1 and RS485 modes held on ConfigurationForm.Instance and reverted on
 * conflict, and the accepted mode is stored back there. The mode then picks a matching baud rate
 * and decides whether prefixes and parity can be edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using System.ComponentModel;

namespace tavl.FM4Configuration.FM55
{
	public partial class GlobalCOM2Panel : ConfigurationPanel
	{
		#region Public & Private methods and properties

		/// <summary>
		/// Display text from resources paired with the numeric rate used as the edit value.
		/// ChangeBaudRate assigns these numbers directly, so a rate it sets must appear here to
		/// show up in the lookup.
		/// </summary>
		private static readonly KeyValuePair<string, int>[] Com2Baudrate = new[]
		{
			new KeyValuePair<string, int>(Properties.Resources.Baudrate_9600, 9600),
			new KeyValuePair<string, int>(Properties.Resources.Baudrate_10400, 10400),
			new KeyValuePair<string, int>(Properties.Resources.Baudrate_19200, 19200),
			new KeyValuePair<string, int>(Properties.Resources.Baudrate_56000, 56000),
			new KeyValuePair<string, int>(Properties.Resources.Baudrate_57600, 57600),
			new KeyValuePair<string, int>(Properties.Resources.Baudrate_115200, 115200)
		};
		
		/// <summary>
		/// Numeric mode codes that the handlers compare against. For example, 97 is the entry
		/// labelled LLS mode, and 161 and 177 are the two TCP link entries.
		/// </summary>
		private static readonly KeyValuePair<string, int>[] Com2Mode = new[]
		{
			new KeyValuePair<string, int>(Properties.Resources.Mode_Silent_Mode, 5),
			new KeyValuePair<string, int>(Properties.Resources.Mode_FM_Log_Mode, 13),
			new KeyValuePair<string, int>(Properties.Resources.Mode_NMEA_Log_Mode, 15),
			new KeyValuePair<string, int>(Properties.Resources.Mode_LLS_Mode, 97),
			new KeyValuePair<string, int>(Properties.Resources.Mode_LCD_Mode, 98),
			new KeyValuePair<string, int>(Properties.Resources.Mode_RFID_Mode, 99),
			new KeyValuePair<string, int>(Properties.Resources.Mode_RFID_MF7_Mode, 100),
			new KeyValuePair<string, int>(Properties.Resources.Mode_Garmin_Mode, 101),
			new KeyValuePair<string, int>(Properties.Resources.Mode_TCP_Link_Mode, 161),
			new KeyValuePair<string, int>(Properties.Resources.Mode_TCP_Link_Mode_Binary, 177)
		};
	  
		/// <summary>
		/// Order matters because the mode handler selects parity by ItemIndex, where index 1 is the
		/// Even entry.
		/// </summary>
		private static readonly KeyValuePair<string, int>[] Parity = new[]
		{
			new KeyValuePair<string, int>(Properties.Resources.None,0),
			new KeyValuePair<string, int>(Properties.Resources.Even,1),
			new KeyValuePair<string, int>(Properties.Resources.Odd,2)
		};

		/// <summary>
		/// The setup helpers use controls created by InitializeComponent, so it has to run first.
		/// The lookups are filled before the parameter objects are built from them.
		/// </summary>
		public GlobalCOM2Panel()
		{
			InitializeComponent();
			SetConfigurationControlsProperties();
			SetConfigurationSection();

			// Both coefficient groups start hidden. Only the advanced LLS button shows them again.
			polynomsForLLS1groupBox.Visible = polynomsForLLS2groupBox.Visible = false;
			topLabel.Text = Properties.Resources.COM2;
		}

		/// <summary>
		/// Item index of the parity last chosen while the mode was neither 99 nor 100. It is
		/// restored when the mode leaves those two codes.
		/// </summary>
		private int _prevParity;

		/// <summary>
		/// Sets the baud rate to match the mode read from the given editor: 97 gives 19200, 98 and
		/// 99 give 57600, and 100 and 101 give 9600. Any other code leaves the current baud rate as
		/// it is.
		/// </summary>
		private void ChangeBaudRate(LookUpEdit lookUpEdit)
		{
			LookUpEdit com2Rate = com2BaudrateLookUpEdit;
			int com2ModeValue = Convert.ToInt16(lookUpEdit.EditValue);
			if (com2ModeValue == 97)
			{
				com2Rate.EditValue = 19200;
			}
			switch (com2ModeValue)
			{
				case 98:
					com2Rate.EditValue = 57600;
					break;

				case 99:
					com2Rate.EditValue = 57600;
					break;

				case 100:
					com2Rate.EditValue = 9600;
					break;

				case 101:
					com2Rate.EditValue = 9600;
					break;

				case 102:
					com2Rate.EditValue = 10400;
					break;
			}
		}


		/// <summary>
		/// Returns false when the chosen COM2 mode clashes with the COM1 mode. The clashing pairs
		/// are (COM1 98, COM2 98), (99, 99 or 100), (101, 101) and (161, 161 or 177). For example,
		/// COM1 = 99 and COM2 = 100 gives false. As a side effect, the LLS button is enabled only
		/// when both ports are in mode 97; otherwise the coefficient groups are hidden.
		/// </summary>
		private bool ComModesCompatibility()
		{
			int com1ModeValue = ConfigurationForm.Instance.Com1Mode;
			// An empty COM2 value, or a COM1 mode of -1, counts as compatible and returns before
			// the button and group updates run.
			if (com2ModeLookUpEdit.EditValue==null || com1ModeValue==-1)
				return true;
			if (com1ModeValue == 97 &&
				Convert.ToInt32(com2ModeLookUpEdit.EditValue) == 97)
			{
				advLLSSetupSimpleButton.Enabled = true;
			}
			else
			{
				advLLSSetupSimpleButton.Enabled = false;
				polynomsForLLS1groupBox.Visible = polynomsForLLS2groupBox.Visible = false;
				_polynomsVisible = !_polynomsVisible;
			}
			int com2ModeValue = Convert.ToInt16(com2ModeLookUpEdit.EditValue);

			switch (com1ModeValue)
			{
				case 98:
					if (com2ModeValue == 98)
					{
						return false;
					}
					break;

				case 99:
					if (com2ModeValue == 99)
					{
						return false;
					}
					if (com2ModeValue == 100)
					{
						return false;
					}
					break;

				case 101:
					if (com2ModeValue == 101)
					{
						return false;
					}
					break;

				case 161:
					if (com2ModeValue == 161)
					{
						return false;
					}
					if (com2ModeValue == 177)
					{
						return false;
					}	
					break;
			}

			return true;
		}
        
		/// <summary>
		/// Binds seven editors to their ConfigurationParameters ids and display names. The
		/// coefficient editors are not part of this section.
		/// </summary>
		private void SetConfigurationSection()
		{
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
			{
				com2BaudrateLookUpEdit.CreateParameterObject(ConfigurationParameters.COM2Baudrate, "COM2 Baudrate"),
                com2ModeLookUpEdit.CreateParameterObject(ConfigurationParameters.COM2, "COM2 Mode"),
			    com2ParityLookUpEdit.CreateParameterObject(ConfigurationParameters.COM2Parity, "COM2 Parity"),
			    com2BinaryTimeoutSpinEdit.CreateParameterObject<int>(ConfigurationParameters.COM2BinaryTimeout, "Binary Timeout"),
			    com2Prefix1SpinEdit.CreateParameterObject<int>(ConfigurationParameters.COM2Prefix1, "COM2 Prefix 1"),
			    com2Prefix2SpinEdit.CreateParameterObject<int>(ConfigurationParameters.COM2Prefix2, "COM2 Prefix 2"),
			    com2Prefix3SpinEdit.CreateParameterObject<int>(ConfigurationParameters.COM2Prefix3, "COM2 Prefix 3"),
            });
		}

		/// <summary>
		/// Baud rate defaults to 9600 and mode to 5, the silent-mode entry. The coefficient editors
		/// use a step of 0.00000001, matching their N8 display format. Only the a1 coefficients
		/// start at 1; the others start at 0.
		/// </summary>
		private void SetConfigurationControlsProperties()
		{
			com2BaudrateLookUpEdit.Initialize(Com2Baudrate, Convert.ToInt16(9600)); 
			com2ModeLookUpEdit.Initialize(Com2Mode, Convert.ToInt16(5)); 
            com2ParityLookUpEdit.Initialize(Parity);
			com2BinaryTimeoutSpinEdit.Numberize(1, 255, 1, 10);
			com2Prefix1SpinEdit.Numberize(0, 255, 1, 0);
			com2Prefix2SpinEdit.Numberize(0, 255, 1, 0);
			com2Prefix3SpinEdit.Numberize(0, 255, 1, 0);

			a0LLS1SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a1LLS1SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)1.00000000);
			a2LLS1SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a3LLS1SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a4LLS1SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a5LLS1SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);

			a0LLS2SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a1LLS2SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)1.00000000);
			a2LLS2SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a3LLS2SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a4LLS2SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
			a5LLS2SpinEdit.Numberize(-9000000, 9000000, (decimal)0.00000001, (decimal)0.00000000);
		}
        
		/// <summary>
		/// Returns false only when RS485 is in mode 97 and COM1 or COM2 is also in mode 97. For
		/// example, RS485 = 97, COM1 = 5 and COM2 = 97 gives false.
		/// </summary>
		private bool CompatibleWithRs485()
		{
			return !(ConfigurationForm.Instance.Rs485Mode == 97 &&
			         (ConfigurationForm.Instance.Com1Mode == 97 ||
			          (int) com2ModeLookUpEdit.EditValue == 97));
		}

		/// <summary>
		/// Runs in order: the COM1 check, the RS485 check, storing the mode, setting the baud rate,
		/// enabling the prefixes, and handling parity. On a conflict the warning is shown and the
		/// mode is set back to the last stored value.
		/// </summary>
		private void com2ModeLookUpEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (!ComModesCompatibility())
			{
				
				XtraMessageBox.Show(Properties.Resources.Com2ModeCompatibilityWarning, "", MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				// Assigning EditValue here can raise this handler again with the reverted value.
				com2ModeLookUpEdit.EditValue = ConfigurationForm.Instance.Com2Mode;
			}
			if (!CompatibleWithRs485())
			{
				XtraMessageBox.Show(string.Format(Properties.Resources.ComAndRs485CompatibilityWarning, 2), "", MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				com2ModeLookUpEdit.EditValue = ConfigurationForm.Instance.Com2Mode;
			}

			// Shared form state. The reverts above read the previous accepted mode from here, so
			// it is updated only after both checks pass.
			ConfigurationForm.Instance.Com2Mode = Convert.ToInt16(com2ModeLookUpEdit.EditValue);

			ChangeBaudRate((LookUpEdit) sender);

			ChangeBaudRate((LookUpEdit) sender);

            // Prefixes and parity are editable only in modes 161 and 177. In every other mode they
            // stay disabled.
            if (com2ModeLookUpEdit.EditValue.ToString() == "161" || com2ModeLookUpEdit.EditValue.ToString() == "177")
			{
                com2Prefix1SpinEdit.Enabled = true;
                com2Prefix2SpinEdit.Enabled = true;
                com2Prefix3SpinEdit.Enabled = true;
                com2ParityLookUpEdit.Enabled = true;
			}
			else
			{
				com2Prefix1SpinEdit.Enabled = false;
				com2Prefix2SpinEdit.Enabled = false;
				com2Prefix3SpinEdit.Enabled = false;
                com2ParityLookUpEdit.Enabled = false;
			}

            // Modes 99 and 100 force parity to index 1. Any other mode restores the index
            // remembered in _prevParity.
            if (com2ModeLookUpEdit.EditValue.ToString() == "99" || com2ModeLookUpEdit.EditValue.ToString() == "100")
			{
                com2ParityLookUpEdit.ItemIndex = 1;
			}
            else if (Parity.Length > 0)
			{
                com2ParityLookUpEdit.ItemIndex = _prevParity;
			}

            // Parity is remembered only outside modes 99 and 100, so the forced value never
            // replaces the user's choice.
            if (com2ModeLookUpEdit.EditValue.ToString() != "99" && com2ModeLookUpEdit.EditValue.ToString() != "100")
			{
                _prevParity = com2ParityLookUpEdit.ItemIndex;
			}
		}

		/// <summary>
		/// Also raised when the mode handler sets ItemIndex. The same mode guard keeps a forced
		/// value out of _prevParity.
		/// </summary>
		private void com2ParityLookUpEdit_EditValueChanged(object sender, EventArgs e)
		{
            if (com2ModeLookUpEdit.EditValue.ToString() != "99" && com2ModeLookUpEdit.EditValue.ToString() != "100")
			{
                _prevParity = com2ParityLookUpEdit.ItemIndex;
			}
		}

        /// <summary>
        /// Both groups take the flag's current value, and then the flag flips. Starting from false,
        /// the first click leaves them hidden and the second click shows them.
        /// </summary>
        private void OnAdvLLSSetupSimpleButtonClick(object sender, EventArgs e)
        {
            polynomsForLLS1groupBox.Visible = polynomsForLLS2groupBox.Visible = _polynomsVisible;
            _polynomsVisible = !_polynomsVisible;
        }
        #endregion

        /// <summary>
        /// The visibility that the next button click will apply to both coefficient groups.
        /// </summary>
        private bool _polynomsVisible;

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container created in InitializeComponent, along with what it
            // owns, such as pinErrorProvider.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalCOM2Panel));
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.polynomsForLLS2groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.a0LLS2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a1LLS2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a2LLS2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a3LLS2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a4LLS2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a5LLS2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.polynomsForLLS1groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.a0LLS1SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a1LLS1SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a2LLS1SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a3LLS1SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a4LLS1SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.a5LLS1SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.com2BaudrateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.com2Prefix3SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.com2Prefix2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.com2Prefix1SpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.com2BinaryTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.com2ModeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.com2ParityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.advLLSSetupSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.polynomsForLLS2groupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.a0LLS2SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a1LLS2SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a2LLS2SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a3LLS2SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a4LLS2SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a5LLS2SpinEdit.Properties)).BeginInit();
            this.polynomsForLLS1groupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.a0LLS1SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a1LLS1SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a2LLS1SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a3LLS1SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a4LLS1SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a5LLS1SpinEdit.Properties)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.com2BaudrateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2Prefix3SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2Prefix2SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2Prefix1SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2BinaryTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2ModeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2ParityLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // pinErrorProvider
            // 
            this.pinErrorProvider.ContainerControl = this;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.polynomsForLLS2groupBox);
            this.groupBox5.Controls.Add(this.polynomsForLLS1groupBox);
            this.groupBox5.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // polynomsForLLS2groupBox
            // 
            this.polynomsForLLS2groupBox.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.polynomsForLLS2groupBox, "polynomsForLLS2groupBox");
            this.polynomsForLLS2groupBox.Name = "polynomsForLLS2groupBox";
            this.polynomsForLLS2groupBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.a0LLS2SpinEdit, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.a1LLS2SpinEdit, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.a2LLS2SpinEdit, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.a3LLS2SpinEdit, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.a4LLS2SpinEdit, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.a5LLS2SpinEdit, 1, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // a0LLS2SpinEdit
            // 
            resources.ApplyResources(this.a0LLS2SpinEdit, "a0LLS2SpinEdit");
            this.a0LLS2SpinEdit.Name = "a0LLS2SpinEdit";
            this.a0LLS2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a0LLS2SpinEdit.Properties.Buttons"))))});
            this.a0LLS2SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a0LLS2SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a0LLS2SpinEdit.Properties.Mask.EditMask = resources.GetString("a0LLS2SpinEdit.Properties.Mask.EditMask");
            // 
            // a1LLS2SpinEdit
            // 
            resources.ApplyResources(this.a1LLS2SpinEdit, "a1LLS2SpinEdit");
            this.a1LLS2SpinEdit.Name = "a1LLS2SpinEdit";
            this.a1LLS2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a1LLS2SpinEdit.Properties.Buttons"))))});
            this.a1LLS2SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a1LLS2SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a1LLS2SpinEdit.Properties.Mask.EditMask = resources.GetString("a1LLS2SpinEdit.Properties.Mask.EditMask");
            // 
            // a2LLS2SpinEdit
            // 
            resources.ApplyResources(this.a2LLS2SpinEdit, "a2LLS2SpinEdit");
            this.a2LLS2SpinEdit.Name = "a2LLS2SpinEdit";
            this.a2LLS2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a2LLS2SpinEdit.Properties.Buttons"))))});
            this.a2LLS2SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a2LLS2SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a2LLS2SpinEdit.Properties.Mask.EditMask = resources.GetString("a2LLS2SpinEdit.Properties.Mask.EditMask");
            // 
            // a3LLS2SpinEdit
            // 
            resources.ApplyResources(this.a3LLS2SpinEdit, "a3LLS2SpinEdit");
            this.a3LLS2SpinEdit.Name = "a3LLS2SpinEdit";
            this.a3LLS2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a3LLS2SpinEdit.Properties.Buttons"))))});
            this.a3LLS2SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a3LLS2SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a3LLS2SpinEdit.Properties.Mask.EditMask = resources.GetString("a3LLS2SpinEdit.Properties.Mask.EditMask");
            // 
            // a4LLS2SpinEdit
            // 
            resources.ApplyResources(this.a4LLS2SpinEdit, "a4LLS2SpinEdit");
            this.a4LLS2SpinEdit.Name = "a4LLS2SpinEdit";
            this.a4LLS2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a4LLS2SpinEdit.Properties.Buttons"))))});
            this.a4LLS2SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a4LLS2SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a4LLS2SpinEdit.Properties.Mask.EditMask = resources.GetString("a4LLS2SpinEdit.Properties.Mask.EditMask");
            // 
            // a5LLS2SpinEdit
            // 
            resources.ApplyResources(this.a5LLS2SpinEdit, "a5LLS2SpinEdit");
            this.a5LLS2SpinEdit.Name = "a5LLS2SpinEdit";
            this.a5LLS2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a5LLS2SpinEdit.Properties.Buttons"))))});
            this.a5LLS2SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a5LLS2SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a5LLS2SpinEdit.Properties.Mask.EditMask = resources.GetString("a5LLS2SpinEdit.Properties.Mask.EditMask");
            // 
            // polynomsForLLS1groupBox
            // 
            this.polynomsForLLS1groupBox.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.polynomsForLLS1groupBox, "polynomsForLLS1groupBox");
            this.polynomsForLLS1groupBox.Name = "polynomsForLLS1groupBox";
            this.polynomsForLLS1groupBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.a0LLS1SpinEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.a1LLS1SpinEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.a2LLS1SpinEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.a3LLS1SpinEdit, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.a4LLS1SpinEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.a5LLS1SpinEdit, 1, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // a0LLS1SpinEdit
            // 
            resources.ApplyResources(this.a0LLS1SpinEdit, "a0LLS1SpinEdit");
            this.a0LLS1SpinEdit.Name = "a0LLS1SpinEdit";
            this.a0LLS1SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a0LLS1SpinEdit.Properties.Buttons"))))});
            this.a0LLS1SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a0LLS1SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a0LLS1SpinEdit.Properties.Mask.EditMask = resources.GetString("a0LLS1SpinEdit.Properties.Mask.EditMask");
            // 
            // a1LLS1SpinEdit
            // 
            resources.ApplyResources(this.a1LLS1SpinEdit, "a1LLS1SpinEdit");
            this.a1LLS1SpinEdit.Name = "a1LLS1SpinEdit";
            this.a1LLS1SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a1LLS1SpinEdit.Properties.Buttons"))))});
            this.a1LLS1SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a1LLS1SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a1LLS1SpinEdit.Properties.Mask.EditMask = resources.GetString("a1LLS1SpinEdit.Properties.Mask.EditMask");
            // 
            // a2LLS1SpinEdit
            // 
            resources.ApplyResources(this.a2LLS1SpinEdit, "a2LLS1SpinEdit");
            this.a2LLS1SpinEdit.Name = "a2LLS1SpinEdit";
            this.a2LLS1SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a2LLS1SpinEdit.Properties.Buttons"))))});
            this.a2LLS1SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a2LLS1SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a2LLS1SpinEdit.Properties.Mask.EditMask = resources.GetString("a2LLS1SpinEdit.Properties.Mask.EditMask");
            // 
            // a3LLS1SpinEdit
            // 
            resources.ApplyResources(this.a3LLS1SpinEdit, "a3LLS1SpinEdit");
            this.a3LLS1SpinEdit.Name = "a3LLS1SpinEdit";
            this.a3LLS1SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a3LLS1SpinEdit.Properties.Buttons"))))});
            this.a3LLS1SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a3LLS1SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a3LLS1SpinEdit.Properties.Mask.EditMask = resources.GetString("a3LLS1SpinEdit.Properties.Mask.EditMask");
            // 
            // a4LLS1SpinEdit
            // 
            resources.ApplyResources(this.a4LLS1SpinEdit, "a4LLS1SpinEdit");
            this.a4LLS1SpinEdit.Name = "a4LLS1SpinEdit";
            this.a4LLS1SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a4LLS1SpinEdit.Properties.Buttons"))))});
            this.a4LLS1SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a4LLS1SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a4LLS1SpinEdit.Properties.Mask.EditMask = resources.GetString("a4LLS1SpinEdit.Properties.Mask.EditMask");
            // 
            // a5LLS1SpinEdit
            // 
            resources.ApplyResources(this.a5LLS1SpinEdit, "a5LLS1SpinEdit");
            this.a5LLS1SpinEdit.Name = "a5LLS1SpinEdit";
            this.a5LLS1SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("a5LLS1SpinEdit.Properties.Buttons"))))});
            this.a5LLS1SpinEdit.Properties.DisplayFormat.FormatString = "N8";
            this.a5LLS1SpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.a5LLS1SpinEdit.Properties.Mask.EditMask = resources.GetString("a5LLS1SpinEdit.Properties.Mask.EditMask");
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.com2BaudrateLookUpEdit, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.label26, 0, 9);
            this.tableLayoutPanel10.Controls.Add(this.label25, 0, 8);
            this.tableLayoutPanel10.Controls.Add(this.label24, 0, 7);
            this.tableLayoutPanel10.Controls.Add(this.label23, 0, 6);
            this.tableLayoutPanel10.Controls.Add(this.label20, 0, 5);
            this.tableLayoutPanel10.Controls.Add(this.label19, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.com2Prefix3SpinEdit, 1, 9);
            this.tableLayoutPanel10.Controls.Add(this.com2Prefix2SpinEdit, 1, 8);
            this.tableLayoutPanel10.Controls.Add(this.com2Prefix1SpinEdit, 1, 7);
            this.tableLayoutPanel10.Controls.Add(this.com2BinaryTimeoutSpinEdit, 1, 6);
            this.tableLayoutPanel10.Controls.Add(this.com2ModeLookUpEdit, 1, 5);
            this.tableLayoutPanel10.Controls.Add(this.com2ParityLookUpEdit, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.advLLSSetupSimpleButton, 1, 1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // com2BaudrateLookUpEdit
            // 
            resources.ApplyResources(this.com2BaudrateLookUpEdit, "com2BaudrateLookUpEdit");
            this.com2BaudrateLookUpEdit.Name = "com2BaudrateLookUpEdit";
            this.com2BaudrateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com2BaudrateLookUpEdit.Properties.Buttons"))))});
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // com2Prefix3SpinEdit
            // 
            resources.ApplyResources(this.com2Prefix3SpinEdit, "com2Prefix3SpinEdit");
            this.com2Prefix3SpinEdit.Name = "com2Prefix3SpinEdit";
            this.com2Prefix3SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.com2Prefix3SpinEdit.Properties.Mask.EditMask = resources.GetString("com2Prefix3SpinEdit.Properties.Mask.EditMask");
            // 
            // com2Prefix2SpinEdit
            // 
            resources.ApplyResources(this.com2Prefix2SpinEdit, "com2Prefix2SpinEdit");
            this.com2Prefix2SpinEdit.Name = "com2Prefix2SpinEdit";
            this.com2Prefix2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.com2Prefix2SpinEdit.Properties.Mask.EditMask = resources.GetString("com2Prefix2SpinEdit.Properties.Mask.EditMask");
            // 
            // com2Prefix1SpinEdit
            // 
            resources.ApplyResources(this.com2Prefix1SpinEdit, "com2Prefix1SpinEdit");
            this.com2Prefix1SpinEdit.Name = "com2Prefix1SpinEdit";
            this.com2Prefix1SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.com2Prefix1SpinEdit.Properties.Mask.EditMask = resources.GetString("com2Prefix1SpinEdit.Properties.Mask.EditMask");
            // 
            // com2BinaryTimeoutSpinEdit
            // 
            resources.ApplyResources(this.com2BinaryTimeoutSpinEdit, "com2BinaryTimeoutSpinEdit");
            this.com2BinaryTimeoutSpinEdit.Name = "com2BinaryTimeoutSpinEdit";
            this.com2BinaryTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.com2BinaryTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("com2BinaryTimeoutSpinEdit.Properties.Mask.EditMask");
            // 
            // com2ModeLookUpEdit
            // 
            resources.ApplyResources(this.com2ModeLookUpEdit, "com2ModeLookUpEdit");
            this.com2ModeLookUpEdit.Name = "com2ModeLookUpEdit";
            this.com2ModeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com2ModeLookUpEdit.Properties.Buttons"))))});
            this.com2ModeLookUpEdit.EditValueChanged += new System.EventHandler(this.com2ModeLookUpEdit_EditValueChanged);
            // 
            // com2ParityLookUpEdit
            // 
            resources.ApplyResources(this.com2ParityLookUpEdit, "com2ParityLookUpEdit");
            this.com2ParityLookUpEdit.Name = "com2ParityLookUpEdit";
            this.com2ParityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com2ParityLookUpEdit.Properties.Buttons"))))});
            this.com2ParityLookUpEdit.EditValueChanged += new System.EventHandler(this.com2ParityLookUpEdit_EditValueChanged);
            // 
            // advLLSSetupSimpleButton
            // 
            resources.ApplyResources(this.advLLSSetupSimpleButton, "advLLSSetupSimpleButton");
            this.advLLSSetupSimpleButton.Name = "advLLSSetupSimpleButton";
            this.advLLSSetupSimpleButton.Click += new System.EventHandler(this.OnAdvLLSSetupSimpleButtonClick);
            // 
            // GlobalCOM2Panel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalCOM2Panel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.polynomsForLLS2groupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.a0LLS2SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a1LLS2SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a2LLS2SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a3LLS2SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a4LLS2SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a5LLS2SpinEdit.Properties)).EndInit();
            this.polynomsForLLS1groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.a0LLS1SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a1LLS1SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a2LLS1SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a3LLS1SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a4LLS1SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.a5LLS1SpinEdit.Properties)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.com2BaudrateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2Prefix3SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2Prefix2SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2Prefix1SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2BinaryTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2ModeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com2ParityLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        /// <summary>
        /// Container passed to pinErrorProvider's constructor in InitializeComponent and disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ErrorProvider pinErrorProvider;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label23;
        private SpinEdit com2BinaryTimeoutSpinEdit;
        private SpinEdit com2Prefix1SpinEdit;
        private SpinEdit com2Prefix2SpinEdit;
        private SpinEdit com2Prefix3SpinEdit;
        /// <summary>
        /// Its EditValueChanged event is wired in InitializeComponent to
        /// com2ModeLookUpEdit_EditValueChanged. That handler carries the compatibility checks, the
        /// baud rate choice and the parity rules.
        /// </summary>
        private LookUpEdit com2ModeLookUpEdit;
        private LookUpEdit com2ParityLookUpEdit;
        private LookUpEdit com2BaudrateLookUpEdit;
        private GroupBox polynomsForLLS2groupBox;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private SpinEdit a0LLS2SpinEdit;
        private SpinEdit a1LLS2SpinEdit;
        private SpinEdit a2LLS2SpinEdit;
        private SpinEdit a3LLS2SpinEdit;
        private SpinEdit a4LLS2SpinEdit;
        private SpinEdit a5LLS2SpinEdit;
        private GroupBox polynomsForLLS1groupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private SpinEdit a0LLS1SpinEdit;
        private SpinEdit a1LLS1SpinEdit;
        private SpinEdit a2LLS1SpinEdit;
        private SpinEdit a3LLS1SpinEdit;
        private SpinEdit a4LLS1SpinEdit;
        private SpinEdit a5LLS1SpinEdit;
        /// <summary>
        /// Enabled by ComModesCompatibility only while COM1 and COM2 are both in mode 97. Its click
        /// handler toggles the coefficient groups.
        /// </summary>
        private SimpleButton advLLSSetupSimpleButton;
	}
}
