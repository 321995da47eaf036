/*
 * Wraps the generated SOAP client as one lazily created shared instance, converts web-reference
 * types into client model types, and keeps the login session alive. When the TrackExtractSpeedup
 * app setting is exactly "1", GetObjectMessages and its async form call the GetObjectTrack
 * operation instead. The returned packet goes through BuildTrackPacket and
 * TrackMessagePacket.From, so callers still get a DataSet. Each response read while a session
 * header is set refreshes LoginSessionExpiresAt and can re-arm a one-shot timer that pings the
 * service shortly before that time. The Task-returning methods at the end pass through the generic
 * InvokeAsync<T>.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Logging;

namespace tavl
{
    public class Service : WebRef.Service
    {
        /// <summary>
        /// Only the exact string "1" switches the compact track path on; a missing key or any other
        /// value leaves SpeededUpTrack false.
        /// </summary>
        private const string SpeedupAppsettingsKey = "TrackExtractSpeedup";
		static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The ping fires this many seconds before the stated expiry; GetReaderForMessage re-arms
		/// only when the session lasts more than twice this, that is more than 20 seconds.
		/// </summary>
		private const int SessionExpirationPreventionTimeBuffer = 10; // 10 seconds

		/// <summary>
		/// Backing field for Instance, filled on first read.
		/// </summary>
		private static Service _instance;
		/// <summary>
		/// Created disarmed in the constructor; each arming replaces the previous schedule.
		/// </summary>
		private readonly System.Threading.Timer _sessionExpirationPreventionTimer;
		/// <summary>
		/// Created on the first compact async call and reused by later ones.
		/// </summary>
		private System.Threading.SendOrPostCallback _getObjectMessagesSpeedupOperationCompleted;
		private DateTime _loginSessionExpiresAt;
		private Version _version;

		public Service()
		{
			SpeededUpTrack = false;
			// A due time and period of -1 create the timer without starting it; nothing fires
			// until SetSessionExpirationPreventionTimer arms it.
			_sessionExpirationPreventionTimer = new System.Threading.Timer(PreventSessionExpiration, null, -1, -1);
			EnableDecompression = true;

			if (ConfigurationManager.AppSettings[SpeedupAppsettingsKey] == "1")
			{
				SpeededUpTrack = true;
			}
		}

		/// <summary>
		/// Parses the server's version string once and caches it, so later calls make no request.
		/// If parsing throws, for example on "abc" or a null string, 0.0 is cached instead and the
		/// server is not asked again.
		/// </summary>
		public new Version Version()
		{
			if (_version == null)
			{
				var versionString = base.Version();

				try
				{
					_version = new Version(versionString);
				}
				catch (Exception)
				{
					_version = new Version();
				}
			}

			return _version;
		}

		/// <summary>
		/// Completion handler for the compact async path. Only on success with a non-null first
		/// result does it replace Results[0] with the converted track. Cancelled, failed or empty
		/// results pass through unchanged. Either way the args go on to
		/// OnGetObjectMessages_1_OperationCompleted.
		/// </summary>
		private void OnGetObjectMessagesSpeedupOperationCompleted(object arg)
		{
			var completedArgs = (InvokeCompletedEventArgs)arg;

			if (!completedArgs.Cancelled
				&& completedArgs.Error == null
				&& completedArgs.Results != null
				&& completedArgs.Results.Length > 0
				&& completedArgs.Results[0] != null)
			{
				var webTrackPacket = (WebRef.TrackMessagePacket)completedArgs.Results[0];
				var trackPacket = BuildTrackPacket(webTrackPacket);
				// The result is overwritten in place, so the args forwarded below carry the
				// converted value and not the raw web packet.
				completedArgs.Results[0] = TrackMessagePacket.From(trackPacket);
			}

			OnGetObjectMessages_1_OperationCompleted(completedArgs);
		}

		/// <summary>
		/// If true, Service will download compact and speeded up version of track from WebService.
		/// </summary>
		public bool SpeededUpTrack { get; set; }

		/// <summary>
		/// Creates the shared proxy on first access and returns the same object afterwards.
		/// </summary>
		public static Service Instance
		{
			get { return _instance ?? (_instance = new Service()); }
		}

		/// <summary>
		/// Is time when presumably login session will be expired.
		/// </summary>
		public DateTime LoginSessionExpiresAt
		{
			get { return _loginSessionExpiresAt; }
		}

		/// <summary>
		/// Keeps the base signature in both modes: with the flag off it is a plain pass-through,
		/// and with it on the compact packet is converted so the caller still receives a DataSet.
		/// </summary>
		public new DataSet GetObjectMessages(int objectId, DateTime dateFrom, DateTime dateTo, double minDist)
		{
			if (!SpeededUpTrack)
			{
				return base.GetObjectMessages(objectId, dateFrom, dateTo, minDist);
			}

			// Get packet from web and create the TrackMessagePacket client object from it
			var webTrackPacket = GetObjectTrack(objectId, dateFrom, dateTo, minDist);
			var trackPacket = BuildTrackPacket(webTrackPacket);
			return TrackMessagePacket.From(trackPacket);
		}

		public void GetObjectMessagesAsync(int objectId, DateTime dateFrom, DateTime dateTo, double minDist)
		{
			GetObjectMessagesAsync(objectId, dateFrom, dateTo, minDist, null);
		}

		/// <summary>
		/// With the flag on, the SOAP call goes to GetObjectTrack and its completion is routed
		/// through OnGetObjectMessagesSpeedupOperationCompleted rather than straight to the caller.
		/// </summary>
		public void GetObjectMessagesAsync(int objectId, DateTime dateFrom, DateTime dateTo, double minDist, object userState)
		{
			if (!SpeededUpTrack)
			{
				base.GetObjectMessagesAsync(objectId, dateFrom, dateTo, minDist, userState);
				return;
			}

			if (_getObjectMessagesSpeedupOperationCompleted == null)
			{
				_getObjectMessagesSpeedupOperationCompleted = OnGetObjectMessagesSpeedupOperationCompleted;
			}
			// Invoke existing method, and then fire event using completed results
			InvokeAsync("GetObjectTrack", new object[] { objectId, dateFrom, dateTo, minDist }, _getObjectMessagesSpeedupOperationCompleted, userState);
		}

		/// <summary>
		/// Returns the client-side ClientContext built by CopyClientContext instead of the
		/// web-reference type the base method returns.
		/// </summary>
		public new ClientContext Enter()
		{
			return CopyClientContext(base.Enter());
		}

		/// <summary>
		/// Runs whenever a response reader is created. The expiry is local time plus
		/// ExpiresAfterSeconds: with 300 it is now + 300 s and the ping is armed for 290 s. With 15
		/// only the expiry is updated and any earlier timer schedule stays.
		/// </summary>
		protected override XmlReader GetReaderForMessage(SoapClientMessage message, int bufferSize)
		{
			var reader = base.GetReaderForMessage(message, bufferSize);

			if (SessionHeaderValue != null)
			{
				_loginSessionExpiresAt = DateTime.Now + (new TimeSpan(0, 0, SessionHeaderValue.ExpiresAfterSeconds));

				if (SessionHeaderValue.ExpiresAfterSeconds > SessionExpirationPreventionTimeBuffer * 2)
				{
					SetSessionExpirationPreventionTimer(new TimeSpan(0, 0, SessionHeaderValue.ExpiresAfterSeconds - SessionExpirationPreventionTimeBuffer));
				}
			}

			return reader;
		}

		/// <summary>
		/// Copies the packet's short-named web fields into the client model one by one. src and
		/// src.Object must be non-null, or a NullReferenceException is thrown. DS, M and each
		/// message's D are optional: null leaves the target array null, and an empty array gives a
		/// zero-length one.
		/// </summary>
		internal static TrackMessagePacket BuildTrackPacket(WebRef.TrackMessagePacket src)
		{
			var trackPacket = new TrackMessagePacket
			{
				SYS_Trans = src.SYS_Trans,
				Object = new TObject
				{
					Id = src.Object.Id,
					ClientId = src.Object.ClientId,
					Number = src.Object.Number,
					Comment = src.Object.Comment,
					DrivenDistance = src.Object.DrivenDistance
				}
			};

			if (src.DS != null)
			{
				trackPacket.DataSources = new TDataSource[src.DS.Length];
				// Index-for-index copy, so data sources keep the server's order.
				for (var j = 0; j < src.DS.Length; j++)
					trackPacket.DataSources[j] = new TDataSource
					{
						Format = src.DS[j].F,
						Id = src.DS[j].ID,
						Max = src.DS[j].MA,
						Min = src.DS[j].MI,
						Name = src.DS[j].N,
						SourceNameId = src.DS[j].S,
						Type = src.DS[j].T,
						Units = src.DS[j].U,
						ClientDataSourceId = src.DS[j].CS
					};
			}

			if (src.M != null)
			{
				trackPacket.Messages = new TMessage[src.M.Length];
				for (var i = 0; i < src.M.Length; i++)
				{
					trackPacket.Messages[i] = new TMessage
					{
					  _altitude = src.M[i].A,
						GpsTime = src.M[i].GT,
						Id = src.M[i].ID,
						_y = src.M[i].Y,
						_vectorAngle = src.M[i].VA,
						_vectorSpeed = src.M[i].VS,
						_x = src.M[i].X,
						_visibleSatelites = src.M[i].VL,
						_flag = src.M[i].F,
						SYS_NewGr = src.M[i].SYS_NewGr
					};
					// Per-message values are copied only when present; a message without D keeps
					// Data null.
					if (src.M[i].D != null)
					{
						trackPacket.Messages[i].Data = new TData[src.M[i].D.Length];
						for (var j = 0; j < src.M[i].D.Length; j++)
							trackPacket.Messages[i].Data[j] = new TData
							{
								DataSourceId = src.M[i].D[j].S,
								_value = src.M[i].D[j].V
							};
					}
				}
			}

			return trackPacket;
		}

		/// <summary>
		/// Fills the object returned by ClientContext.Default from the web context. Generic is cast
		/// unconditionally, while the two master-group tables are assigned only when non-null, so a
		/// null keeps whatever Default holds. webClientContext.User must be non-null.
		/// </summary>
		public static ClientContext CopyClientContext(WebRef.ClientContext webClientContext)
		{
			var clientContext = ClientContext.Default;

			clientContext.ClientName = webClientContext.ClientName;
			clientContext.Features = webClientContext.Features;
			clientContext.ExtraFeatures = webClientContext.ExtraFeatures;
			clientContext.Generic = (DataSet)webClientContext.Generic;

			if (webClientContext.MasterGroupFeatures != null)
			{
				clientContext.MasterGroupFeatures = (DataTable)webClientContext.MasterGroupFeatures;
			}

			if (webClientContext.MasterGroupExtraFeatures != null)
			{
				clientContext.MasterGroupExtraFeatures = (DataTable)webClientContext.MasterGroupExtraFeatures;
			}

			clientContext.User = new User
			{
				Client = webClientContext.User.Client,
				Id = webClientContext.User.Id,
				Name = webClientContext.User.Name,
				Role = webClientContext.User.Role,
				MasterGroupId = webClientContext.User.MasterGroupId
			};
			return clientContext;
		}

		/// <summary>
		/// Creates or changes session expiration prevention timer.
		/// </summary>
		private void SetSessionExpirationPreventionTimer(TimeSpan dueTime)
		{
			if (Log.IsDebugEnabled)
			{
				Log.DebugFormat("SetSessionExpirationPreventionTimer({0})", dueTime);
			}

			// A period of -1 ticks disables repetition, so each arming fires once. Calling Change
			// again before it fires moves the ping later instead of adding a second one.
			_sessionExpirationPreventionTimer.Change(dueTime, new TimeSpan(-1));
		}

		/// <summary>
		/// This message is used to prevent login session
		/// </summary>
		/// <param name="stateInfo"></param>
		private void PreventSessionExpiration(object stateInfo)
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug("preventSessionExpiration() - PING");
			}
			// The ping's response is read through GetReaderForMessage like any other, which can
			// arm the timer again and so continue the keep-alive cycle.
			PingAsync();
		}
        /// <summary>
        /// Each wrapper packs its arguments in the order the named SOAP operation expects and
        /// awaits InvokeAsync&lt;T&gt;, which casts the first result to the declared type.
        /// </summary>
        public Task<System.Data.DataSet> GetObjectInfoAsync(int objectId, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { objectId };
            return this.InvokeAsync<System.Data.DataSet>("GetObjectInfo", args, cancellationToken);
        }

        public Task<System.Data.DataSet> GetClientDriversAsync(int clientId, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { clientId };
            return this.InvokeAsync<System.Data.DataSet>("GetClientDrivers", args, cancellationToken);
        }

        /// <summary>
        /// The token is optional here; the default token never cancels.
        /// </summary>
        public Task<int> SaveObjectTrailerStatesAsync(int clientId, System.Data.DataTable dataTable, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            object[] args = new object[] { clientId, dataTable };
            return this.InvokeAsync<int>("SaveObjectTrailerStates", args, cancellationToken);
        }

        public Task<System.Data.DataSet> GetCameraImageMetadataListAsync(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            object[] args = new object[] { clientId, objectId, dateFrom, dateTo };
            return this.InvokeAsync<System.Data.DataSet>("GetCameraImageMetadataList", args, cancellationToken);
        }

        public Task<System.Data.DataSet> GetCameraImageMetadataItemAsync(int clientId, int objectId, int imageId, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { clientId, objectId, imageId };
            return this.InvokeAsync<System.Data.DataSet>("GetCameraImageMetadataItem", args, cancellationToken);
        }

        /// <summary>
        /// Returns the raw bytes of the image as sent by the service.
        /// </summary>
        public Task<byte[]> GetCameraImageAsync(int cameraImageId, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { cameraImageId };
            return this.InvokeAsync<byte[]>("GetCameraImage", args, cancellationToken);
        }

        public Task<System.Data.DataTable> GetCameraImageThumbnailListAsync(int[] cameraImageIdList, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            object[] args = new object[] { cameraImageIdList };
            return this.InvokeAsync<System.Data.DataTable>("GetCameraImageThumbnailList", args, cancellationToken);
        }

        public Task<System.Data.DataTable> CreateCameraImageAsync(int clientId, int objectId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            object[] args = new object[] { clientId, objectId };
            return this.InvokeAsync<System.Data.DataTable>("CreateCameraImage", args, cancellationToken);
        }

        public Task<System.Data.DataSet> GetClientEventsAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { clientId, dateFrom, dateTo };
            return this.InvokeAsync<System.Data.DataSet>("GetClientEvents", args, cancellationToken);
        }

        public Task<System.Data.DataSet> GetObjectEventsAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { objectId, dateFrom, dateTo };
            return this.InvokeAsync<System.Data.DataSet>("GetObjectEvents", args, cancellationToken);
        }

        /// <summary>
        /// The result is unboxed to long, so the boxed value from the service must be a long or the
        /// cast throws InvalidCastException.
        /// </summary>
        public Task<long> ReadClientEventLastIdAsync(int clientId, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { clientId };
            return this.InvokeAsync<long>("ReadClientEventLastId", args, cancellationToken);
        }

        /// <summary>
        /// Both arguments go to the service as given; the returned set is whatever the
        /// ReadClientEventsNew operation produces.
        /// </summary>
        public Task<System.Data.DataSet> ReadClientEventsNewAsync(int clientId, long lastEventId, System.Threading.CancellationToken cancellationToken)
        {
            object[] args = new object[] { clientId, lastEventId };
            return this.InvokeAsync<System.Data.DataSet>("ReadClientEventsNew", args, cancellationToken);
        }
	}
}
