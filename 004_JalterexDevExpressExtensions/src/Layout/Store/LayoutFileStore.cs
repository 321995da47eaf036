/*
 * Saves a layout as gzip-compressed XML to a file whose path comes from the injected file name
 * service. SaveLayout serializes into memory and then passes the bytes to StoreLayoutToFile, which
 * subclasses can also call directly.
 */
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using Jalterex.DevExpressExtensions.Layout.Services;
using Jalterex.IO.DirectoryHelpers;

namespace Jalterex.DevExpressExtensions.Layout.Store
{
    public class LayoutFileStore<T> : ILayoutStore<T>
        where T : ILayout
    {
        private readonly ILayoutFileNameService _layoutFileNameService;

        public LayoutFileStore( ILayoutFileNameService layoutFileNameService )
        {
            _layoutFileNameService = layoutFileNameService;
        }


        protected void StoreLayoutToFile( ILayoutKey layoutKey, byte[] bytes )
        {
            string fileName = _layoutFileNameService.GetFileName( layoutKey );
            FileInfo fileInfo = new FileInfo( fileName );
            DirectoryUtils.CreateDirectory( fileInfo.Directory );

            // WriteAllBytes replaces any existing file at that path.
            File.WriteAllBytes( fileName, bytes );
        }

        public virtual void SaveLayout( T layout, ILayoutKey layoutKey )
        {
            using( MemoryStream ms = new MemoryStream() )
            {
                // Passing true for leaveOpen keeps ms usable after the gzip stream is disposed.
                // That disposal must happen first so the compressed trailer is written before
                // ms.ToArray reads the bytes.
                using( GZipStream zipStream = new GZipStream( ms, CompressionMode.Compress, true ) )
                {
                    XmlSerializer xs = new XmlSerializer( typeof( T ) );
                    xs.Serialize( zipStream, layout );
                }
                StoreLayoutToFile( layoutKey, ms.ToArray() );
            }
        }
    }
}
