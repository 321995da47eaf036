/*
 * Polls a web service for a client's new events and shows them in a grid, merging each batch into
 * one data set that is kept across polls. A timer, enabled by the TraceEvents setting, stops
 * itself on each tick and calls GetNewEvents. The read-completion handler restarts it, so only one
 * poll is in flight at a time. Each result goes through EndGetEventsHandler, which fills in client
 * ids, filters objects, merges, plays a sound, advances _lastEventId from the merged rows and
 * pushes the set to the grid. A change of client or of the trace setting empties the set and
 * re-reads the last id, and confirmed events are removed from both the set and the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Telleza.Common.Track;
using DevExpress.XtraEditors;
using System.Media;
using System.IO;
using System.Configuration;
using telleza;

namespace tavl
{
	internal class FrmNewEvents : XtraForm
	{
		/// <summary>
		/// Sent with each new-event request. It is set either from the service or from the largest
		/// EventLogId in the held set.
		/// </summary>
		private long _lastEventId;
		/// <summary>
		/// False until the first fetch; GetNewEvents fetches the id synchronously while it is still
		/// false.
		/// </summary>
		private bool _lastEventIdFetched;
		/// <summary>
		/// Events shown in the grid, or null when none are held; later batches are merged into it.
		/// </summary>
		private DataSet _eventsMessagesDataSet;
		private readonly EventLogService _eventLogService = EventLogService.Instance;
		/// <summary>
		/// Holds only the requests started by GetFeatureEvents, so their completion handler can
		/// skip replies it did not start.
		/// </summary>
		private readonly UserStateCollection _newEventAsyncOperationsUserStates = new UserStateCollection();
		private readonly SoundPlayer _soundPlayer;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Timer newEventsTimer;
		private EventsGridControl eventsGridControl;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.LabelControl lblcVerifyNewEvent;

		public FrmNewEvents()
		{
			if (MainForm.Log.IsDebugEnabled) MainForm.Log.Debug("Initializing FrmNewEvents constructor...");

			InitializeComponent();

			SessionData.Service.ReadClientEventsNewCompleted += OnServiceReadClientEventsNewCompleted;
			SessionData.Service.GetClientEventsCompleted += this.OnServiceGetClientEventsCompleted;

			AppConfig.Default.PropertyChanged += OnAppConfigPropertyChanged;
			MainForm.Instance.SelectedClientChanged += this.OnMainFormSelectedClientChanged;
			MainForm.Instance.MdiChildActivate += this.OnDockPanelActiveContentChanged;

			this._soundPlayer = new SoundPlayer();

			this.InitializeNewEventsTimer(AppConfig.Default.TraceEvents, AppConfig.Default.TraceEventsInterval);
			this._eventLogService.Confirmed += this.OnEventLogConfirmed;

			if (MainForm.Log.IsDebugEnabled) MainForm.Log.Debug("FrmEvents constr OK.");
		}

		private BindingSource EventsBindingSource
		{
			get
			{
				if (eventsGridControl == null)
					return null;

				return eventsGridControl.EventsBindingSource;
			}
		}

		/// <summary>
		/// Does nothing when tracing is off. Otherwise the held set is dropped and the last id is
		/// re-read from the service, so the next poll starts from the service's value rather than
		/// from the discarded rows.
		/// </summary>
		public void Clear()
		{
			if (AppConfig.Default.TraceEvents)
			{
				// The grid takes no null set, so the shown set is emptied for it first.
				if (this._eventsMessagesDataSet != null)
				{
					this._eventsMessagesDataSet.Clear();
					this.eventsGridControl.SetEventsDataSet(this._eventsMessagesDataSet);
				}
				this._eventsMessagesDataSet = null;

				this.FetchLastEventId();
			}
		}

		private void FetchLastEventId()
		{
			if (MainForm.Log.IsDebugEnabled) MainForm.Log.Debug("Fetching last event id.");

			// fetch last event id
			this._lastEventId = SessionData.Service.ReadClientEventLastId(TrackData.ClientId);

			this._lastEventIdFetched = true;

			if (MainForm.Log.IsDebugEnabled) MainForm.Log.Debug("Last event id fetched successfuly.");
		}

		private void FetchLastEventIdOffline()
		{
			if (MainForm.Log.IsDebugEnabled) MainForm.Log.Debug("Fetching last event id from fetched events.");

			// The value -1 marks "no local rows". Example: rows with ids 12 and 40 give 40, while
			// a missing or empty set keeps -1 and falls back to a service call.
			long lastEventId = -1;

			if (_eventsMessagesDataSet != null)
				lastEventId = _eventsMessagesDataSet.Tables["EVENTLOG"].AsEnumerable().Select(x => x.Field<long>("EventLogId")).DefaultIfEmpty(lastEventId).Max();

			if (lastEventId == -1)
				FetchLastEventId();
			else
			{
				this._lastEventId = lastEventId;
				this._lastEventIdFetched = true;
			}

			if (MainForm.Log.IsDebugEnabled) MainForm.Log.DebugFormat("Last event id[{0}] fetched successfuly.", lastEventId);
		}

		private void InitializeNewEventsTimer(bool enable, int intervalInSeconds)
		{
			// Converts seconds to milliseconds, so 30 becomes 30000; an interval below one
			// millisecond makes the Timer setter throw.
			newEventsTimer.Interval = intervalInSeconds * 1000;
			// Removing the handler before adding it keeps a single handler attached, because this
			// runs at construction and again on every settings change.
			newEventsTimer.Tick -= new EventHandler(this.OnNewEventsTimerTick);
			newEventsTimer.Tick += new EventHandler(this.OnNewEventsTimerTick);

			if (enable)
			{
				newEventsTimer.Start();
				this.FetchLastEventId();
			}
			else
			{
				newEventsTimer.Stop();
			}
		}

		private void GetNewEvents()
		{
			// Reads the id first so the request does not go out with the field's unset default of
			// 0.
			if (!_lastEventIdFetched)
				this.FetchLastEventId();

			UserState userState = new UserState();
			SessionData.Service.ReadClientEventsNewAsync(TrackData.ClientId, this._lastEventId, userState);

			// Registered with the main form here and removed again in the read-completion handler.
			MainForm.Instance.AddAsyncOperation(userState);
		}

		private void EndGetEventsHandler(DataSet eventsDataSet)
		{
			// When the service omits the ClientId column, it is added and every Object row is
			// filled with the current client id.
			if (!eventsDataSet.Tables["Object"].Columns.Contains("ClientId"))
			{
				eventsDataSet.Tables["Object"].Columns.Add("ClientId", typeof(int));

				foreach (DataRow row in eventsDataSet.Tables["Object"].Rows)
					row["ClientId"] = TrackData.ClientId;
			}

			ApplyObjectFilter(eventsDataSet);

			if (eventsDataSet.Tables["EVENTLOG"].Rows.Count > 0)
			{
				// A held set with no event rows is replaced by the new batch; otherwise the batch
				// is merged into it.
				if (this._eventsMessagesDataSet != null && this._eventsMessagesDataSet.Tables["EVENTLOG"].Rows.Count > 0)
					this._eventsMessagesDataSet.Merge(eventsDataSet);
				else
					this._eventsMessagesDataSet = eventsDataSet;

				this.PlaySound();
				// Runs after the merge, so the next poll continues from the largest id among all
				// held rows.
				this.FetchLastEventIdOffline();

				eventsGridControl.SetEventsDataSet(this._eventsMessagesDataSet);

				var bindingSource = EventsBindingSource;
				// The dock panel is shown only when the grid's binding source has rows.
				if (bindingSource == null || bindingSource.Count <= 0)
					return;

				MainForm.Instance.NewEventsDockPanel.ShowDockPanel();
			}
		}

		private static void ApplyObjectFilter(DataSet dataSet)
		{
			// Runs before the loop, which looks up the ObjectMessage and EventLogMessage relations
			// by name.
			EventFormatter.AddRealations(dataSet);

			// When ShowedObjects is null or empty, nothing is filtered out.
			if (AppConfig.Default.ShowedObjects != null && AppConfig.Default.ShowedObjects.Length > 0)
			{
				HashSet<int> objectIds = new HashSet<int>(AppConfig.Default.ShowedObjects);

				DataTable objectTable = dataSet.Tables["Object"];
				int objectsCount = objectTable.Rows.Count;
				// Walks backwards so that removing row i does not shift rows that have not been
				// visited yet.
				for (int i = objectsCount - 1; i >= 0; i--)
				{
					DataRow objectRow = objectTable.Rows[i];
					int objectId = (int)objectRow["ObjectId"];
					if (!objectIds.Contains(objectId))
					{
						foreach (DataRow messageRow in objectRow.GetChildRows("ObjectMessage"))
						{
							DataRow eventLogRow = messageRow.GetParentRow("EventLogMessage");
							if (eventLogRow != null)
								dataSet.Tables["EVENTLOG"].Rows.Remove(eventLogRow);
							
							dataSet.Tables["MESSAGE"].Rows.Remove(messageRow);
						}

						objectTable.Rows.Remove(objectRow);
					}
				}

				// Marks every remaining row, including the filled ClientId values, as unchanged.
				dataSet.AcceptChanges();
			}
		}

		private void PlaySound()
		{
			if (!AppConfig.Default.SoundAlertOnNewEvent)
				return;

			var soundFileName = AppConfig.Default.NewEventSoundFileName;
			// A missing file name, or a file that does not exist, falls back to the system beep;
			// any playback failure below also beeps.
			if (string.IsNullOrEmpty(soundFileName) || !File.Exists(soundFileName))
			{
				SystemSounds.Beep.Play();
				return;
			}

			try
			{
				this._soundPlayer.SoundLocation = soundFileName;
				this._soundPlayer.Play();
			}
			catch
			{
				SystemSounds.Beep.Play();
			}
		}

		private void GetFeatureEvents()
		{
			MainForm.Instance.SetInfoStatusStrip(Properties.Resources.RecvDataForAll, Color.Blue);

			UserState userState = new UserState();
			// Asks for events from now to one hour ahead. The user state is also stored so that
			// OnServiceGetClientEventsCompleted handles only this reply.
			SessionData.Service.GetClientEventsAsync(TrackData.ClientId, DateTime.Now, DateTime.Now.AddHours(1), userState);

			MainForm.Instance.AddAsyncOperation(userState);
			this._newEventAsyncOperationsUserStates.Add(userState);
		}

		private void OnEventLogConfirmed(object sender, EventsEventArgs e)
		{
			long eventId = e.EventLogId;

			// Negative ids are ignored, and so is any confirmation that arrives while no set is
			// held.
			if (eventId < 0 || this._eventsMessagesDataSet == null)
				return;

			DataTable eventLogTable = this._eventsMessagesDataSet.Tables["EventLog"];
			DataRow eventLogRow = eventLogTable.Rows.Find(eventId);
			if (eventLogRow != null)
				eventLogTable.Rows.Remove(eventLogRow);

			// The grid is told to drop the event even when the row was not found in the held set.
			this.eventsGridControl.RemoveEventLog(eventId);
		}

		private void OnServiceGetClientEventsCompleted(object sender, tavl.WebRef.GetClientEventsCompletedEventArgs e)
		{
			if (this._newEventAsyncOperationsUserStates.Contains((UserState)e.UserState))
			{
				this._newEventAsyncOperationsUserStates.Remove((UserState)e.UserState);
				MainForm.Instance.RemoveAsyncOperation(e.UserState);
				
				// The error is rethrown only after the bookkeeping above has been cleared.
				if (e.Error != null)
					throw e.Error;
				else if (e.Cancelled)
				{
					if (MainForm.Log.IsDebugEnabled)
						MainForm.Log.Debug("Webservice request cancelled by user.");
				}
				else
					this.EndGetEventsHandler(e.Result);
			}
		}

		private void OnServiceReadClientEventsNewCompleted(object sender, tavl.WebRef.ReadClientEventsNewCompletedEventArgs e)
		{
			// Restarts polling first, so the timer runs again whatever the result, including when
			// the error below is rethrown.
			newEventsTimer.Start();
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			
			if (e.Error != null)
				throw e.Error;
			else if (e.Cancelled)
			{
				if (MainForm.Log.IsDebugEnabled)
					MainForm.Log.Debug("Webservice request cancelled by user.");
			}
			else
				this.EndGetEventsHandler(e.Result);
		}

		private void OnAppConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "TraceEvents")
			{
				if (AppConfig.Default.TraceEvents)
				{
					// Switching tracing on drops the held set, re-reads the id and loads the
					// coming hour's events; in both states the timer is then reconfigured.
					this._eventsMessagesDataSet = null;
					this.FetchLastEventId();
					GetFeatureEvents();
				}
				this.InitializeNewEventsTimer(AppConfig.Default.TraceEvents, AppConfig.Default.TraceEventsInterval);
			}

			if (e.PropertyName == "TraceEventsInterval")
				this.InitializeNewEventsTimer(AppConfig.Default.TraceEvents, AppConfig.Default.TraceEventsInterval);
		}

		private void OnNewEventsTimerTick(object sender, EventArgs e)
		{
			// Stopping before the request prevents overlapping polls;
			// OnServiceReadClientEventsNewCompleted starts the timer again.
			newEventsTimer.Stop();
			this.GetNewEvents();
		}

		private void OnMainFormSelectedClientChanged(object sender, EventArgs e)
		{
			// On a client change the set is cleared, the coming hour is loaded and a poll starts
			// at once instead of waiting for the next tick.
			if (AppConfig.Default.TraceEvents)
			{
				this.Clear();
				GetFeatureEvents();
				this.GetNewEvents();
			}
		}

		private void OnDockPanelActiveContentChanged(object sender, EventArgs e)
		{
			eventsGridControl.ShowLocationEnabled = true;
		}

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewEvents));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.newEventsTimer = new System.Windows.Forms.Timer(this.components);
			this.eventsGridControl = new EventsGridControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblcVerifyNewEvent = new DevExpress.XtraEditors.LabelControl();
			this.panel1.SuspendLayout();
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
			this.eventsGridControl.SettingsKey = "Jalterex\\FrmNewEvents\\MainLayout";
			this.eventsGridControl.ShowLocationEnabled = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblcVerifyNewEvent);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lblcVerifyNewEvent
			// 
			resources.ApplyResources(this.lblcVerifyNewEvent, "lblcVerifyNewEvent");
			this.lblcVerifyNewEvent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblcVerifyNewEvent.Appearance.Font")));
			this.lblcVerifyNewEvent.Name = "lblcVerifyNewEvent";
			// 
			// FrmNewEvents
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.eventsGridControl);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "FrmNewEvents";
			this.ShowInTaskbar = false;
			((System.Configuration.IPersistComponentSettings)(this.eventsGridControl)).LoadComponentSettings();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
