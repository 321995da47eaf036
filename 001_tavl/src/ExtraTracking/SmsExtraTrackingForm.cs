/*
 * Starts a tracker that repeats a chosen SMS command to the object currently selected in the main
 * objects list, and lists all trackers in a grid bound to one static collection. Start builds the
 * tracker from the object row, the chosen command and the two minute spinners, adds it to the list
 * and starts it. Stop halts the tracker of the selected grid row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;

namespace tavl.ExtraTracking {
    /// <summary>
    /// Extra tracking: repeats an SMS command (such as a location request) to the object
    /// selected in the object list, at an interval for a period. The trackers keep running after
    /// the window is closed and are listed again when it is reopened.
    /// </summary>
    public class SmsExtraTrackingForm : XtraForm {
        private static readonly ObjectSmsExtraTrackingList Trackings = new ObjectSmsExtraTrackingList();

        private ComboBox commandComboBox;
        private NumericUpDown periodNumericUpDown;
        private NumericUpDown intervalNumericUpDown;
        private Button startButton;
        private Button stopButton;
        private DataGridView trackingDataGridView;

        public SmsExtraTrackingForm() {
            InitializeComponent();
            // Runs after InitializeComponent, because a failure here disables startButton.
            LoadCommands();
            trackingDataGridView.DataSource = Trackings;
        }

        private void LoadCommands() {
            try {
                DataSet smsCommands = SessionData.Service.GetSmsCommands();
                commandComboBox.DisplayMember = "Description";
                commandComboBox.ValueMember = "CommandId";
                commandComboBox.DataSource = smsCommands.Tables["SMSCOMMAND"];
            } catch (Exception ex) {
                MainForm.Log.Error("Reading SMS commands", ex);
                startButton.Enabled = false;
            }
        }

        private void OnStartButtonClick(object sender, EventArgs e) {
            var objects = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
            var objectRow = objects == null ? null : objects.Current as DataRowView;
            if (objectRow == null || commandComboBox.SelectedValue == null) {
                return;
            }

            ObjectSmsExtraTracking tracking = ObjectSmsExtraTracking.FromObjectRow(objectRow.Row);
            // The cast needs the CommandId column to hold int values. Period and interval are
            // whole minutes, from 1 to 1440 by the spinners' limits, 60 and 5 by default.
            var tracker = new SmsCommandExtraTracker(tracking.ClientId, tracking.ObjectId, (int)commandComboBox.SelectedValue,
                                                     TimeSpan.FromMinutes((double)periodNumericUpDown.Value),
                                                     TimeSpan.FromMinutes((double)intervalNumericUpDown.Value));
            tracking.ExtraTracker = tracker;
            // Tracker events come from a timer thread; the grid is told about them on its own
            // thread.
            tracking.PropertyChanged += (o, args) => {
                // Needed because trackers go on raising events after this form is closed and its
                // grid disposed.
                if (!trackingDataGridView.IsDisposed && trackingDataGridView.IsHandleCreated) {
                    trackingDataGridView.BeginInvoke(new MethodInvoker(trackingDataGridView.Refresh));
                }
            };
            // Added before Start, so the row is already in the grid when the first status events
            // arrive.
            Trackings.Add(tracking);
            tracker.Start();
        }

        private void OnStopButtonClick(object sender, EventArgs e) {
            var current = trackingDataGridView.CurrentRow == null ? null : trackingDataGridView.CurrentRow.DataBoundItem as ObjectSmsExtraTracking;
            if (current != null && current.ExtraTracker != null) {
                // The tracking stays in the list; only its timer stops.
                current.ExtraTracker.Stop();
            }
        }

        /// <summary>
        /// The grid is added before the top panel, so the panel, which is docked first, takes the
        /// top strip and the Fill grid takes the rest.
        /// </summary>
        private void InitializeComponent() {
            commandComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
            periodNumericUpDown = new NumericUpDown { Minimum = 1, Maximum = 24 * 60, Value = 60, Width = 70 };
            intervalNumericUpDown = new NumericUpDown { Minimum = 1, Maximum = 24 * 60, Value = 5, Width = 70 };
            startButton = new Button { Text = Resources.StartExtraTrackerForSelectedObjects, AutoSize = true };
            stopButton = new Button { Text = "Stop", Image = Resources.Stop, TextImageRelation = TextImageRelation.ImageBeforeText, AutoSize = true };
            trackingDataGridView = new DataGridView {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false
            };
            startButton.Click += OnStartButtonClick;
            stopButton.Click += OnStopButtonClick;

            var topPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            topPanel.Controls.Add(commandComboBox);
            topPanel.Controls.Add(new Label { Text = "min", AutoSize = true, Anchor = AnchorStyles.Left });
            topPanel.Controls.Add(periodNumericUpDown);
            topPanel.Controls.Add(new Label { Text = "/", AutoSize = true, Anchor = AnchorStyles.Left });
            topPanel.Controls.Add(intervalNumericUpDown);
            topPanel.Controls.Add(startButton);
            topPanel.Controls.Add(stopButton);

            SuspendLayout();
            Controls.Add(trackingDataGridView);
            Controls.Add(topPanel);
            ClientSize = new Size(700, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = Resources.StartExtraTrackerForSelectedObjects;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
