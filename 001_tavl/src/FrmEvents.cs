using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;
using Jalterex.Logging;
using DevExpress.XtraEditors;
using telleza;

namespace tavl
{
	/// <summary>
	/// Window listing received tracking events. It fills its grid whenever EventService.Default
	/// raises Received.
	/// </summary>
	internal class FrmEvents : XtraForm
	{
		private ILog _log;
		private MainForm _mainForm;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		private EventsGridControl eventsGridControl;

		/// <summary>
		/// Resolved on first use from the main form's log.
		/// </summary>
		private ILog Log
		{
			get
			{
				if (_log == null)
				{
					_log = MainForm.Log;
				}

				return _log;
			}
		}

		private MainForm MainForm
		{
			get
			{
				if (_mainForm == null)
				{
					_mainForm = MainForm.Instance;
				}

				return _mainForm;
			}
		}

		/// <summary>
		/// Constructs and initializes FrmEvents form.
		/// </summary>
		public FrmEvents()
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug("Initializing FrmEvents constructor...");
			}

			InitializeComponent();
			// Subscribed after InitializeComponent because the handler writes to
			// eventsGridControl.
			EventService.Default.Received += OnEventDataReceived;

			if (Log.IsDebugEnabled)
			{
				Log.Debug("FrmEvents constr OK.");
			}
		}

		/// <summary>
		/// Hides Events form and waits until the events grid has hidden its events.
		/// </summary>
		/// <returns>Running task.</returns>
		public async Task HideEvents()
		{
			// The form is hidden at once, and the task finishes when the grid has hidden its
			// events.
			this.Hide();
			await eventsGridControl.HideEvents();
		}

		public Task ShowLocation()
		{
			return eventsGridControl.ShowLocation();
		}

		/// <summary>
		/// Method <see cref="UpdateMessageList(System.DateTime,System.DateTime)"/> requests the list of events
		/// for the given period.
		/// </summary>
		/// <param name="dateFrom">Date from which events records must be recieved.</param>
		/// <param name="dateTo">Date to which event records must be recieved.</param>
		public void UpdateMessageList(DateTime dateFrom, DateTime dateTo)
		{
			EventService.Default.Update(dateFrom, dateTo);
		}

		/// <summary>
		/// Overloaded method UpdateMessageList with added parameter <paramref name="objectId"/>,
		/// that represents id of the object, whose messages must be loaded.
		/// </summary>
		public void UpdateMessageList(int objectId, DateTime dateFrom, DateTime dateTo)
		{
			EventService.Default.Update(objectId, dateFrom, dateTo);
		}

		/// <summary>
		/// Puts the new data set in the grid and shows the local time of the update in the status
		/// strip. The progress bar is reset before and after.
		/// </summary>
		private void OnEventDataReceived(DataSet dataSet)
		{
			MainForm.SetProgressBarProgress(0);
			eventsGridControl.SetEventsDataSet(dataSet);

			// DataFromServUpdated takes the time alone (DataUpdatedParams also wants an object count).
			string message = string.Format(System.Globalization.CultureInfo.CurrentCulture,
			                               Properties.Resources.DataFromServUpdated,
			                               DateTime.Now.ToLongTimeString()
			);
			MainForm.SetInfoStatusStrip(message, Color.Black);
			MainForm.SetProgressBarProgress(0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventService.Default.Received -= OnEventDataReceived;
			}

			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEvents));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.eventsGridControl = new EventsGridControl();
			this.SuspendLayout();
			//
			// imageList
			//
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			//
			// eventsGridControl
			//
			resources.ApplyResources(this.eventsGridControl, "eventsGridControl");
			this.eventsGridControl.Name = "eventsGridControl";
			this.eventsGridControl.SaveSettings = true;
			this.eventsGridControl.SettingsKey = "Jalterex\\FrmEvents\\eventsGridControl";
			this.eventsGridControl.ShowLocationEnabled = true;
			//
			// FrmEvents
			//
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.eventsGridControl);
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "FrmEvents";
			((System.Configuration.IPersistComponentSettings)(this.eventsGridControl)).LoadComponentSettings();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
