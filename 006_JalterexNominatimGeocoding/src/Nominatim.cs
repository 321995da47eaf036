/*
 * Geocodes a free-text query by filling a URL template, sending an HTTP GET with a fixed
 * User-Agent and deserializing the JSON body into Place objects. Each instance keeps its own
 * template, and the static Default instance uses the public OpenStreetMap search URL. Search does
 * the work synchronously. BeginSearch and EndSearch run the same method through a delegate, so
 * each BeginSearch must be paired with an EndSearch on its IAsyncResult. Callers get null when the
 * request fails or no response stream is returned.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using Newtonsoft.Json;
using Jalterex.Gps;
using Jalterex.Logging;

namespace Jalterex.Nominatim.Geocoding
{
    public sealed class Nominatim
    {
        /// <summary>
        /// This signature matches Search so that its BeginInvoke and EndInvoke provide the
        /// asynchronous pair. Its default values are never used, because BeginSearch passes every
        /// argument.
        /// </summary>
        private delegate Place[] SearchDelegate(
            string query,
            bool includePolygon = false,
            bool includeAddress = true,
            int limit = 6,
            CultureInfo cultureInfo = null);

        #region Private fields ---------------------------------------------------------------------

        /// <summary>
        /// Search replaces these placeholders in the template. Each Replace swaps every occurrence,
        /// and a placeholder that the template lacks is simply not sent.
        /// </summary>
        private const string QueryParam = "[QUERY]";
        private const string CultureParam = "[CULTURE]";
        private const string PolygonParam = "[POLYGON]";
        private const string AddressParam = "[ADDRESS]";
        private const string LimitParam = "[LIMIT]";

        private const string DefaultUrl =
            "http://nominatim.openstreetmap.org/search?q=[QUERY]&format=json&accept-language=[CULTURE]"
            + "&polygon=[POLYGON]&addressdetails=[ADDRESS]&limit=[LIMIT]";

        private static readonly ILog Log = LogManager.GetLogger(typeof(Nominatim));
        private static readonly Nominatim DefaulNominatimtUrl = new Nominatim(DefaultUrl);
        private static readonly JsonSerializerSettings SerializerSettings =
            new JsonSerializerSettings { Culture = CultureInfo.InvariantCulture };
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(SerializerSettings);
        /// <summary>
        /// Sent with every request; it is built from the executing assembly's name and version.
        /// </summary>
        private static readonly string UserAgent = string.Format(
            "Jalterex {0} {1}",
            Assembly.GetExecutingAssembly().GetName().Name,
            Assembly.GetExecutingAssembly().GetName().Version);

        private readonly string _url;
        private readonly SearchDelegate _searchDelegate;
        #endregion ---------------------------------------------------------------------------------

        #region Constructors -----------------------------------------------------------------------

        /// <summary>
        /// The template may contain any of the bracketed placeholders. It is not checked here, so a
        /// bad or null template shows up only when Search runs.
        /// </summary>
        public Nominatim(string queryUrlTemplate)
        {
            _searchDelegate = Search;
            _url = queryUrlTemplate;
        }

        #endregion ----------------------------------------------------------------------------------

        #region Public properties ------------------------------------------------------------------

        public static Nominatim Default
        {
            get
            {
                return DefaulNominatimtUrl;
            }
        }

        #endregion ----------------------------------------------------------------------------------

        #region Public methods---------------------------------------------------------------------

        public Place[] Search(
            string query,
            bool includePolygon = false,
            bool includeAddress = true,
            int limit = 20,
            CultureInfo cultureInfo = null)
        {
            // A null culture falls back to the invariant culture, whose two-letter language name
            // ("iv") then goes into the accept-language slot.
            if (cultureInfo == null)
            {
                cultureInfo = CultureInfo.InvariantCulture;
            }

            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Query: {0}", query);
                Log.DebugFormat("Include polygon: {0}", includePolygon);
                Log.DebugFormat("Include address: {0}", includeAddress);
                Log.DebugFormat("Limit: {0}", limit);
                Log.DebugFormat("Culture: {0} ({1})", cultureInfo.EnglishName, cultureInfo.TwoLetterISOLanguageName);
            }

            var urlString = _url;
            // The query is percent-escaped, so "a b&c" becomes "a%20b%26c". A null query or null
            // template throws here and is rethrown as an InvalidOperationException naming the
            // template.
            try
            {
                urlString = urlString.Replace(QueryParam, Uri.EscapeDataString(query))
                    .Replace(CultureParam, cultureInfo.TwoLetterISOLanguageName)
                    .Replace(PolygonParam, includePolygon ? "1" : "0")
                    .Replace(AddressParam, includeAddress ? "1" : "0")
                    .Replace(LimitParam, limit.ToString(CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Unable to parse Url \"" + _url + "\".", ex);
            }

            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Request: {0}", urlString);
            }

            var request = (HttpWebRequest)WebRequest.Create(urlString);
            request.UserAgent = UserAgent;

            HttpWebResponse response;
            // Any failure to get a response, including a WebException for an error status, is
            // logged and returns null instead of throwing.
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                Log.Error("GetResponse() in Nominatim.Search", ex);
                return null;
            }

            // A null response is treated as zero results, which callers can tell apart from the
            // null returned on failure.
            if (response == null)
            {
                // Zero results
                return new Place[0];
            }

            using (response)
            {
                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream == null)
                    {
                        Log.Error("Nominatim Search fail: response stream is null!");
                        return null;
                    }

                    using (var streamReader = new StreamReader(responseStream))
                    {
                        // The body is read fully into a string first so that it can be logged
                        // before parsing.
                        var responseString = streamReader.ReadToEnd();
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Response: {0}", responseString);
                        }

                        using (var stringReader = new StringReader(responseString))
                        {
                            using (var jsonReader = new JsonTextReader(stringReader))
                            {
                                // Parsing uses the shared serializer with invariant culture.
                                // Malformed JSON is not caught and propagates to the caller.
                                return Serializer.Deserialize<Place[]>(jsonReader);
                            }
                        }
                    }
                }
            }
        }

        public IAsyncResult BeginSearch(
            string query,
            bool includePolygon,
            bool includeAddress,
            int limit,
            CultureInfo cultureInfo,
            AsyncCallback callback,
            object state)
        {
            // Runs Search on a thread-pool thread; the callback and state are handed back through
            // the returned IAsyncResult.
            return _searchDelegate.BeginInvoke(
                query, includePolygon, includeAddress, limit, cultureInfo, callback, state);
        }

        public Place[] EndSearch(IAsyncResult result)
        {
            // Blocks until the search finishes and returns its result; an exception thrown inside
            // Search is rethrown here.
            return _searchDelegate.EndInvoke(result);
        }

        #endregion ---------------------------------------------------------------------------------
    }
}
