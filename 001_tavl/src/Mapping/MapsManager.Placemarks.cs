using System.Collections.Generic;
using System.Threading.Tasks;
using Jalterex.Gps;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    public partial class MapsManager
    {
        /// <summary>Map ids of the single pushpins added through <see cref="AddPushpin"/>.</summary>
        private readonly Dictionary<Pushpin, int> _singlePushpinIds = new Dictionary<Pushpin, int>();

        /// <summary>Centers every enabled map on the location.</summary>
        public Task CenterMapToPoint(IGpsLocation location)
        {
            CenterAt(location);
            return Task.FromResult(0);
        }

        /// <summary>Draws one pushpin without centering the map on it.</summary>
        public async Task<int> AddPushpin(Pushpin pushpin)
        {
            var id = await AddPushpinAsync(pushpin, false);
            _singlePushpinIds[pushpin] = id;
            return id;
        }

        /// <summary>Removes a pushpin that <see cref="AddPushpin"/> drew.</summary>
        public async Task<bool> RemovePushpin(Pushpin pushpin)
        {
            int id;
            if (!_singlePushpinIds.TryGetValue(pushpin, out id))
            {
                return false;
            }
            _singlePushpinIds.Remove(pushpin);
            return await ClearPushpin(id);
        }
    }
}
