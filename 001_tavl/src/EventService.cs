/*
 * Turns Update calls into event queries for the current client, runs them against the repository
 * and raises Received with each returned DataSet. Queries are throttled, so only the last one in a
 * 100 ms quiet period is sent. When a newer query arrives, Switch drops the pending fetch's
 * subscription, which cancels its token. The _canRefresh flag lets one fetch run at a time, and
 * only that fetch updates the main form's status strip and online flag. One shared instance is
 * created on first use of Default.
 */
using System;
using System.Data;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Logging;
using ILog = Jalterex.Logging.ILog;
using LogManager = Jalterex.Logging.LogManager;

namespace tavl
{
    /// <summary>
    /// Servisas reaguojantis į vartotojo veiksmus ir atnaujinantis eventus iš serverio.
    /// </summary>
    public sealed class EventService
    {
        private static EventService _instance;
        private static readonly ILog Log = LogManager.GetLogger(typeof(EventService));

        private readonly EventsRepositoryService _eventsRepositoryService;
        /// <summary>
        /// 1 means free and 0 means a fetch holds it; it is an int so Interlocked can swap it
        /// atomically.
        /// </summary>
        private int _canRefresh = 1;

        /// <summary>
        /// Event used to indicate that new events query must be sent.
        /// </summary>
        private event Action<EventsRepositoryService.Query> NewQuery = x => { };

        /// <summary>
        /// Event of receiving new events.
        /// </summary>
        public event Action<DataSet> Received = x => { };

        /// <summary>
        /// Wires the query pipeline once for the service's lifetime. Each inner sequence yields one
        /// fetch result and, through Concat with Never, then stays open until Switch replaces it
        /// with the next query.
        /// </summary>
        private EventService(EventsRepositoryService eventsRepositoryService)
        {
            _eventsRepositoryService = eventsRepositoryService;

            // When event is received, it does not start model query unless no other event is received in 100 ms interval
            (from x in Observable.FromEvent<EventsRepositoryService.Query>(x => NewQuery += x, x => NewQuery -= x)
             .Throttle(TimeSpan.FromSeconds(0.1))
             select Observable.Concat(
                 Observable.FromAsync(cancellationToken => DoGetEvents(x, cancellationToken)),
                 Observable.Never<EventsRepositoryService.Result>()))
             .Switch()
             .Subscribe(OnNext, OnError, OnCompleted);
        }

        /// <summary>
        /// Returns default EventService instance.
        /// </summary>
        public static EventService Default
        {
            get { return _instance ?? (_instance = new EventService(new EventsRepositoryService())); }
        }

        /// <summary>
        /// A result without a DataSet is not forwarded to Received.
        /// </summary>
        private void OnNext(EventsRepositoryService.Result response)
        {
            if (response.DataSet != null)
            {
                Received(response.DataSet);
            }
        }

        /// <summary>
        /// An exception from a fetch arrives here, and after it Rx has ended the subscription, so
        /// later Update calls start no fetches.
        /// </summary>
        private static void OnError(Exception exception)
        {
            if (Log.IsErrorEnabled)
            {
                Log.Error("OnError", exception);
            }
        }

        private static void OnCompleted()
        {
            if (Log.IsErrorEnabled)
            {
                Log.Error("OnCompleted");
            }
        }

        /// <summary>
        /// A client-wide query. BeforeGetEvents shows the "all" status whenever the query's
        /// ObjectId is 0 or less.
        /// </summary>
        public void Update(DateTime dateFrom, DateTime dateTo)
        {
            NewQuery(EventsRepositoryService.Query.ForClient(TrackData.ClientId, dateFrom, dateTo));
        }

        public void Update(int objectId, DateTime dateFrom, DateTime dateTo)
        {
            NewQuery(EventsRepositoryService.Query.ForObject(TrackData.ClientId, objectId, dateFrom, dateTo));
        }

        private async Task<EventsRepositoryService.Result> DoGetEvents(EventsRepositoryService.Query query, CancellationToken cancellationToken)
        {
            // If another fetch holds the flag, this query is dropped and a default result
            // returned. The early return sits outside try, so the flag and status set by the
            // running fetch are left alone.
            if (Interlocked.CompareExchange(ref _canRefresh, 0, 1) != 1)
            {
                return default(EventsRepositoryService.Result);
            }

            try
            {
                BeforeGetEvents(query);
                return await _eventsRepositoryService.GetEventsAsync(query, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                // Released in finally, so a failed or cancelled fetch still frees the flag and
                // resets the status.
                Interlocked.Exchange(ref _canRefresh, 1);
                AfterGetEvents();
            }
        }

        private static void BeforeGetEvents(EventsRepositoryService.Query query)
        {
            var form = MainForm.Instance;

            if (query.ObjectId <= 0)
            {
                form.SetInfoStatusStrip(Properties.Resources.RecvDataForAll, System.Drawing.Color.Blue);
            }
            else
            {
                var objectName = ObjectData.Instance.GetObjectName(query.ObjectId, true);
                var status = string.Format(Properties.Resources.RecvDataFor, objectName);
                form.SetInfoStatusStrip(status, System.Drawing.Color.Blue);
            }

            form.SetOnlineStatus(true);
            Operations.ReceivingEventData.Start(null, null);
        }

        private static void AfterGetEvents()
        {
            Operations.ReceivingEventData.Stop();
            MainForm.Instance.SetOnlineStatus(false);
        }
    }
}
