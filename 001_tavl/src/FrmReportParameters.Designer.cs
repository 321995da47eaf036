namespace tavl
{
    partial class FrmReportParameters
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportParameters));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.resetBaseButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.resetButton43 = new System.Windows.Forms.Button();
            this.resetButton44 = new System.Windows.Forms.Button();
            this.resetButton45 = new System.Windows.Forms.Button();
            this.resetButton46 = new System.Windows.Forms.Button();
            this.resetButton47 = new System.Windows.Forms.Button();
            this.resetButton48 = new System.Windows.Forms.Button();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.resetButton10 = new System.Windows.Forms.Button();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.resetButton20 = new System.Windows.Forms.Button();
            this.resetButton21 = new System.Windows.Forms.Button();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.resetButton11 = new System.Windows.Forms.Button();
            this.resetButton12 = new System.Windows.Forms.Button();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.resetButton19 = new System.Windows.Forms.Button();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.resetButton24 = new System.Windows.Forms.Button();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.resetButton25 = new System.Windows.Forms.Button();
            this.resetButton26 = new System.Windows.Forms.Button();
            this.resetButton27 = new System.Windows.Forms.Button();
            this.resetButton32 = new System.Windows.Forms.Button();
            this.resetButton33 = new System.Windows.Forms.Button();
            this.resetButton39 = new System.Windows.Forms.Button();
            this.resetButton34 = new System.Windows.Forms.Button();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.resetButton4 = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.resetButton16 = new System.Windows.Forms.Button();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.resetButton7 = new System.Windows.Forms.Button();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.resetButton5 = new System.Windows.Forms.Button();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.resetButton6 = new System.Windows.Forms.Button();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.resetButton9 = new System.Windows.Forms.Button();
            this.resetButton31 = new System.Windows.Forms.Button();
            this.resetButton40 = new System.Windows.Forms.Button();
            this.resetButton41 = new System.Windows.Forms.Button();
            this.resetButton42 = new System.Windows.Forms.Button();
            this.tabControlReportParams = new System.Windows.Forms.TabControl();
            this.tabPageCommon = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.minimalMovementTimeLabel = new System.Windows.Forms.Label();
            this.labelNodatatimeout = new System.Windows.Forms.Label();
            this.resetButton3 = new System.Windows.Forms.Button();
            this.resetButton14 = new System.Windows.Forms.Button();
            this.cmb_RP_GL_DISTANCESOURCE = new System.Windows.Forms.ComboBox();
            this.dtp_RP_GL_NODATATIMEOUT = new System.Windows.Forms.DateTimePicker();
            this.labelFuel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cmb_RP_GL_FUELSOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton15 = new System.Windows.Forms.Button();
            this.labelMinFuelAlmmount = new System.Windows.Forms.Label();
            this.labelMaxFuelRate = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.numUD_RP_GL_MINFUELAMOUNT = new System.Windows.Forms.NumericUpDown();
            this.numUD_RP_GL_MAXFUELRATE = new System.Windows.Forms.NumericUpDown();
            this.resetButton17 = new System.Windows.Forms.Button();
            this.resetButton18 = new System.Windows.Forms.Button();
            this.labelSpeedDataSource = new System.Windows.Forms.Label();
            this.cmb_RP_GL_SPEEDSOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton2 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabPageGeo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton30 = new System.Windows.Forms.Button();
            this.resetButton29 = new System.Windows.Forms.Button();
            this.txt_RP_GL_GEOINFOFORMATADDRESS = new System.Windows.Forms.TextBox();
            this.txt_RP_GL_GEOINFOFORMATPLACE = new System.Windows.Forms.TextBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.labelGeoinfoformatForAddress = new System.Windows.Forms.Label();
            this.labelGeoinfoformatForPlace = new System.Windows.Forms.Label();
            this.resetButton23 = new System.Windows.Forms.Button();
            this.resetButton22 = new System.Windows.Forms.Button();
            this.resetButton13 = new System.Windows.Forms.Button();
            this.txt_RP_GL_GEOINFOFORMAT = new System.Windows.Forms.TextBox();
            this.txt_RP_GL_MAPNAME = new System.Windows.Forms.TextBox();
            this.cmb_RP_GL_PLACEINFOSOURCE = new System.Windows.Forms.ComboBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.labelGeoinfoformat = new System.Windows.Forms.Label();
            this.labelMapName = new System.Windows.Forms.Label();
            this.labelPlaceInfo = new System.Windows.Forms.Label();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.labelRgeo = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.cmb_RP_GL_RGEOINFOSOURCE = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.cmb_RP_GL_SHOWLASTSTOP = new System.Windows.Forms.ComboBox();
            this.resetButton8 = new System.Windows.Forms.Button();
            this.tabPageGasTank = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.dtp_RP_GL_MAXTIMEGAP = new System.Windows.Forms.DateTimePicker();
            this.labelMaxtimegap = new System.Windows.Forms.Label();
            this.numUD_RP_GL_FUELADJPOINTS2 = new System.Windows.Forms.NumericUpDown();
            this.numUD_RP_GL_FUELADJPOINTS1 = new System.Windows.Forms.NumericUpDown();
            this.dtp_RP_GL_FUELADJTIME = new System.Windows.Forms.DateTimePicker();
            this.labelAdjpoints2 = new System.Windows.Forms.Label();
            this.labelAdjpoints1 = new System.Windows.Forms.Label();
            this.labelAdjTime = new System.Windows.Forms.Label();
            this.numUD_RP_GL_MOVINGDELTA = new System.Windows.Forms.NumericUpDown();
            this.labelMovingDelta = new System.Windows.Forms.Label();
            this.numUD_RP_GL_GASTANKDELTA = new System.Windows.Forms.NumericUpDown();
            this.labelGasTankDelta = new System.Windows.Forms.Label();
            this.tabPageWorkTime = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.dtp_RP_GL_NIGHTTIMEPOINT = new System.Windows.Forms.DateTimePicker();
            this.dtp_RP_GL_DAYTIMEPOINT = new System.Windows.Forms.DateTimePicker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtp_RP_GL_WORKTIMEENDS = new System.Windows.Forms.DateTimePicker();
            this.dtp_RP_GL_WORKTIMEBEGINS = new System.Windows.Forms.DateTimePicker();
            this.ckb_RP_GL_SEPARATEWORKTIME = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelWorkTimeEndsAt = new System.Windows.Forms.Label();
            this.labelWorkTimeBegins = new System.Windows.Forms.Label();
            this.tabPageTemperature = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ckb_RP_GL_TEMPERATURESHOWERRORS = new System.Windows.Forms.CheckBox();
            this.numUD_RP_GL_MAXDATATIMESPAN = new System.Windows.Forms.NumericUpDown();
            this.dtp_RP_GL_TEMPERATURESHOWPERIOD = new System.Windows.Forms.DateTimePicker();
            this.dtp_RP_GL_TEMPERATUREMINCHANGETIME = new System.Windows.Forms.DateTimePicker();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.labelShowTempErr = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labelTempShowPeriod = new System.Windows.Forms.Label();
            this.labelMinTempChangeTime = new System.Windows.Forms.Label();
            this.numUD_RP_GL_TEMPERATUREMAX = new System.Windows.Forms.NumericUpDown();
            this.numUD_RP_GL_TEMPERATUREMIN = new System.Windows.Forms.NumericUpDown();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.labelMaxTemp = new System.Windows.Forms.Label();
            this.labelMinTemp = new System.Windows.Forms.Label();
            this.tabPageTripStop = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtp_RP_GL_MINENGINETIME = new System.Windows.Forms.DateTimePicker();
            this.minimalStopTimeLabel = new System.Windows.Forms.Label();
            this.dtp_RP_GL_MINSPEEDTIME = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_RP_GL_MAXSTOPSPEED = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_RP_GL_TRIPSTOP = new System.Windows.Forms.ComboBox();
            this.tabPageZones = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.numUD_RP_GL_MAXSTOPTIMEMINUTES = new System.Windows.Forms.NumericUpDown();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.resetButton38 = new System.Windows.Forms.Button();
            this.numUD_RP_GL_MAXSTOPTIMEHOURS = new System.Windows.Forms.NumericUpDown();
            this.resetButton36 = new System.Windows.Forms.Button();
            this.resetButton37 = new System.Windows.Forms.Button();
            this.ckb_RP_GL_USEMAXSTOPTIME = new System.Windows.Forms.CheckBox();
            this.resetButton35 = new System.Windows.Forms.Button();
            this.numUD_RP_GL_MINSTOPTIMEMINUTES = new System.Windows.Forms.NumericUpDown();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.numUD_RP_GL_MINSTOPTIMEHOURS = new System.Windows.Forms.NumericUpDown();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.dtp_RP_GL_MINSTOPDURATIONINSIDEZONE = new System.Windows.Forms.DateTimePicker();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.labelMinStopInZone = new System.Windows.Forms.Label();
            this.labelMaxStopTimeMinutes = new System.Windows.Forms.Label();
            this.labelMaxStopTimeHours = new System.Windows.Forms.Label();
            this.labelUsemaxstoptime = new System.Windows.Forms.Label();
            this.labelMinStopTimeMinutes = new System.Windows.Forms.Label();
            this.labelMinStopTimeHours = new System.Windows.Forms.Label();
            this.ckb_RP_GL_USEMINSTOPTIME = new System.Windows.Forms.CheckBox();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.labelUseminstoptime = new System.Windows.Forms.Label();
            this.ckb_RP_GL_SHOWDOORS = new System.Windows.Forms.CheckBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.labelshowdoors = new System.Windows.Forms.Label();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDriverRegisteringTime = new System.Windows.Forms.Label();
            this.dtp_RP_GL_MAXROUTESEGMENTTIME = new System.Windows.Forms.DateTimePicker();
            this.dtp_RP_GL_NODRIVERDELAY = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.numUD_RP_GL_MAXROUTESEGMENTLENGTH = new System.Windows.Forms.NumericUpDown();
            this.labelMaxRouteSegmTime = new System.Windows.Forms.Label();
            this.ckb_RP_GL_SHOWONLYACTIVE = new System.Windows.Forms.CheckBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.dtp_RP_GL_MINSTOPTIME = new System.Windows.Forms.DateTimePicker();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.labelMaxRouteSegmLength = new System.Windows.Forms.Label();
            this.labelShowOnlyActive = new System.Windows.Forms.Label();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            this.tabControlReportParams.SuspendLayout();
            this.tabPageCommon.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MINFUELAMOUNT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXFUELRATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPageGeo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.tabPageGasTank.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_FUELADJPOINTS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_FUELADJPOINTS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MOVINGDELTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_GASTANKDELTA)).BeginInit();
            this.tabPageWorkTime.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPageTemperature.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXDATATIMESPAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_TEMPERATUREMAX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_TEMPERATUREMIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            this.tabPageTripStop.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tabPageZones.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXSTOPTIMEMINUTES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXSTOPTIMEHOURS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MINSTOPTIMEMINUTES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MINSTOPTIMEHOURS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            this.tabPageAdvanced.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXROUTESEGMENTLENGTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.cancelButton.Name = "cancelButton";
            this.toolTip1.SetToolTip(this.cancelButton, tavl.Properties.Resources.Cancel);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.okButton.Name = "okButton";
            this.toolTip1.SetToolTip(this.okButton, tavl.Properties.Resources.OK_and_Close);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // resetBaseButton
            // 
            resources.ApplyResources(this.resetBaseButton, "resetBaseButton");
            this.resetBaseButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.resetBaseButton.Name = "resetBaseButton";
            this.toolTip1.SetToolTip(this.resetBaseButton, tavl.Properties.Resources.reset_all_to_default);
            this.resetBaseButton.UseVisualStyleBackColor = true;
            this.resetBaseButton.Click += new System.EventHandler(this.resetBaseButton_Click);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.applyButton.Name = "applyButton";
            this.toolTip1.SetToolTip(this.applyButton, tavl.Properties.Resources.ApplyCurentValues);
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // resetButton43
            // 
            resources.ApplyResources(this.resetButton43, "resetButton43");
            this.resetButton43.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton43.Name = "resetButton43";
            this.resetButton43.Tag = "TEMPERATUREMIN";
            this.toolTip1.SetToolTip(this.resetButton43, tavl.Properties.Resources.reset_to_default);
            this.resetButton43.UseVisualStyleBackColor = true;
            // 
            // resetButton44
            // 
            resources.ApplyResources(this.resetButton44, "resetButton44");
            this.resetButton44.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton44.Name = "resetButton44";
            this.resetButton44.Tag = "TEMPERATUREMAX";
            this.toolTip1.SetToolTip(this.resetButton44, tavl.Properties.Resources.reset_to_default);
            this.resetButton44.UseVisualStyleBackColor = true;
            // 
            // resetButton45
            // 
            resources.ApplyResources(this.resetButton45, "resetButton45");
            this.resetButton45.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton45.Name = "resetButton45";
            this.resetButton45.Tag = "TEMPERATUREMINCHANGETIME";
            this.toolTip1.SetToolTip(this.resetButton45, tavl.Properties.Resources.reset_to_default);
            this.resetButton45.UseVisualStyleBackColor = true;
            // 
            // resetButton46
            // 
            resources.ApplyResources(this.resetButton46, "resetButton46");
            this.resetButton46.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton46.Name = "resetButton46";
            this.resetButton46.Tag = "TEMPERATURESHOWPERIOD";
            this.toolTip1.SetToolTip(this.resetButton46, tavl.Properties.Resources.reset_to_default);
            this.resetButton46.UseVisualStyleBackColor = true;
            // 
            // resetButton47
            // 
            resources.ApplyResources(this.resetButton47, "resetButton47");
            this.resetButton47.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton47.Name = "resetButton47";
            this.resetButton47.Tag = "MAXDATATIMESPAN";
            this.toolTip1.SetToolTip(this.resetButton47, tavl.Properties.Resources.reset_to_default);
            this.resetButton47.UseVisualStyleBackColor = true;
            // 
            // resetButton48
            // 
            resources.ApplyResources(this.resetButton48, "resetButton48");
            this.resetButton48.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton48.Name = "resetButton48";
            this.resetButton48.Tag = "TEMPERATURESHOWERRORS";
            this.toolTip1.SetToolTip(this.resetButton48, tavl.Properties.Resources.reset_to_default);
            this.resetButton48.UseVisualStyleBackColor = true;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox20.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox20, "pictureBox20");
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.TabStop = false;
            this.pictureBox20.Tag = "separateworktime_info";
            this.toolTip1.SetToolTip(this.pictureBox20, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton10
            // 
            resources.ApplyResources(this.resetButton10, "resetButton10");
            this.resetButton10.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton10.Name = "resetButton10";
            this.resetButton10.Tag = "SEPARATEWORKTIME";
            this.toolTip1.SetToolTip(this.resetButton10, tavl.Properties.Resources.reset_to_default);
            this.resetButton10.UseVisualStyleBackColor = true;
            // 
            // pictureBox16
            // 
            this.pictureBox16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox16.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox16, "pictureBox16");
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.TabStop = false;
            this.pictureBox16.Tag = "worktimebeginsat_info";
            this.toolTip1.SetToolTip(this.pictureBox16, tavl.Properties.Resources.CommonInfo);
            // 
            // pictureBox18
            // 
            this.pictureBox18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox18.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox18, "pictureBox18");
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.TabStop = false;
            this.pictureBox18.Tag = "worktimeendsat_info";
            this.toolTip1.SetToolTip(this.pictureBox18, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton20
            // 
            resources.ApplyResources(this.resetButton20, "resetButton20");
            this.resetButton20.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton20.Name = "resetButton20";
            this.resetButton20.Tag = "WORKTIMEBEGINS";
            this.toolTip1.SetToolTip(this.resetButton20, tavl.Properties.Resources.reset_to_default);
            this.resetButton20.UseVisualStyleBackColor = true;
            // 
            // resetButton21
            // 
            resources.ApplyResources(this.resetButton21, "resetButton21");
            this.resetButton21.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton21.Name = "resetButton21";
            this.resetButton21.Tag = "WORKTIMEENDS";
            this.toolTip1.SetToolTip(this.resetButton21, tavl.Properties.Resources.reset_to_default);
            this.resetButton21.UseVisualStyleBackColor = true;
            // 
            // pictureBox21
            // 
            this.pictureBox21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox21.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox21, "pictureBox21");
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.TabStop = false;
            this.pictureBox21.Tag = "daytimepoint_info";
            this.toolTip1.SetToolTip(this.pictureBox21, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton11
            // 
            resources.ApplyResources(this.resetButton11, "resetButton11");
            this.resetButton11.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton11.Name = "resetButton11";
            this.resetButton11.Tag = "DAYTIMEPOINT";
            this.toolTip1.SetToolTip(this.resetButton11, tavl.Properties.Resources.reset_to_default);
            this.resetButton11.UseVisualStyleBackColor = true;
            // 
            // resetButton12
            // 
            resources.ApplyResources(this.resetButton12, "resetButton12");
            this.resetButton12.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton12.Name = "resetButton12";
            this.resetButton12.Tag = "NIGHTTIMEPOINT";
            this.toolTip1.SetToolTip(this.resetButton12, tavl.Properties.Resources.reset_to_default);
            this.resetButton12.UseVisualStyleBackColor = true;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox17.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox17, "pictureBox17");
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.TabStop = false;
            this.pictureBox17.Tag = "gastankdelta_info";
            this.toolTip1.SetToolTip(this.pictureBox17, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton19
            // 
            resources.ApplyResources(this.resetButton19, "resetButton19");
            this.resetButton19.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton19.Name = "resetButton19";
            this.resetButton19.Tag = "GASTANKDELTA";
            this.toolTip1.SetToolTip(this.resetButton19, tavl.Properties.Resources.reset_to_default);
            this.resetButton19.UseVisualStyleBackColor = true;
            // 
            // pictureBox24
            // 
            this.pictureBox24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox24.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox24, "pictureBox24");
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.TabStop = false;
            this.pictureBox24.Tag = "movingdelta_info";
            this.toolTip1.SetToolTip(this.pictureBox24, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton24
            // 
            resources.ApplyResources(this.resetButton24, "resetButton24");
            this.resetButton24.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton24.Name = "resetButton24";
            this.resetButton24.Tag = "MOVINGDELTA";
            this.toolTip1.SetToolTip(this.resetButton24, tavl.Properties.Resources.reset_to_default);
            this.resetButton24.UseVisualStyleBackColor = true;
            // 
            // pictureBox25
            // 
            this.pictureBox25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox25.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox25, "pictureBox25");
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.TabStop = false;
            this.pictureBox25.Tag = "fueladjtime_info";
            this.toolTip1.SetToolTip(this.pictureBox25, tavl.Properties.Resources.CommonInfo);
            // 
            // pictureBox26
            // 
            this.pictureBox26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox26.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox26, "pictureBox26");
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.TabStop = false;
            this.pictureBox26.Tag = "fueladjpints1_info";
            this.toolTip1.SetToolTip(this.pictureBox26, tavl.Properties.Resources.CommonInfo);
            // 
            // pictureBox27
            // 
            this.pictureBox27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox27.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox27, "pictureBox27");
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.TabStop = false;
            this.pictureBox27.Tag = "fueladjpints2_info";
            this.toolTip1.SetToolTip(this.pictureBox27, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton25
            // 
            resources.ApplyResources(this.resetButton25, "resetButton25");
            this.resetButton25.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton25.Name = "resetButton25";
            this.resetButton25.Tag = "FUELADJTIME";
            this.toolTip1.SetToolTip(this.resetButton25, tavl.Properties.Resources.reset_to_default);
            this.resetButton25.UseVisualStyleBackColor = true;
            // 
            // resetButton26
            // 
            resources.ApplyResources(this.resetButton26, "resetButton26");
            this.resetButton26.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton26.Name = "resetButton26";
            this.resetButton26.Tag = "FUELADJPOINTS1";
            this.toolTip1.SetToolTip(this.resetButton26, tavl.Properties.Resources.reset_to_default);
            this.resetButton26.UseVisualStyleBackColor = true;
            // 
            // resetButton27
            // 
            resources.ApplyResources(this.resetButton27, "resetButton27");
            this.resetButton27.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton27.Name = "resetButton27";
            this.resetButton27.Tag = "FUELADJPOINTS2";
            this.toolTip1.SetToolTip(this.resetButton27, tavl.Properties.Resources.reset_to_default);
            this.resetButton27.UseVisualStyleBackColor = true;
            // 
            // resetButton32
            // 
            resources.ApplyResources(this.resetButton32, "resetButton32");
            this.resetButton32.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton32.Name = "resetButton32";
            this.resetButton32.Tag = "SHOWDOORS";
            this.toolTip1.SetToolTip(this.resetButton32, tavl.Properties.Resources.reset_to_default);
            this.resetButton32.UseVisualStyleBackColor = true;
            // 
            // resetButton33
            // 
            resources.ApplyResources(this.resetButton33, "resetButton33");
            this.resetButton33.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton33.Name = "resetButton33";
            this.resetButton33.Tag = "USEMINSTOPTIME";
            this.toolTip1.SetToolTip(this.resetButton33, tavl.Properties.Resources.reset_to_default);
            this.resetButton33.UseVisualStyleBackColor = true;
            // 
            // resetButton39
            // 
            resources.ApplyResources(this.resetButton39, "resetButton39");
            this.resetButton39.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton39.Name = "resetButton39";
            this.resetButton39.Tag = "MINSTOPDURATIONINSIDEZONE";
            this.toolTip1.SetToolTip(this.resetButton39, tavl.Properties.Resources.reset_to_default);
            this.resetButton39.UseVisualStyleBackColor = true;
            // 
            // resetButton34
            // 
            resources.ApplyResources(this.resetButton34, "resetButton34");
            this.resetButton34.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton34.Name = "resetButton34";
            this.resetButton34.Tag = "MINSTOPTIMEHOURS";
            this.toolTip1.SetToolTip(this.resetButton34, tavl.Properties.Resources.reset_to_default);
            this.resetButton34.UseVisualStyleBackColor = true;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox9.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Tag = "tripstop_info";
            this.toolTip1.SetToolTip(this.pictureBox9, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton4
            // 
            resources.ApplyResources(this.resetButton4, "resetButton4");
            this.resetButton4.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton4.Name = "resetButton4";
            this.resetButton4.Tag = "TRIPSTOP";
            this.toolTip1.SetToolTip(this.resetButton4, tavl.Properties.Resources.reset_to_default);
            this.resetButton4.UseVisualStyleBackColor = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Tag = "maxtimegap_info";
            this.toolTip1.SetToolTip(this.pictureBox4, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton16
            // 
            resources.ApplyResources(this.resetButton16, "resetButton16");
            this.resetButton16.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton16.Name = "resetButton16";
            this.resetButton16.Tag = "MAXTIMEGAP";
            this.toolTip1.SetToolTip(this.resetButton16, tavl.Properties.Resources.reset_to_default);
            this.resetButton16.UseVisualStyleBackColor = true;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox12.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Tag = "maxstopspeed_info";
            this.toolTip1.SetToolTip(this.pictureBox12, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton7
            // 
            resources.ApplyResources(this.resetButton7, "resetButton7");
            this.resetButton7.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton7.Name = "resetButton7";
            this.resetButton7.Tag = "MAXSTOPSPEED";
            this.toolTip1.SetToolTip(this.resetButton7, tavl.Properties.Resources.reset_to_default);
            this.resetButton7.UseVisualStyleBackColor = true;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox11.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            this.pictureBox11.Tag = "minspeedtime_info";
            this.toolTip1.SetToolTip(this.pictureBox11, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton5
            // 
            resources.ApplyResources(this.resetButton5, "resetButton5");
            this.resetButton5.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton5.Name = "resetButton5";
            this.resetButton5.Tag = "MINSPEEDTIME";
            this.toolTip1.SetToolTip(this.resetButton5, tavl.Properties.Resources.reset_to_default);
            this.resetButton5.UseVisualStyleBackColor = true;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox13.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox13, "pictureBox13");
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.TabStop = false;
            this.pictureBox13.Tag = "minenginetime_info";
            this.toolTip1.SetToolTip(this.pictureBox13, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton6
            // 
            resources.ApplyResources(this.resetButton6, "resetButton6");
            this.resetButton6.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton6.Name = "resetButton6";
            this.resetButton6.Tag = "MINENGINETIME";
            this.toolTip1.SetToolTip(this.resetButton6, tavl.Properties.Resources.reset_to_default);
            this.resetButton6.UseVisualStyleBackColor = true;
            // 
            // pictureBox19
            // 
            this.pictureBox19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox19.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox19, "pictureBox19");
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.TabStop = false;
            this.pictureBox19.Tag = "minstoptime_info";
            this.toolTip1.SetToolTip(this.pictureBox19, tavl.Properties.Resources.CommonInfo);
            // 
            // resetButton9
            // 
            resources.ApplyResources(this.resetButton9, "resetButton9");
            this.resetButton9.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton9.Name = "resetButton9";
            this.resetButton9.Tag = "MINSTOPTIME";
            this.toolTip1.SetToolTip(this.resetButton9, tavl.Properties.Resources.reset_to_default);
            this.resetButton9.UseVisualStyleBackColor = true;
            // 
            // resetButton31
            // 
            resources.ApplyResources(this.resetButton31, "resetButton31");
            this.resetButton31.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton31.Name = "resetButton31";
            this.resetButton31.Tag = "NODRIVERDELAY";
            this.toolTip1.SetToolTip(this.resetButton31, tavl.Properties.Resources.reset_to_default);
            this.resetButton31.UseVisualStyleBackColor = true;
            // 
            // resetButton40
            // 
            resources.ApplyResources(this.resetButton40, "resetButton40");
            this.resetButton40.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton40.Name = "resetButton40";
            this.resetButton40.Tag = "SHOWONLYACTIVE";
            this.toolTip1.SetToolTip(this.resetButton40, tavl.Properties.Resources.reset_to_default);
            this.resetButton40.UseVisualStyleBackColor = true;
            // 
            // resetButton41
            // 
            resources.ApplyResources(this.resetButton41, "resetButton41");
            this.resetButton41.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton41.Name = "resetButton41";
            this.resetButton41.Tag = "MAXROUTESEGMENTLENGTH";
            this.toolTip1.SetToolTip(this.resetButton41, tavl.Properties.Resources.reset_to_default);
            this.resetButton41.UseVisualStyleBackColor = true;
            // 
            // resetButton42
            // 
            resources.ApplyResources(this.resetButton42, "resetButton42");
            this.resetButton42.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton42.Name = "resetButton42";
            this.resetButton42.Tag = "MAXROUTESEGMENTTIME";
            this.toolTip1.SetToolTip(this.resetButton42, tavl.Properties.Resources.reset_to_default);
            this.resetButton42.UseVisualStyleBackColor = true;
            // 
            // tabControlReportParams
            // 
            resources.ApplyResources(this.tabControlReportParams, "tabControlReportParams");
            this.tabControlReportParams.Controls.Add(this.tabPageCommon);
            this.tabControlReportParams.Controls.Add(this.tabPageGeo);
            this.tabControlReportParams.Controls.Add(this.tabPageGasTank);
            this.tabControlReportParams.Controls.Add(this.tabPageWorkTime);
            this.tabControlReportParams.Controls.Add(this.tabPageTemperature);
            this.tabControlReportParams.Controls.Add(this.tabPageTripStop);
            this.tabControlReportParams.Controls.Add(this.tabPageZones);
            this.tabControlReportParams.Controls.Add(this.tabPageAdvanced);
            this.tabControlReportParams.Multiline = true;
            this.tabControlReportParams.Name = "tabControlReportParams";
            this.tabControlReportParams.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControlReportParams, resources.GetString("tabControlReportParams.ToolTip"));
            // 
            // tabPageCommon
            // 
            this.tabPageCommon.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabPageCommon, "tabPageCommon");
            this.tabPageCommon.Name = "tabPageCommon";
            this.tabPageCommon.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pictureBox10, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox8, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.minimalMovementTimeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNodatatimeout, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.resetButton3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton14, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_GL_DISTANCESOURCE, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtp_RP_GL_NODATATIMEOUT, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFuel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_GL_FUELSOURCE, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton15, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMinFuelAlmmount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMaxFuelRate, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox15, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUD_RP_GL_MINFUELAMOUNT, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.numUD_RP_GL_MAXFUELRATE, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.resetButton17, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.resetButton18, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelSpeedDataSource, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_GL_SPEEDSOURCE, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.resetButton2, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 1, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox10.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Tag = "nodatatimeout_info";
            this.toolTip1.SetToolTip(this.pictureBox10, tavl.Properties.Resources.CommonInfo);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox8.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Tag = "distancesource_info";
            this.toolTip1.SetToolTip(this.pictureBox8, tavl.Properties.Resources.CommonInfo);
            // 
            // minimalMovementTimeLabel
            // 
            resources.ApplyResources(this.minimalMovementTimeLabel, "minimalMovementTimeLabel");
            this.minimalMovementTimeLabel.Name = "minimalMovementTimeLabel";
            // 
            // labelNodatatimeout
            // 
            resources.ApplyResources(this.labelNodatatimeout, "labelNodatatimeout");
            this.labelNodatatimeout.Name = "labelNodatatimeout";
            // 
            // resetButton3
            // 
            resources.ApplyResources(this.resetButton3, "resetButton3");
            this.resetButton3.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton3.Name = "resetButton3";
            this.resetButton3.Tag = "DISTANCESOURCE";
            this.toolTip1.SetToolTip(this.resetButton3, tavl.Properties.Resources.reset_to_default);
            this.resetButton3.UseVisualStyleBackColor = true;
            // 
            // resetButton14
            // 
            resources.ApplyResources(this.resetButton14, "resetButton14");
            this.resetButton14.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton14.Name = "resetButton14";
            this.resetButton14.Tag = "NODATATIMEOUT";
            this.toolTip1.SetToolTip(this.resetButton14, tavl.Properties.Resources.reset_to_default);
            this.resetButton14.UseVisualStyleBackColor = true;
            // 
            // cmb_RP_GL_DISTANCESOURCE
            // 
            resources.ApplyResources(this.cmb_RP_GL_DISTANCESOURCE, "cmb_RP_GL_DISTANCESOURCE");
            this.cmb_RP_GL_DISTANCESOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_DISTANCESOURCE.FormattingEnabled = true;
            this.cmb_RP_GL_DISTANCESOURCE.Name = "cmb_RP_GL_DISTANCESOURCE";
            // 
            // dtp_RP_GL_NODATATIMEOUT
            // 
            resources.ApplyResources(this.dtp_RP_GL_NODATATIMEOUT, "dtp_RP_GL_NODATATIMEOUT");
            this.dtp_RP_GL_NODATATIMEOUT.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_NODATATIMEOUT.Name = "dtp_RP_GL_NODATATIMEOUT";
            this.dtp_RP_GL_NODATATIMEOUT.ShowUpDown = true;
            this.dtp_RP_GL_NODATATIMEOUT.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            // 
            // labelFuel
            // 
            resources.ApplyResources(this.labelFuel, "labelFuel");
            this.labelFuel.Name = "labelFuel";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Tag = "fuelsource_info";
            this.toolTip1.SetToolTip(this.pictureBox2, tavl.Properties.Resources.CommonInfo);
            // 
            // cmb_RP_GL_FUELSOURCE
            // 
            resources.ApplyResources(this.cmb_RP_GL_FUELSOURCE, "cmb_RP_GL_FUELSOURCE");
            this.cmb_RP_GL_FUELSOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_FUELSOURCE.FormattingEnabled = true;
            this.cmb_RP_GL_FUELSOURCE.Name = "cmb_RP_GL_FUELSOURCE";
            // 
            // resetButton15
            // 
            resources.ApplyResources(this.resetButton15, "resetButton15");
            this.resetButton15.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton15.Name = "resetButton15";
            this.resetButton15.Tag = "FUELSOURCE";
            this.toolTip1.SetToolTip(this.resetButton15, tavl.Properties.Resources.reset_to_default);
            this.resetButton15.UseVisualStyleBackColor = true;
            // 
            // labelMinFuelAlmmount
            // 
            resources.ApplyResources(this.labelMinFuelAlmmount, "labelMinFuelAlmmount");
            this.labelMinFuelAlmmount.Name = "labelMinFuelAlmmount";
            // 
            // labelMaxFuelRate
            // 
            resources.ApplyResources(this.labelMaxFuelRate, "labelMaxFuelRate");
            this.labelMaxFuelRate.Name = "labelMaxFuelRate";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Tag = "minfuelamount_info";
            this.toolTip1.SetToolTip(this.pictureBox5, tavl.Properties.Resources.CommonInfo);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox15.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox15, "pictureBox15");
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.TabStop = false;
            this.pictureBox15.Tag = "maxfuelrate_info";
            this.toolTip1.SetToolTip(this.pictureBox15, tavl.Properties.Resources.CommonInfo);
            // 
            // numUD_RP_GL_MINFUELAMOUNT
            // 
            resources.ApplyResources(this.numUD_RP_GL_MINFUELAMOUNT, "numUD_RP_GL_MINFUELAMOUNT");
            this.numUD_RP_GL_MINFUELAMOUNT.DecimalPlaces = 2;
            this.numUD_RP_GL_MINFUELAMOUNT.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUD_RP_GL_MINFUELAMOUNT.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_MINFUELAMOUNT.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RP_GL_MINFUELAMOUNT.Name = "numUD_RP_GL_MINFUELAMOUNT";
            this.numUD_RP_GL_MINFUELAMOUNT.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_MINFUELAMOUNT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_RP_GL_MAXFUELRATE
            // 
            resources.ApplyResources(this.numUD_RP_GL_MAXFUELRATE, "numUD_RP_GL_MAXFUELRATE");
            this.numUD_RP_GL_MAXFUELRATE.DecimalPlaces = 2;
            this.numUD_RP_GL_MAXFUELRATE.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUD_RP_GL_MAXFUELRATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_MAXFUELRATE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RP_GL_MAXFUELRATE.Name = "numUD_RP_GL_MAXFUELRATE";
            this.numUD_RP_GL_MAXFUELRATE.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_MAXFUELRATE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // resetButton17
            // 
            resources.ApplyResources(this.resetButton17, "resetButton17");
            this.resetButton17.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton17.Name = "resetButton17";
            this.resetButton17.Tag = "MINFUELAMOUNT";
            this.toolTip1.SetToolTip(this.resetButton17, tavl.Properties.Resources.reset_to_default);
            this.resetButton17.UseVisualStyleBackColor = true;
            // 
            // resetButton18
            // 
            resources.ApplyResources(this.resetButton18, "resetButton18");
            this.resetButton18.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton18.Name = "resetButton18";
            this.resetButton18.Tag = "MAXFUELRATE";
            this.toolTip1.SetToolTip(this.resetButton18, tavl.Properties.Resources.reset_to_default);
            this.resetButton18.UseVisualStyleBackColor = true;
            // 
            // labelSpeedDataSource
            // 
            resources.ApplyResources(this.labelSpeedDataSource, "labelSpeedDataSource");
            this.labelSpeedDataSource.Name = "labelSpeedDataSource";
            // 
            // cmb_RP_GL_SPEEDSOURCE
            // 
            resources.ApplyResources(this.cmb_RP_GL_SPEEDSOURCE, "cmb_RP_GL_SPEEDSOURCE");
            this.cmb_RP_GL_SPEEDSOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_SPEEDSOURCE.FormattingEnabled = true;
            this.cmb_RP_GL_SPEEDSOURCE.Name = "cmb_RP_GL_SPEEDSOURCE";
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = "SPEEDSOURCE";
            this.resetButton2.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Tag = "speedsource_info";
            this.toolTip1.SetToolTip(this.pictureBox3, tavl.Properties.Resources.CommonInfo);
            // 
            // tabPageGeo
            // 
            this.tabPageGeo.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.tabPageGeo, "tabPageGeo");
            this.tabPageGeo.Name = "tabPageGeo";
            this.tabPageGeo.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.resetButton30, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.resetButton29, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.txt_RP_GL_GEOINFOFORMATADDRESS, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.txt_RP_GL_GEOINFOFORMATPLACE, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox30, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox28, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelGeoinfoformatForAddress, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelGeoinfoformatForPlace, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.resetButton23, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.resetButton22, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.resetButton13, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.txt_RP_GL_GEOINFOFORMAT, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.txt_RP_GL_MAPNAME, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmb_RP_GL_PLACEINFOSOURCE, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox23, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox22, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox7, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelGeoinfoformat, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelMapName, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelPlaceInfo, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.resetButton1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelRgeo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox6, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmb_RP_GL_RGEOINFOSOURCE, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox14, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmb_RP_GL_SHOWLASTSTOP, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.resetButton8, 3, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // resetButton30
            // 
            resources.ApplyResources(this.resetButton30, "resetButton30");
            this.resetButton30.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton30.Name = "resetButton30";
            this.resetButton30.Tag = "GEOINFOFORMATADDRESS";
            this.toolTip1.SetToolTip(this.resetButton30, tavl.Properties.Resources.reset_to_default);
            this.resetButton30.UseVisualStyleBackColor = true;
            // 
            // resetButton29
            // 
            resources.ApplyResources(this.resetButton29, "resetButton29");
            this.resetButton29.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton29.Name = "resetButton29";
            this.resetButton29.Tag = "GEOINFOFORMATPLACE";
            this.toolTip1.SetToolTip(this.resetButton29, tavl.Properties.Resources.reset_to_default);
            this.resetButton29.UseVisualStyleBackColor = true;
            // 
            // txt_RP_GL_GEOINFOFORMATADDRESS
            // 
            resources.ApplyResources(this.txt_RP_GL_GEOINFOFORMATADDRESS, "txt_RP_GL_GEOINFOFORMATADDRESS");
            this.txt_RP_GL_GEOINFOFORMATADDRESS.Name = "txt_RP_GL_GEOINFOFORMATADDRESS";
            // 
            // txt_RP_GL_GEOINFOFORMATPLACE
            // 
            resources.ApplyResources(this.txt_RP_GL_GEOINFOFORMATPLACE, "txt_RP_GL_GEOINFOFORMATPLACE");
            this.txt_RP_GL_GEOINFOFORMATPLACE.Name = "txt_RP_GL_GEOINFOFORMATPLACE";
            // 
            // pictureBox30
            // 
            this.pictureBox30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox30.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox30, "pictureBox30");
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.TabStop = false;
            this.pictureBox30.Tag = "geoinfoformatForAddress_info";
            // 
            // pictureBox28
            // 
            this.pictureBox28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox28.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox28, "pictureBox28");
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.TabStop = false;
            this.pictureBox28.Tag = "geoinfoformatForPlace_info";
            // 
            // labelGeoinfoformatForAddress
            // 
            resources.ApplyResources(this.labelGeoinfoformatForAddress, "labelGeoinfoformatForAddress");
            this.labelGeoinfoformatForAddress.Name = "labelGeoinfoformatForAddress";
            // 
            // labelGeoinfoformatForPlace
            // 
            resources.ApplyResources(this.labelGeoinfoformatForPlace, "labelGeoinfoformatForPlace");
            this.labelGeoinfoformatForPlace.Name = "labelGeoinfoformatForPlace";
            // 
            // resetButton23
            // 
            resources.ApplyResources(this.resetButton23, "resetButton23");
            this.resetButton23.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton23.Name = "resetButton23";
            this.resetButton23.Tag = "GEOINFOFORMAT";
            this.toolTip1.SetToolTip(this.resetButton23, tavl.Properties.Resources.reset_to_default);
            this.resetButton23.UseVisualStyleBackColor = true;
            // 
            // resetButton22
            // 
            resources.ApplyResources(this.resetButton22, "resetButton22");
            this.resetButton22.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton22.Name = "resetButton22";
            this.resetButton22.Tag = "MAPNAME";
            this.toolTip1.SetToolTip(this.resetButton22, tavl.Properties.Resources.reset_to_default);
            this.resetButton22.UseVisualStyleBackColor = true;
            // 
            // resetButton13
            // 
            resources.ApplyResources(this.resetButton13, "resetButton13");
            this.resetButton13.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton13.Name = "resetButton13";
            this.resetButton13.Tag = "PLACEINFOSOURCE";
            this.toolTip1.SetToolTip(this.resetButton13, tavl.Properties.Resources.reset_to_default);
            this.resetButton13.UseVisualStyleBackColor = true;
            // 
            // txt_RP_GL_GEOINFOFORMAT
            // 
            resources.ApplyResources(this.txt_RP_GL_GEOINFOFORMAT, "txt_RP_GL_GEOINFOFORMAT");
            this.txt_RP_GL_GEOINFOFORMAT.Name = "txt_RP_GL_GEOINFOFORMAT";
            // 
            // txt_RP_GL_MAPNAME
            // 
            resources.ApplyResources(this.txt_RP_GL_MAPNAME, "txt_RP_GL_MAPNAME");
            this.txt_RP_GL_MAPNAME.Name = "txt_RP_GL_MAPNAME";
            // 
            // cmb_RP_GL_PLACEINFOSOURCE
            // 
            resources.ApplyResources(this.cmb_RP_GL_PLACEINFOSOURCE, "cmb_RP_GL_PLACEINFOSOURCE");
            this.cmb_RP_GL_PLACEINFOSOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_PLACEINFOSOURCE.FormattingEnabled = true;
            this.cmb_RP_GL_PLACEINFOSOURCE.Name = "cmb_RP_GL_PLACEINFOSOURCE";
            // 
            // pictureBox23
            // 
            this.pictureBox23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox23.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox23, "pictureBox23");
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.TabStop = false;
            this.pictureBox23.Tag = "geoinfoformat_info";
            this.toolTip1.SetToolTip(this.pictureBox23, tavl.Properties.Resources.CommonInfo);
            // 
            // pictureBox22
            // 
            this.pictureBox22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox22.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox22, "pictureBox22");
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.TabStop = false;
            this.pictureBox22.Tag = "mapname_info";
            this.toolTip1.SetToolTip(this.pictureBox22, tavl.Properties.Resources.CommonInfo);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox7.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Tag = "placeinfo_info";
            this.toolTip1.SetToolTip(this.pictureBox7, tavl.Properties.Resources.CommonInfo);
            // 
            // labelGeoinfoformat
            // 
            resources.ApplyResources(this.labelGeoinfoformat, "labelGeoinfoformat");
            this.labelGeoinfoformat.Name = "labelGeoinfoformat";
            // 
            // labelMapName
            // 
            resources.ApplyResources(this.labelMapName, "labelMapName");
            this.labelMapName.Name = "labelMapName";
            // 
            // labelPlaceInfo
            // 
            resources.ApplyResources(this.labelPlaceInfo, "labelPlaceInfo");
            this.labelPlaceInfo.Name = "labelPlaceInfo";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "RGEOINFOSOURCE";
            this.toolTip1.SetToolTip(this.resetButton1, tavl.Properties.Resources.reset_to_default);
            this.resetButton1.UseVisualStyleBackColor = true;
            // 
            // labelRgeo
            // 
            resources.ApplyResources(this.labelRgeo, "labelRgeo");
            this.labelRgeo.Name = "labelRgeo";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox6.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Tag = "rgeoinfo_info";
            this.toolTip1.SetToolTip(this.pictureBox6, tavl.Properties.Resources.CommonInfo);
            // 
            // cmb_RP_GL_RGEOINFOSOURCE
            // 
            resources.ApplyResources(this.cmb_RP_GL_RGEOINFOSOURCE, "cmb_RP_GL_RGEOINFOSOURCE");
            this.cmb_RP_GL_RGEOINFOSOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_RGEOINFOSOURCE.FormattingEnabled = true;
            this.cmb_RP_GL_RGEOINFOSOURCE.Name = "cmb_RP_GL_RGEOINFOSOURCE";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pictureBox14
            // 
            this.pictureBox14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox14.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox14, "pictureBox14");
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.TabStop = false;
            this.pictureBox14.Tag = "showlaststop_info";
            this.toolTip1.SetToolTip(this.pictureBox14, tavl.Properties.Resources.CommonInfo);
            // 
            // cmb_RP_GL_SHOWLASTSTOP
            // 
            resources.ApplyResources(this.cmb_RP_GL_SHOWLASTSTOP, "cmb_RP_GL_SHOWLASTSTOP");
            this.cmb_RP_GL_SHOWLASTSTOP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_SHOWLASTSTOP.FormattingEnabled = true;
            this.cmb_RP_GL_SHOWLASTSTOP.Name = "cmb_RP_GL_SHOWLASTSTOP";
            // 
            // resetButton8
            // 
            resources.ApplyResources(this.resetButton8, "resetButton8");
            this.resetButton8.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton8.Name = "resetButton8";
            this.resetButton8.Tag = "SHOWLASTSTOP";
            this.toolTip1.SetToolTip(this.resetButton8, tavl.Properties.Resources.reset_to_default);
            this.resetButton8.UseVisualStyleBackColor = true;
            // 
            // tabPageGasTank
            // 
            this.tabPageGasTank.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.tabPageGasTank, "tabPageGasTank");
            this.tabPageGasTank.Name = "tabPageGasTank";
            this.tabPageGasTank.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.resetButton16, 3, 5);
            this.tableLayoutPanel5.Controls.Add(this.dtp_RP_GL_MAXTIMEGAP, 2, 5);
            this.tableLayoutPanel5.Controls.Add(this.labelMaxtimegap, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.resetButton27, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.resetButton26, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox4, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.resetButton25, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.numUD_RP_GL_FUELADJPOINTS2, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.numUD_RP_GL_FUELADJPOINTS1, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.dtp_RP_GL_FUELADJTIME, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox27, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox26, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelAdjpoints2, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.labelAdjpoints1, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox25, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelAdjTime, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.resetButton24, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.numUD_RP_GL_MOVINGDELTA, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox24, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelMovingDelta, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.resetButton19, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.numUD_RP_GL_GASTANKDELTA, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox17, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelGasTankDelta, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // dtp_RP_GL_MAXTIMEGAP
            // 
            resources.ApplyResources(this.dtp_RP_GL_MAXTIMEGAP, "dtp_RP_GL_MAXTIMEGAP");
            this.dtp_RP_GL_MAXTIMEGAP.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_MAXTIMEGAP.Name = "dtp_RP_GL_MAXTIMEGAP";
            this.dtp_RP_GL_MAXTIMEGAP.ShowUpDown = true;
            this.dtp_RP_GL_MAXTIMEGAP.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.dtp_RP_GL_MAXTIMEGAP.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            // 
            // labelMaxtimegap
            // 
            resources.ApplyResources(this.labelMaxtimegap, "labelMaxtimegap");
            this.labelMaxtimegap.Name = "labelMaxtimegap";
            // 
            // numUD_RP_GL_FUELADJPOINTS2
            // 
            resources.ApplyResources(this.numUD_RP_GL_FUELADJPOINTS2, "numUD_RP_GL_FUELADJPOINTS2");
            this.numUD_RP_GL_FUELADJPOINTS2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_FUELADJPOINTS2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RP_GL_FUELADJPOINTS2.Name = "numUD_RP_GL_FUELADJPOINTS2";
            this.numUD_RP_GL_FUELADJPOINTS2.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_FUELADJPOINTS2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_RP_GL_FUELADJPOINTS1
            // 
            resources.ApplyResources(this.numUD_RP_GL_FUELADJPOINTS1, "numUD_RP_GL_FUELADJPOINTS1");
            this.numUD_RP_GL_FUELADJPOINTS1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_FUELADJPOINTS1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RP_GL_FUELADJPOINTS1.Name = "numUD_RP_GL_FUELADJPOINTS1";
            this.numUD_RP_GL_FUELADJPOINTS1.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_FUELADJPOINTS1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dtp_RP_GL_FUELADJTIME
            // 
            resources.ApplyResources(this.dtp_RP_GL_FUELADJTIME, "dtp_RP_GL_FUELADJTIME");
            this.dtp_RP_GL_FUELADJTIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_FUELADJTIME.Name = "dtp_RP_GL_FUELADJTIME";
            this.dtp_RP_GL_FUELADJTIME.ShowUpDown = true;
            this.dtp_RP_GL_FUELADJTIME.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.dtp_RP_GL_FUELADJTIME.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            // 
            // labelAdjpoints2
            // 
            resources.ApplyResources(this.labelAdjpoints2, "labelAdjpoints2");
            this.labelAdjpoints2.Name = "labelAdjpoints2";
            // 
            // labelAdjpoints1
            // 
            resources.ApplyResources(this.labelAdjpoints1, "labelAdjpoints1");
            this.labelAdjpoints1.Name = "labelAdjpoints1";
            // 
            // labelAdjTime
            // 
            resources.ApplyResources(this.labelAdjTime, "labelAdjTime");
            this.labelAdjTime.Name = "labelAdjTime";
            // 
            // numUD_RP_GL_MOVINGDELTA
            // 
            resources.ApplyResources(this.numUD_RP_GL_MOVINGDELTA, "numUD_RP_GL_MOVINGDELTA");
            this.numUD_RP_GL_MOVINGDELTA.DecimalPlaces = 2;
            this.numUD_RP_GL_MOVINGDELTA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUD_RP_GL_MOVINGDELTA.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_MOVINGDELTA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RP_GL_MOVINGDELTA.Name = "numUD_RP_GL_MOVINGDELTA";
            this.numUD_RP_GL_MOVINGDELTA.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_MOVINGDELTA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelMovingDelta
            // 
            resources.ApplyResources(this.labelMovingDelta, "labelMovingDelta");
            this.labelMovingDelta.Name = "labelMovingDelta";
            // 
            // numUD_RP_GL_GASTANKDELTA
            // 
            resources.ApplyResources(this.numUD_RP_GL_GASTANKDELTA, "numUD_RP_GL_GASTANKDELTA");
            this.numUD_RP_GL_GASTANKDELTA.DecimalPlaces = 2;
            this.numUD_RP_GL_GASTANKDELTA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUD_RP_GL_GASTANKDELTA.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_GASTANKDELTA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RP_GL_GASTANKDELTA.Name = "numUD_RP_GL_GASTANKDELTA";
            this.numUD_RP_GL_GASTANKDELTA.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_GASTANKDELTA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelGasTankDelta
            // 
            resources.ApplyResources(this.labelGasTankDelta, "labelGasTankDelta");
            this.labelGasTankDelta.Name = "labelGasTankDelta";
            // 
            // tabPageWorkTime
            // 
            this.tabPageWorkTime.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.tabPageWorkTime, "tabPageWorkTime");
            this.tabPageWorkTime.Name = "tabPageWorkTime";
            this.tabPageWorkTime.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.resetButton12, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.resetButton11, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.dtp_RP_GL_NIGHTTIMEPOINT, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.dtp_RP_GL_DAYTIMEPOINT, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox1, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox21, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.resetButton21, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.resetButton20, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.dtp_RP_GL_WORKTIMEENDS, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.dtp_RP_GL_WORKTIMEBEGINS, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox16, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.resetButton10, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.ckb_RP_GL_SEPARATEWORKTIME, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox20, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelWorkTimeEndsAt, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelWorkTimeBegins, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox18, 1, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // dtp_RP_GL_NIGHTTIMEPOINT
            // 
            resources.ApplyResources(this.dtp_RP_GL_NIGHTTIMEPOINT, "dtp_RP_GL_NIGHTTIMEPOINT");
            this.dtp_RP_GL_NIGHTTIMEPOINT.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_NIGHTTIMEPOINT.Name = "dtp_RP_GL_NIGHTTIMEPOINT";
            this.dtp_RP_GL_NIGHTTIMEPOINT.ShowUpDown = true;
            this.dtp_RP_GL_NIGHTTIMEPOINT.Value = new System.DateTime(2000, 1, 1, 22, 0, 0, 0);
            // 
            // dtp_RP_GL_DAYTIMEPOINT
            // 
            resources.ApplyResources(this.dtp_RP_GL_DAYTIMEPOINT, "dtp_RP_GL_DAYTIMEPOINT");
            this.dtp_RP_GL_DAYTIMEPOINT.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_DAYTIMEPOINT.Name = "dtp_RP_GL_DAYTIMEPOINT";
            this.dtp_RP_GL_DAYTIMEPOINT.ShowUpDown = true;
            this.dtp_RP_GL_DAYTIMEPOINT.Value = new System.DateTime(2000, 1, 1, 6, 0, 0, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Tag = "nighttimepoint_info";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // dtp_RP_GL_WORKTIMEENDS
            // 
            resources.ApplyResources(this.dtp_RP_GL_WORKTIMEENDS, "dtp_RP_GL_WORKTIMEENDS");
            this.dtp_RP_GL_WORKTIMEENDS.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_WORKTIMEENDS.Name = "dtp_RP_GL_WORKTIMEENDS";
            this.dtp_RP_GL_WORKTIMEENDS.ShowUpDown = true;
            this.dtp_RP_GL_WORKTIMEENDS.Value = new System.DateTime(2000, 1, 1, 17, 0, 0, 0);
            // 
            // dtp_RP_GL_WORKTIMEBEGINS
            // 
            resources.ApplyResources(this.dtp_RP_GL_WORKTIMEBEGINS, "dtp_RP_GL_WORKTIMEBEGINS");
            this.dtp_RP_GL_WORKTIMEBEGINS.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_WORKTIMEBEGINS.Name = "dtp_RP_GL_WORKTIMEBEGINS";
            this.dtp_RP_GL_WORKTIMEBEGINS.ShowUpDown = true;
            this.dtp_RP_GL_WORKTIMEBEGINS.Value = new System.DateTime(2000, 1, 1, 8, 0, 0, 0);
            // 
            // ckb_RP_GL_SEPARATEWORKTIME
            // 
            resources.ApplyResources(this.ckb_RP_GL_SEPARATEWORKTIME, "ckb_RP_GL_SEPARATEWORKTIME");
            this.ckb_RP_GL_SEPARATEWORKTIME.Name = "ckb_RP_GL_SEPARATEWORKTIME";
            this.ckb_RP_GL_SEPARATEWORKTIME.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // labelWorkTimeEndsAt
            // 
            resources.ApplyResources(this.labelWorkTimeEndsAt, "labelWorkTimeEndsAt");
            this.labelWorkTimeEndsAt.Name = "labelWorkTimeEndsAt";
            // 
            // labelWorkTimeBegins
            // 
            resources.ApplyResources(this.labelWorkTimeBegins, "labelWorkTimeBegins");
            this.labelWorkTimeBegins.Name = "labelWorkTimeBegins";
            // 
            // tabPageTemperature
            // 
            this.tabPageTemperature.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.tabPageTemperature, "tabPageTemperature");
            this.tabPageTemperature.Name = "tabPageTemperature";
            this.tabPageTemperature.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.resetButton48, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.resetButton47, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.resetButton46, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.resetButton45, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.ckb_RP_GL_TEMPERATURESHOWERRORS, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.numUD_RP_GL_MAXDATATIMESPAN, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.dtp_RP_GL_TEMPERATURESHOWPERIOD, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.dtp_RP_GL_TEMPERATUREMINCHANGETIME, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.pictureBox40, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.pictureBox41, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.pictureBox42, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.pictureBox44, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelShowTempErr, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.label17, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelTempShowPeriod, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelMinTempChangeTime, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.resetButton44, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.resetButton43, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.numUD_RP_GL_TEMPERATUREMAX, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.numUD_RP_GL_TEMPERATUREMIN, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.pictureBox43, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.pictureBox45, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelMaxTemp, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelMinTemp, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ckb_RP_GL_TEMPERATURESHOWERRORS
            // 
            resources.ApplyResources(this.ckb_RP_GL_TEMPERATURESHOWERRORS, "ckb_RP_GL_TEMPERATURESHOWERRORS");
            this.ckb_RP_GL_TEMPERATURESHOWERRORS.Name = "ckb_RP_GL_TEMPERATURESHOWERRORS";
            this.ckb_RP_GL_TEMPERATURESHOWERRORS.UseVisualStyleBackColor = true;
            // 
            // numUD_RP_GL_MAXDATATIMESPAN
            // 
            resources.ApplyResources(this.numUD_RP_GL_MAXDATATIMESPAN, "numUD_RP_GL_MAXDATATIMESPAN");
            this.numUD_RP_GL_MAXDATATIMESPAN.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_MAXDATATIMESPAN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RP_GL_MAXDATATIMESPAN.Name = "numUD_RP_GL_MAXDATATIMESPAN";
            this.numUD_RP_GL_MAXDATATIMESPAN.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_MAXDATATIMESPAN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dtp_RP_GL_TEMPERATURESHOWPERIOD
            // 
            resources.ApplyResources(this.dtp_RP_GL_TEMPERATURESHOWPERIOD, "dtp_RP_GL_TEMPERATURESHOWPERIOD");
            this.dtp_RP_GL_TEMPERATURESHOWPERIOD.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_TEMPERATURESHOWPERIOD.Name = "dtp_RP_GL_TEMPERATURESHOWPERIOD";
            this.dtp_RP_GL_TEMPERATURESHOWPERIOD.ShowUpDown = true;
            this.dtp_RP_GL_TEMPERATURESHOWPERIOD.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            // 
            // dtp_RP_GL_TEMPERATUREMINCHANGETIME
            // 
            resources.ApplyResources(this.dtp_RP_GL_TEMPERATUREMINCHANGETIME, "dtp_RP_GL_TEMPERATUREMINCHANGETIME");
            this.dtp_RP_GL_TEMPERATUREMINCHANGETIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_TEMPERATUREMINCHANGETIME.Name = "dtp_RP_GL_TEMPERATUREMINCHANGETIME";
            this.dtp_RP_GL_TEMPERATUREMINCHANGETIME.ShowUpDown = true;
            this.dtp_RP_GL_TEMPERATUREMINCHANGETIME.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            // 
            // pictureBox40
            // 
            this.pictureBox40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox40.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox40, "pictureBox40");
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.TabStop = false;
            this.pictureBox40.Tag = "showtemperr_info";
            // 
            // pictureBox41
            // 
            this.pictureBox41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox41.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox41, "pictureBox41");
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.TabStop = false;
            this.pictureBox41.Tag = "maxtempspan_info";
            // 
            // pictureBox42
            // 
            this.pictureBox42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox42.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox42, "pictureBox42");
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.TabStop = false;
            this.pictureBox42.Tag = "tempshowperiod_info";
            // 
            // pictureBox44
            // 
            this.pictureBox44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox44.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox44, "pictureBox44");
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.TabStop = false;
            this.pictureBox44.Tag = "minchangetemptime_info";
            // 
            // labelShowTempErr
            // 
            resources.ApplyResources(this.labelShowTempErr, "labelShowTempErr");
            this.labelShowTempErr.Name = "labelShowTempErr";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // labelTempShowPeriod
            // 
            resources.ApplyResources(this.labelTempShowPeriod, "labelTempShowPeriod");
            this.labelTempShowPeriod.Name = "labelTempShowPeriod";
            // 
            // labelMinTempChangeTime
            // 
            resources.ApplyResources(this.labelMinTempChangeTime, "labelMinTempChangeTime");
            this.labelMinTempChangeTime.Name = "labelMinTempChangeTime";
            // 
            // numUD_RP_GL_TEMPERATUREMAX
            // 
            resources.ApplyResources(this.numUD_RP_GL_TEMPERATUREMAX, "numUD_RP_GL_TEMPERATUREMAX");
            this.numUD_RP_GL_TEMPERATUREMAX.DecimalPlaces = 2;
            this.numUD_RP_GL_TEMPERATUREMAX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUD_RP_GL_TEMPERATUREMAX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_TEMPERATUREMAX.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numUD_RP_GL_TEMPERATUREMAX.Name = "numUD_RP_GL_TEMPERATUREMAX";
            this.numUD_RP_GL_TEMPERATUREMAX.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_TEMPERATUREMAX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_RP_GL_TEMPERATUREMIN
            // 
            resources.ApplyResources(this.numUD_RP_GL_TEMPERATUREMIN, "numUD_RP_GL_TEMPERATUREMIN");
            this.numUD_RP_GL_TEMPERATUREMIN.DecimalPlaces = 2;
            this.numUD_RP_GL_TEMPERATUREMIN.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUD_RP_GL_TEMPERATUREMIN.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_TEMPERATUREMIN.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numUD_RP_GL_TEMPERATUREMIN.Name = "numUD_RP_GL_TEMPERATUREMIN";
            this.numUD_RP_GL_TEMPERATUREMIN.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_TEMPERATUREMIN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pictureBox43
            // 
            this.pictureBox43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox43.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox43, "pictureBox43");
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.TabStop = false;
            this.pictureBox43.Tag = "maxtemp_info";
            // 
            // pictureBox45
            // 
            this.pictureBox45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox45.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox45, "pictureBox45");
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.TabStop = false;
            this.pictureBox45.Tag = "mintemp_info";
            // 
            // labelMaxTemp
            // 
            resources.ApplyResources(this.labelMaxTemp, "labelMaxTemp");
            this.labelMaxTemp.Name = "labelMaxTemp";
            // 
            // labelMinTemp
            // 
            resources.ApplyResources(this.labelMinTemp, "labelMinTemp");
            this.labelMinTemp.Name = "labelMinTemp";
            // 
            // tabPageTripStop
            // 
            this.tabPageTripStop.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.tabPageTripStop, "tabPageTripStop");
            this.tabPageTripStop.Name = "tabPageTripStop";
            this.tabPageTripStop.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.pictureBox13, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.dtp_RP_GL_MINENGINETIME, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.resetButton6, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.minimalStopTimeLabel, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.pictureBox11, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.dtp_RP_GL_MINSPEEDTIME, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.resetButton5, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.resetButton7, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.cmb_RP_GL_MAXSTOPSPEED, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.pictureBox12, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.pictureBox9, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.cmb_RP_GL_TRIPSTOP, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.resetButton4, 3, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dtp_RP_GL_MINENGINETIME
            // 
            resources.ApplyResources(this.dtp_RP_GL_MINENGINETIME, "dtp_RP_GL_MINENGINETIME");
            this.dtp_RP_GL_MINENGINETIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_MINENGINETIME.Name = "dtp_RP_GL_MINENGINETIME";
            this.dtp_RP_GL_MINENGINETIME.ShowUpDown = true;
            this.dtp_RP_GL_MINENGINETIME.Value = new System.DateTime(2000, 1, 1, 0, 2, 0, 0);
            // 
            // minimalStopTimeLabel
            // 
            resources.ApplyResources(this.minimalStopTimeLabel, "minimalStopTimeLabel");
            this.minimalStopTimeLabel.Name = "minimalStopTimeLabel";
            // 
            // dtp_RP_GL_MINSPEEDTIME
            // 
            resources.ApplyResources(this.dtp_RP_GL_MINSPEEDTIME, "dtp_RP_GL_MINSPEEDTIME");
            this.dtp_RP_GL_MINSPEEDTIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_MINSPEEDTIME.Name = "dtp_RP_GL_MINSPEEDTIME";
            this.dtp_RP_GL_MINSPEEDTIME.ShowUpDown = true;
            this.dtp_RP_GL_MINSPEEDTIME.Value = new System.DateTime(2000, 1, 1, 0, 5, 0, 0);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_RP_GL_MAXSTOPSPEED
            // 
            resources.ApplyResources(this.cmb_RP_GL_MAXSTOPSPEED, "cmb_RP_GL_MAXSTOPSPEED");
            this.cmb_RP_GL_MAXSTOPSPEED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_MAXSTOPSPEED.FormattingEnabled = true;
            this.cmb_RP_GL_MAXSTOPSPEED.Name = "cmb_RP_GL_MAXSTOPSPEED";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_RP_GL_TRIPSTOP
            // 
            resources.ApplyResources(this.cmb_RP_GL_TRIPSTOP, "cmb_RP_GL_TRIPSTOP");
            this.cmb_RP_GL_TRIPSTOP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_GL_TRIPSTOP.FormattingEnabled = true;
            this.cmb_RP_GL_TRIPSTOP.Name = "cmb_RP_GL_TRIPSTOP";
            // 
            // tabPageZones
            // 
            this.tabPageZones.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.tabPageZones, "tabPageZones");
            this.tabPageZones.Name = "tabPageZones";
            this.tabPageZones.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.pictureBox37, 1, 7);
            this.tableLayoutPanel8.Controls.Add(this.numUD_RP_GL_MAXSTOPTIMEMINUTES, 2, 7);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox36, 1, 6);
            this.tableLayoutPanel8.Controls.Add(this.resetButton38, 3, 7);
            this.tableLayoutPanel8.Controls.Add(this.numUD_RP_GL_MAXSTOPTIMEHOURS, 2, 6);
            this.tableLayoutPanel8.Controls.Add(this.resetButton36, 3, 5);
            this.tableLayoutPanel8.Controls.Add(this.resetButton37, 3, 6);
            this.tableLayoutPanel8.Controls.Add(this.ckb_RP_GL_USEMAXSTOPTIME, 2, 5);
            this.tableLayoutPanel8.Controls.Add(this.resetButton35, 3, 4);
            this.tableLayoutPanel8.Controls.Add(this.numUD_RP_GL_MINSTOPTIMEMINUTES, 2, 4);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox29, 1, 5);
            this.tableLayoutPanel8.Controls.Add(this.resetButton34, 3, 3);
            this.tableLayoutPanel8.Controls.Add(this.numUD_RP_GL_MINSTOPTIMEHOURS, 2, 3);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox33, 1, 4);
            this.tableLayoutPanel8.Controls.Add(this.resetButton39, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.dtp_RP_GL_MINSTOPDURATIONINSIDEZONE, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox32, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox38, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelMinStopInZone, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelMaxStopTimeMinutes, 0, 7);
            this.tableLayoutPanel8.Controls.Add(this.labelMaxStopTimeHours, 0, 6);
            this.tableLayoutPanel8.Controls.Add(this.labelUsemaxstoptime, 0, 5);
            this.tableLayoutPanel8.Controls.Add(this.labelMinStopTimeMinutes, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.labelMinStopTimeHours, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.resetButton33, 3, 2);
            this.tableLayoutPanel8.Controls.Add(this.ckb_RP_GL_USEMINSTOPTIME, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox34, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.labelUseminstoptime, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.resetButton32, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.ckb_RP_GL_SHOWDOORS, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox35, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.labelshowdoors, 0, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // pictureBox37
            // 
            this.pictureBox37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox37.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox37, "pictureBox37");
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.TabStop = false;
            this.pictureBox37.Tag = "nighttimepoint_info";
            // 
            // numUD_RP_GL_MAXSTOPTIMEMINUTES
            // 
            resources.ApplyResources(this.numUD_RP_GL_MAXSTOPTIMEMINUTES, "numUD_RP_GL_MAXSTOPTIMEMINUTES");
            this.numUD_RP_GL_MAXSTOPTIMEMINUTES.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numUD_RP_GL_MAXSTOPTIMEMINUTES.Name = "numUD_RP_GL_MAXSTOPTIMEMINUTES";
            this.numUD_RP_GL_MAXSTOPTIMEMINUTES.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_MAXSTOPTIMEMINUTES.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pictureBox36
            // 
            this.pictureBox36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox36.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox36, "pictureBox36");
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.TabStop = false;
            this.pictureBox36.Tag = "maxstoptimehours_info";
            // 
            // resetButton38
            // 
            resources.ApplyResources(this.resetButton38, "resetButton38");
            this.resetButton38.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton38.Name = "resetButton38";
            this.resetButton38.Tag = "MAXSTOPTIMEMINUTES";
            this.toolTip1.SetToolTip(this.resetButton38, tavl.Properties.Resources.reset_to_default);
            this.resetButton38.UseVisualStyleBackColor = true;
            // 
            // numUD_RP_GL_MAXSTOPTIMEHOURS
            // 
            resources.ApplyResources(this.numUD_RP_GL_MAXSTOPTIMEHOURS, "numUD_RP_GL_MAXSTOPTIMEHOURS");
            this.numUD_RP_GL_MAXSTOPTIMEHOURS.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_MAXSTOPTIMEHOURS.Name = "numUD_RP_GL_MAXSTOPTIMEHOURS";
            this.numUD_RP_GL_MAXSTOPTIMEHOURS.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_MAXSTOPTIMEHOURS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // resetButton36
            // 
            resources.ApplyResources(this.resetButton36, "resetButton36");
            this.resetButton36.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton36.Name = "resetButton36";
            this.resetButton36.Tag = "USEMAXSTOPTIME";
            this.toolTip1.SetToolTip(this.resetButton36, tavl.Properties.Resources.reset_to_default);
            this.resetButton36.UseVisualStyleBackColor = true;
            // 
            // resetButton37
            // 
            resources.ApplyResources(this.resetButton37, "resetButton37");
            this.resetButton37.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton37.Name = "resetButton37";
            this.resetButton37.Tag = "MAXSTOPTIMEHOURS";
            this.toolTip1.SetToolTip(this.resetButton37, tavl.Properties.Resources.reset_to_default);
            this.resetButton37.UseVisualStyleBackColor = true;
            // 
            // ckb_RP_GL_USEMAXSTOPTIME
            // 
            resources.ApplyResources(this.ckb_RP_GL_USEMAXSTOPTIME, "ckb_RP_GL_USEMAXSTOPTIME");
            this.ckb_RP_GL_USEMAXSTOPTIME.Name = "ckb_RP_GL_USEMAXSTOPTIME";
            this.ckb_RP_GL_USEMAXSTOPTIME.UseVisualStyleBackColor = true;
            // 
            // resetButton35
            // 
            resources.ApplyResources(this.resetButton35, "resetButton35");
            this.resetButton35.Image = global::tavl.Properties.Resources.Edit_UndoHS;
            this.resetButton35.Name = "resetButton35";
            this.resetButton35.Tag = "MINSTOPTIMEMINUTES";
            this.toolTip1.SetToolTip(this.resetButton35, tavl.Properties.Resources.reset_to_default);
            this.resetButton35.UseVisualStyleBackColor = true;
            // 
            // numUD_RP_GL_MINSTOPTIMEMINUTES
            // 
            resources.ApplyResources(this.numUD_RP_GL_MINSTOPTIMEMINUTES, "numUD_RP_GL_MINSTOPTIMEMINUTES");
            this.numUD_RP_GL_MINSTOPTIMEMINUTES.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numUD_RP_GL_MINSTOPTIMEMINUTES.Name = "numUD_RP_GL_MINSTOPTIMEMINUTES";
            this.numUD_RP_GL_MINSTOPTIMEMINUTES.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pictureBox29
            // 
            this.pictureBox29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox29.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox29, "pictureBox29");
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.TabStop = false;
            this.pictureBox29.Tag = "usemaxstoptime_info";
            // 
            // numUD_RP_GL_MINSTOPTIMEHOURS
            // 
            resources.ApplyResources(this.numUD_RP_GL_MINSTOPTIMEHOURS, "numUD_RP_GL_MINSTOPTIMEHOURS");
            this.numUD_RP_GL_MINSTOPTIMEHOURS.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_MINSTOPTIMEHOURS.Name = "numUD_RP_GL_MINSTOPTIMEHOURS";
            this.numUD_RP_GL_MINSTOPTIMEHOURS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pictureBox33
            // 
            this.pictureBox33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox33.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox33, "pictureBox33");
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.TabStop = false;
            this.pictureBox33.Tag = "nighttimepoint_info";
            // 
            // dtp_RP_GL_MINSTOPDURATIONINSIDEZONE
            // 
            resources.ApplyResources(this.dtp_RP_GL_MINSTOPDURATIONINSIDEZONE, "dtp_RP_GL_MINSTOPDURATIONINSIDEZONE");
            this.dtp_RP_GL_MINSTOPDURATIONINSIDEZONE.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_MINSTOPDURATIONINSIDEZONE.Name = "dtp_RP_GL_MINSTOPDURATIONINSIDEZONE";
            this.dtp_RP_GL_MINSTOPDURATIONINSIDEZONE.ShowUpDown = true;
            this.dtp_RP_GL_MINSTOPDURATIONINSIDEZONE.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            // 
            // pictureBox32
            // 
            this.pictureBox32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox32.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox32, "pictureBox32");
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.TabStop = false;
            this.pictureBox32.Tag = "minstoptimehours_info";
            // 
            // pictureBox38
            // 
            this.pictureBox38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox38.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox38, "pictureBox38");
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.TabStop = false;
            this.pictureBox38.Tag = "minstopinzone_info";
            // 
            // labelMinStopInZone
            // 
            resources.ApplyResources(this.labelMinStopInZone, "labelMinStopInZone");
            this.labelMinStopInZone.Name = "labelMinStopInZone";
            // 
            // labelMaxStopTimeMinutes
            // 
            resources.ApplyResources(this.labelMaxStopTimeMinutes, "labelMaxStopTimeMinutes");
            this.labelMaxStopTimeMinutes.Name = "labelMaxStopTimeMinutes";
            // 
            // labelMaxStopTimeHours
            // 
            resources.ApplyResources(this.labelMaxStopTimeHours, "labelMaxStopTimeHours");
            this.labelMaxStopTimeHours.Name = "labelMaxStopTimeHours";
            // 
            // labelUsemaxstoptime
            // 
            resources.ApplyResources(this.labelUsemaxstoptime, "labelUsemaxstoptime");
            this.labelUsemaxstoptime.Name = "labelUsemaxstoptime";
            // 
            // labelMinStopTimeMinutes
            // 
            resources.ApplyResources(this.labelMinStopTimeMinutes, "labelMinStopTimeMinutes");
            this.labelMinStopTimeMinutes.Name = "labelMinStopTimeMinutes";
            // 
            // labelMinStopTimeHours
            // 
            resources.ApplyResources(this.labelMinStopTimeHours, "labelMinStopTimeHours");
            this.labelMinStopTimeHours.Name = "labelMinStopTimeHours";
            // 
            // ckb_RP_GL_USEMINSTOPTIME
            // 
            resources.ApplyResources(this.ckb_RP_GL_USEMINSTOPTIME, "ckb_RP_GL_USEMINSTOPTIME");
            this.ckb_RP_GL_USEMINSTOPTIME.Name = "ckb_RP_GL_USEMINSTOPTIME";
            this.ckb_RP_GL_USEMINSTOPTIME.UseVisualStyleBackColor = true;
            // 
            // pictureBox34
            // 
            this.pictureBox34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox34.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox34, "pictureBox34");
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.TabStop = false;
            this.pictureBox34.Tag = "useminstoptime_info";
            // 
            // labelUseminstoptime
            // 
            resources.ApplyResources(this.labelUseminstoptime, "labelUseminstoptime");
            this.labelUseminstoptime.Name = "labelUseminstoptime";
            // 
            // ckb_RP_GL_SHOWDOORS
            // 
            resources.ApplyResources(this.ckb_RP_GL_SHOWDOORS, "ckb_RP_GL_SHOWDOORS");
            this.ckb_RP_GL_SHOWDOORS.Name = "ckb_RP_GL_SHOWDOORS";
            this.ckb_RP_GL_SHOWDOORS.UseVisualStyleBackColor = true;
            // 
            // pictureBox35
            // 
            this.pictureBox35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox35.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox35, "pictureBox35");
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.TabStop = false;
            this.pictureBox35.Tag = "showdoors_info";
            // 
            // labelshowdoors
            // 
            resources.ApplyResources(this.labelshowdoors, "labelshowdoors");
            this.labelshowdoors.Name = "labelshowdoors";
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.tabPageAdvanced, "tabPageAdvanced");
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.resetButton42, 3, 4);
            this.tableLayoutPanel7.Controls.Add(this.labelDriverRegisteringTime, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.resetButton41, 3, 3);
            this.tableLayoutPanel7.Controls.Add(this.dtp_RP_GL_MAXROUTESEGMENTTIME, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.resetButton40, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.dtp_RP_GL_NODRIVERDELAY, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.numUD_RP_GL_MAXROUTESEGMENTLENGTH, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.resetButton31, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelMaxRouteSegmTime, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.ckb_RP_GL_SHOWONLYACTIVE, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox19, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox46, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox31, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.dtp_RP_GL_MINSTOPTIME, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.resetButton9, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox47, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelMaxRouteSegmLength, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelShowOnlyActive, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox39, 1, 2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // labelDriverRegisteringTime
            // 
            resources.ApplyResources(this.labelDriverRegisteringTime, "labelDriverRegisteringTime");
            this.labelDriverRegisteringTime.Name = "labelDriverRegisteringTime";
            // 
            // dtp_RP_GL_MAXROUTESEGMENTTIME
            // 
            resources.ApplyResources(this.dtp_RP_GL_MAXROUTESEGMENTTIME, "dtp_RP_GL_MAXROUTESEGMENTTIME");
            this.dtp_RP_GL_MAXROUTESEGMENTTIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_MAXROUTESEGMENTTIME.Name = "dtp_RP_GL_MAXROUTESEGMENTTIME";
            this.dtp_RP_GL_MAXROUTESEGMENTTIME.ShowUpDown = true;
            this.dtp_RP_GL_MAXROUTESEGMENTTIME.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            // 
            // dtp_RP_GL_NODRIVERDELAY
            // 
            resources.ApplyResources(this.dtp_RP_GL_NODRIVERDELAY, "dtp_RP_GL_NODRIVERDELAY");
            this.dtp_RP_GL_NODRIVERDELAY.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_NODRIVERDELAY.Name = "dtp_RP_GL_NODRIVERDELAY";
            this.dtp_RP_GL_NODRIVERDELAY.ShowUpDown = true;
            this.dtp_RP_GL_NODRIVERDELAY.Value = new System.DateTime(2000, 1, 1, 0, 2, 0, 0);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // numUD_RP_GL_MAXROUTESEGMENTLENGTH
            // 
            resources.ApplyResources(this.numUD_RP_GL_MAXROUTESEGMENTLENGTH, "numUD_RP_GL_MAXROUTESEGMENTLENGTH");
            this.numUD_RP_GL_MAXROUTESEGMENTLENGTH.DecimalPlaces = 2;
            this.numUD_RP_GL_MAXROUTESEGMENTLENGTH.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUD_RP_GL_MAXROUTESEGMENTLENGTH.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_RP_GL_MAXROUTESEGMENTLENGTH.Name = "numUD_RP_GL_MAXROUTESEGMENTLENGTH";
            this.numUD_RP_GL_MAXROUTESEGMENTLENGTH.Tag = tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.numUD_RP_GL_MAXROUTESEGMENTLENGTH.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelMaxRouteSegmTime
            // 
            resources.ApplyResources(this.labelMaxRouteSegmTime, "labelMaxRouteSegmTime");
            this.labelMaxRouteSegmTime.Name = "labelMaxRouteSegmTime";
            // 
            // ckb_RP_GL_SHOWONLYACTIVE
            // 
            resources.ApplyResources(this.ckb_RP_GL_SHOWONLYACTIVE, "ckb_RP_GL_SHOWONLYACTIVE");
            this.ckb_RP_GL_SHOWONLYACTIVE.Name = "ckb_RP_GL_SHOWONLYACTIVE";
            this.ckb_RP_GL_SHOWONLYACTIVE.UseVisualStyleBackColor = true;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox46.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox46, "pictureBox46");
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.TabStop = false;
            this.pictureBox46.Tag = "maxroutesegmtime_info";
            // 
            // pictureBox31
            // 
            this.pictureBox31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox31.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox31, "pictureBox31");
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.TabStop = false;
            this.pictureBox31.Tag = "driverNodriverdelay_info";
            // 
            // dtp_RP_GL_MINSTOPTIME
            // 
            resources.ApplyResources(this.dtp_RP_GL_MINSTOPTIME, "dtp_RP_GL_MINSTOPTIME");
            this.dtp_RP_GL_MINSTOPTIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_GL_MINSTOPTIME.Name = "dtp_RP_GL_MINSTOPTIME";
            this.dtp_RP_GL_MINSTOPTIME.ShowUpDown = true;
            this.dtp_RP_GL_MINSTOPTIME.Value = new System.DateTime(2000, 1, 1, 0, 30, 0, 0);
            // 
            // pictureBox47
            // 
            this.pictureBox47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox47.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox47, "pictureBox47");
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.TabStop = false;
            this.pictureBox47.Tag = "maxroutesegmlen_info";
            // 
            // labelMaxRouteSegmLength
            // 
            resources.ApplyResources(this.labelMaxRouteSegmLength, "labelMaxRouteSegmLength");
            this.labelMaxRouteSegmLength.Name = "labelMaxRouteSegmLength";
            // 
            // labelShowOnlyActive
            // 
            resources.ApplyResources(this.labelShowOnlyActive, "labelShowOnlyActive");
            this.labelShowOnlyActive.Name = "labelShowOnlyActive";
            // 
            // pictureBox39
            // 
            this.pictureBox39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox39.Image = global::tavl.Properties.Resources.info;
            resources.ApplyResources(this.pictureBox39, "pictureBox39");
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.TabStop = false;
            this.pictureBox39.Tag = "showonlyactive_info";
            // 
            // FrmReportParameters
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tabControlReportParams);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.resetBaseButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.MinimizeBox = false;
            this.Name = "FrmReportParameters";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            this.tabControlReportParams.ResumeLayout(false);
            this.tabPageCommon.ResumeLayout(false);
            this.tabPageCommon.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MINFUELAMOUNT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXFUELRATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPageGeo.ResumeLayout(false);
            this.tabPageGeo.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.tabPageGasTank.ResumeLayout(false);
            this.tabPageGasTank.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_FUELADJPOINTS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_FUELADJPOINTS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MOVINGDELTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_GASTANKDELTA)).EndInit();
            this.tabPageWorkTime.ResumeLayout(false);
            this.tabPageWorkTime.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPageTemperature.ResumeLayout(false);
            this.tabPageTemperature.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXDATATIMESPAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_TEMPERATUREMAX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_TEMPERATUREMIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            this.tabPageTripStop.ResumeLayout(false);
            this.tabPageTripStop.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tabPageZones.ResumeLayout(false);
            this.tabPageZones.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXSTOPTIMEMINUTES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXSTOPTIMEHOURS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MINSTOPTIMEMINUTES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MINSTOPTIMEHOURS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageAdvanced.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RP_GL_MAXROUTESEGMENTLENGTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
