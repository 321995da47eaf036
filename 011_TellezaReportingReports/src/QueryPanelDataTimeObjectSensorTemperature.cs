/*
 * Adds a sensor choice and a numeric interval to the request parameters of the single-object
 * time-range panel it derives from. The constructor selects the first sensor entry.
 * SetRequestParameters lets the base add its parameters first, then adds "interval" and "sensor"
 * in one call. The interval box allows 1 to 6000 and starts at 30.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports;

namespace Telleza.Reporting.Reports
{
	public class QueryPanelDataTimeObjectSensorTemperature : QueryPanelDateTimeObject
	{

		#region Fields

        private System.ComponentModel.IContainer components;
        private ComboBox sensorComboBox;
        private NumericUpDown intervalNud;
        private Label label6;
        private Label label5;

		#endregion

        public QueryPanelDataTimeObjectSensorTemperature()
        {
            InitializeComponent();

            requireData = true;
            requireInitialQueryData = true;

            // Starting at index 0 means SetRequestParameters sends -1 for the sensor until the
            // user picks another entry.
            sensorComboBox.SelectedIndex = 0;            
        }

        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            // Index 0 is sent as -1 and every other index is sent as it is. For example, choosing
            // the third entry (index 2) sends sensor = 2.
            int sensor = -1;

            if (sensorComboBox.SelectedIndex != 0)
                sensor = sensorComboBox.SelectedIndex;

            List<IParameter> requestParameters = new List<IParameter>
                                                     {
                                                         new Parameter("interval", typeof(decimal), ParameterType.Parameter, intervalNud.Value),
                                                         new Parameter("sensor", typeof(int), ParameterType.Parameter, sensor)
                                                     };

            // Both parameters go in one call, after the base has set its own, so they sit beside
            // the base parameters.
            InsertOrUpdateRequestParameters(requestParameters);    
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent here never assigns components, so this branch is skipped and
            // only the base dispose runs.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelDataTimeObjectSensorTemperature));
            this.sensorComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.intervalNud = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNud)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.intervalNud);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.sensorComboBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.SetChildIndex(this.sensorComboBox, 0);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.label5, 0);
            this.groupBox1.Controls.SetChildIndex(this.label6, 0);
            this.groupBox1.Controls.SetChildIndex(this.intervalNud, 0);
            // 
            // sensorComboBox
            // 
            resources.ApplyResources(this.sensorComboBox, "sensorComboBox");
            this.sensorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensorComboBox.FormattingEnabled = true;
            this.sensorComboBox.Items.AddRange(new object[] {
            resources.GetString("sensorComboBox.Items"),
            resources.GetString("sensorComboBox.Items1"),
            resources.GetString("sensorComboBox.Items2"),
            resources.GetString("sensorComboBox.Items3")});
            this.sensorComboBox.Name = "sensorComboBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // intervalNud
            // 
            resources.ApplyResources(this.intervalNud, "intervalNud");
            this.intervalNud.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.intervalNud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalNud.Name = "intervalNud";
            this.intervalNud.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // QueryPanelDataTimeObjectSensorTemperature
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "QueryPanelDataTimeObjectSensorTemperature";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNud)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
