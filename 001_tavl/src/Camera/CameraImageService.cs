/*
 * Loads camera image metadata and thumbnails from the service, caches them, and shows previews or
 * full images in the main form. Metadata is held in an immutable dictionary keyed by Id and
 * replaced by compare-and-swap, so readers always see a whole snapshot. Clear sets it to null, and
 * it runs when the selected client changes. Each metadata update then fetches the thumbnails that
 * the image cache lacks for entries with Image status. Preview display shares one cancellation
 * source with Clear and Hide. IsEnabled gates the public entry points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Avl.Commands;
using Jalterex.Logging;
using Jalterex.Mapping;
using tavl.Properties;
using LazyThreadSafetyMode = System.Threading.LazyThreadSafetyMode;
using System.Drawing;
using System.Collections.Immutable;

namespace tavl.Camera
{
    public sealed class CameraImageService
    {
        /// <summary>
        /// The connected service must report at least this version, checked when the service is
        /// created, for camera features to turn on.
        /// </summary>
        private static readonly Version MinServiceForCamera = new Version(3, 2, 3, 0);
        /// <summary>
        /// With PublicationOnly, concurrent first accesses may each run the constructor, but only
        /// one instance is ever returned.
        /// </summary>
        private static readonly Lazy<CameraImageService> LazyInstance = new Lazy<CameraImageService>(() => new CameraImageService(), LazyThreadSafetyMode.PublicationOnly);

        public event EventHandler<CameraImageMetadataLoadedEventArgs> ImagesLoaded;

        private void OnImagesLoaded(IList<ImagePreview> images)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null handler.
            var handler = ImagesLoaded;

            if (handler != null)
            {
                var eventArgs = new CameraImageMetadataLoadedEventArgs
                {
                    Images = images
                };

                handler(this, eventArgs);
            }
        }

        public static CameraImageService Instance => LazyInstance.Value;

        private ImmutableDictionary<int, CameraImageMetadata> _metadataCache = ImmutableDictionary<int, CameraImageMetadata>.Empty;

        /// <summary>
        /// The cache as read once, empty after Clear has set it to null.
        /// </summary>
        private ImmutableDictionary<int, CameraImageMetadata> MetadataCache
        {
            // Clear sets the field to null, so readers through this property get an empty
            // dictionary instead of a null.
            get { return _metadataCache ?? ImmutableDictionary<int, CameraImageMetadata>.Empty; }
        }

        CancellationTokenSource _cancellationTokenSource;

        private CameraImageService()
        {
            // The flag is set each time a service is created, so it follows the version of the
            // current connection.
            SessionData.OnServiceCreated(x => _isEnabled = x.Version() >= MinServiceForCamera);

            // A client switch clears the cache, because metadata belongs to one client.
            MainForm.Instance.SelectedClientChanged += OnClientChanged;
        }

        private bool _isEnabled;

        public bool IsEnabled
        {
            // All three conditions must hold: a recent enough service, the config switch, and the
            // user's right to see camera images.
            get { return _isEnabled && AppConfig.Default.EnableCameraImages && UserRights.GetInstance().CanShowCameraImages(); }
        }

        public async void Load(int objectId, DateTime dateFrom, DateTime dateTo)
        {
            if (!IsEnabled)
                return;

            Operations.LoadingCameraImages.Start(null, string.Format(Resources.CameraImage_LoadingImageMetadataForPeriod, dateFrom, dateTo));
            try
            {
                // The dataset goes through the same merge path as single-item lookups, so
                // thumbnails for new entries are fetched as well.
                var dataSet = await SessionData.Service.GetCameraImageMetadataListAsync(TrackData.ClientId, objectId, dateFrom, dateTo);

                await UpdateMetadataCacheAsync(dataSet);
            }
            catch (System.Web.Services.Protocols.SoapException)
            {
                // A SOAP fault turns the feature off for this instance. IsEnabled then stays false
                // until a service-created callback sets the flag again.
                _isEnabled = false;
            }
            finally
            {
                Operations.LoadingCameraImages.Stop();
            }
        }

        public void Clear()
        {
            Interlocked.Exchange(ref _metadataCache, null);
            // This resets the shared cancellation source in the same way ShowPreviewAsync does
            // when it starts.
            Tasks.CreateCancellationToken(ref _cancellationTokenSource);
        }

        private void OnClientChanged(object sender, EventArgs e)
        {
            Clear();
        }

        private Task UpdateMetadataCacheAsync(DataSet dataSet)
        {
            // Rows of the CameraImage table are converted to metadata before any shared state is
            // touched.
            var metadataArray = dataSet.GetTable("CameraImage").Select(CameraImageMetadata.FromDataRow).ToArray();

            _metadataCache = _metadataCache ?? ImmutableDictionary<int, CameraImageMetadata>.Empty;
            // A compare-exchange with the same value is an atomic read of the current snapshot.
            var original = Interlocked.CompareExchange(ref _metadataCache, null, null);

            ImmutableDictionary<int, CameraImageMetadata>.Builder builder;
            ImmutableDictionary<int, CameraImageMetadata> updated;
            ImmutableDictionary<int, CameraImageMetadata> oldValue;

            // Optimistic merge. Rows are overlaid on the snapshot, keyed by Id, and the result is
            // published only if the field still holds that snapshot. If another writer got there
            // first, the merge is redone on its value. If Clear set the field to null in between,
            // oldValue is null and the loop ends without storing anything.
            do
            {
                builder = original.ToBuilder();
                foreach (var metadata in metadataArray)
                {
                    builder[metadata.Id] = metadata;
                }
                updated = builder.ToImmutable();

                oldValue = Interlocked.CompareExchange(ref _metadataCache, updated, original);
                if (oldValue == original)
                    break;
                original = oldValue;
            } while (oldValue != null);

            return LoadPreviewImagesFromServiceAsync();
        }

        private async Task LoadPreviewImagesFromServiceAsync()
        {
            // The dictionary is keyed by Id. Only entries with Image status whose thumbnail is
            // absent from the image cache are requested.
            var missingPreviewMetadata = _metadataCache.Values
                .Where(x => x.Status == CameraImageStatus.Image && !ImageCacheService.Instance.ContainsPreview(x))
                .ToDictionary(x => x.Id);

            if (missingPreviewMetadata.Count == 0)
                return;

            Operations.LoadingCameraImages.Start(null, Resources.CameraImage_LoadingMissingImageThumbnails);
            try
            {
                var ids = missingPreviewMetadata.Keys.ToArray();
                // All missing thumbnails come back in one batched call. Each row carries a
                // CameraImageId and Thumbnail bytes.
                var dataTable = await SessionData.Service.GetCameraImageThumbnailListAsync(ids);

                await CachePreviewImagesAsync(missingPreviewMetadata, dataTable);
            }
            finally
            {
                Operations.LoadingCameraImages.Stop();
            }
        }

        private static async Task CachePreviewImagesAsync(IDictionary<int, CameraImageMetadata> metadataMap, DataTable dataTable)
        {
            // Each returned row is paired with its metadata by CameraImageId, and all saves then
            // run concurrently.
            var tasks = from x in dataTable.AsEnumerable()
                let metadata = metadataMap.GetValue(x.Field<int>("CameraImageId"))
                let data = x.Field<byte[]>("Thumbnail")
                select new { Metadata = metadata, Data = data };

            await Task.WhenAll(tasks.Select(x => ImageCacheService.Instance.SavePreviewImage(x.Metadata, x.Data)));
        }

        public async void ShowPreviewAsync(int objectId, int imageId, DateTime dateTime)
        {
            if (!IsEnabled)
                return;

            // Each new preview request takes a fresh token from the shared source, as Clear and
            // Hide do.
            var cancellationToken = Tasks.CreateCancellationToken(ref _cancellationTokenSource);

            try
            {
                var metadata = await GetMetadataAsync(objectId, imageId, dateTime, cancellationToken);

                await ShowPreviewAsync(metadata, cancellationToken);
            }
            catch (OperationCanceledException) { }
        }

        private Task ShowPreviewAsync(CameraImageMetadata metadata, CancellationToken cancellationToken)
        {
            // Image status loads the thumbnail. Pending shows a waiting state. Every other status
            // shows the error view.
            switch (metadata.Status)
            {
                case CameraImageStatus.Image:
                    return ShowPreviewImageAsync(metadata, cancellationToken);
                case CameraImageStatus.Pending:
                    return MainForm.Instance.OnUiThread(x => x.ShowCameraImagePending(metadata), cancellationToken);
                default:
                    return MainForm.Instance.OnUiThread(x => x.ShowCameraError(metadata), cancellationToken);
            }
        }

        private async Task ShowPreviewImageAsync(CameraImageMetadata metadata, CancellationToken cancellationToken)
        {
            var image = await GetPreviewImage(metadata, cancellationToken);

            await MainForm.Instance.OnUiThread(x => x.ShowCameraImage(metadata, image), cancellationToken);
        }

        public CameraImageMetadata GetMetadata(int objectId, int imageId, DateTime dateTime)
        {
            // An objectId of -1 matches the image on any object. With no cached entry, the id's
            // high bit chooses between an error and a pending placeholder.
            var metadata = MetadataCache.Values.FirstOrDefault(x => (objectId == -1 || x.ObjectId == objectId) && x.ImageId == imageId);

            if (metadata != null)
                return metadata;

            var isError = IsError(imageId);
            return isError
                ? CameraImageMetadata.CreateError(objectId, dateTime, GetError(imageId))
                : CameraImageMetadata.CreatePending(objectId, imageId, dateTime);
        }

        private async Task<CameraImageMetadata> GetMetadataAsync(int objectId, int imageId, DateTime dateTime, CancellationToken cancellationToken)
        {
            // Error-coded ids never reach the cache or the service.
            var error = GetError(imageId);
            if (error != CameraImageError.NoError)
                return CameraImageMetadata.CreateError(objectId, dateTime, error);

            var savedMetadata = MetadataCache.Values.FirstOrDefault(x => x.ObjectId == objectId && x.ImageId == imageId);

            if (savedMetadata != null)
                return savedMetadata;

            Operations.LoadingCameraImages.Start(null, string.Format(Resources.CameraImage_LoadingImageMetadataFor, ObjectData.Instance.GetObjectName(objectId, false)));
            try
            {
                var metadataDataSet = await SessionData.Service.GetCameraImageMetadataItemAsync(TrackData.ClientId, objectId, imageId, cancellationToken);

                await UpdateMetadataCacheAsync(metadataDataSet);

                var metadata = MetadataCache.Values.FirstOrDefault(x => x.ObjectId == objectId && x.ImageId == imageId);

                // If the service returned nothing for this image, a pending placeholder is shown
                // instead of null.
                return metadata ?? CameraImageMetadata.CreatePending(objectId, imageId, dateTime);
            }
            finally
            {
                Operations.LoadingCameraImages.Stop();
            }
        }

        public void Hide()
        {
            Tasks.CreateCancellationToken(ref _cancellationTokenSource);
            MainForm.Instance.HideCameraImage();
        }

        public bool IsError(int imageId)
        {
            // The top bit of the id marks an error code. For example, 0x80000003 has that bit set,
            // so this returns true.
            return ((uint)imageId & 0x8000_0000L) != 0;
        }

        public CameraImageError GetError(int imageId)
        {
            if (((uint)imageId & 0x8000_0000L) == 0)
                return CameraImageError.NoError;

            // The flag bit is masked off and the low byte is cast to the enum. For 0x80000003, the
            // enum value is 3.
            return (CameraImageError)(byte)(imageId & 0x7FFF_FFFF);
        }

        private const int MaxPreviewImageAttempts = 5;
        /// <summary>
        /// The thumbnail may not exist on the server yet. Each attempt refetches the missing
        /// thumbnails, then checks the cache and waits 5000 ms. After 5 misses, about 25 seconds of
        /// waiting in all, it returns null. Cancelling during the wait throws
        /// OperationCanceledException.
        /// </summary>
        public async Task<Image> GetPreviewImage(CameraImageMetadata metadata, CancellationToken cancellationToken)
        {
            if (!IsEnabled)
                throw new System.InvalidOperationException("The camera image showing is disabled.");

            for (int attempt = 0; attempt < MaxPreviewImageAttempts; attempt++)
            {
                await LoadPreviewImagesFromServiceAsync();

                if (ImageCacheService.Instance.ContainsPreview(metadata))
                    return await ImageCacheService.Instance.LoadPreviewImage(metadata, cancellationToken);

                await System.Threading.Tasks.Task.Delay(5000, cancellationToken);
            }

            return null;
        }

        public async Task<Image> GetImage(CameraImageMetadata metadata, CancellationToken cancellationToken)
        {
            if (!IsEnabled)
                throw new System.InvalidOperationException("The camera image showing is disabled.");

            // The full image is taken from the local cache if present. Otherwise it is downloaded,
            // saved, and decoded from the same bytes.
            if (ImageCacheService.Instance.Contains(metadata))
                return await ImageCacheService.Instance.LoadImage(metadata, cancellationToken);

            var data = await SessionData.Service.GetCameraImageAsync(metadata.Id, cancellationToken);
            await ImageCacheService.Instance.SaveImage(metadata, data);

            return Image.FromStream(new MemoryStream(data));
        }

        public async void ShowImagePreviews(int objectId, EnumerableRowCollection<DataRow> rowsWithImages)
        {
            var images = new List<ImagePreview>();

            var ctSource = new CancellationTokenSource();

            try
            {
                var cancellationToken = ctSource.Token;
                var thumbnailSize = new Size(45, 30);

                // The field is read once, so the loop works on one snapshot even if Clear runs
                // meanwhile.
                var metadataMap = _metadataCache ?? ImmutableDictionary<int, CameraImageMetadata>.Empty;
                foreach (var row in rowsWithImages)
                {
                    // Each row's image id comes from the column _$$CameraImage_Column. The cache
                    // is searched with the row's own ObjectId.
                    var imageId = (int)row["_$$CameraImage_Column"];

                    var rowObjectId = row.Field<int>("ObjectId");
                    var metadata = metadataMap.Values.FirstOrDefault(x => x.ObjectId == rowObjectId && x.ImageId == imageId);
                    if (metadata == null)
                    {
                        metadata = await GetMetadataAsync(objectId, imageId, (DateTime)row["DateTime"], cancellationToken);
                    }

                    // Only entries with Image status and an ImageId become map previews. Their URL
                    // points at the locally cached thumbnail file.
                    if (metadata.ImageId.HasValue && metadata.Status == CameraImageStatus.Image)
                    {
                        images.Add(new ImagePreview
                        {
                            Id = metadata.Id,
                            ImageId = metadata.ImageId.Value,
                            Lat = row.Field<double>("Y"),
                            Long = row.Field<double>("X"),
                            Size = thumbnailSize,
                            PreviewImageUrl = new Uri("file:///" + ImageCacheService.GetImagePath(true, metadata)),
                            ObjectId = row.Field<int>("ObjectId"),
                            DateTime = row.Field<DateTime>("DateTime"),
                        });
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                ctSource.Dispose();
            }

            // The event fires even after a cancellation, with whatever previews were gathered,
            // newest first.
            OnImagesLoaded(images.OrderByDescending(x => x.DateTime).ToList());
        }
    }
}
