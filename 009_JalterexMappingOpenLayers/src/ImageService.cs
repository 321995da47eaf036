/*
 * Turns a symbol set plus symbol into an image URL, preferring an inline PNG data URI read from
 * disk and falling back to a URI form of the file path when the file can't be read. GetImageUrl
 * resolves a base directory and a file name for the pair, then goes through GetImageResourceUrl.
 * As a result, one lookup fills two caches: one keyed by set and symbol, one keyed by file path.
 * Cached results, including null ones, stay for the life of the instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Jalterex.Mapping;

namespace Jalterex.Mapping.OpenLayers
{
  public class ImageService
  {
    private const CompatibleSymbolFormat Format = CompatibleSymbolFormat.Png;

    /// <summary>
    /// Normal symbols sit directly in the default symbols directory; the active and passive
    /// variants sit in subdirectories of it.
    /// </summary>
    private static readonly string NormalBasePath = MapUtils.CompatibleDefaultSymbolsDirectory;
    private static readonly string ActiveBasePath = Path.Combine( NormalBasePath, "Active" );
    private static readonly string PassiveBasePath = Path.Combine( NormalBasePath, "Pasive" );

    private readonly ConcurrentDictionary< KeyValuePair< SymbolSet, Symbol >, string > _imageCache = new ConcurrentDictionary< KeyValuePair< SymbolSet, Symbol >, string >();

    private static readonly IDictionary< Symbol, string > NormalFileNameMap = MapUtils.GetCompatibleSymbolNames( CompatibleSymbolFormat.Png );
    private static readonly IDictionary< Symbol, string > ModernFileNameMap = MapUtils.GetCompatibleSymbolNames( CompatibleSymbolFormat.Png );
    private static readonly IDictionary< Symbol, string > SmallFileNameMap = MapUtils.GetCompatibleSymbolNames( CompatibleSymbolFormat.Png );

    /// <summary>
    /// Keys are compared ignoring case, so paths that differ only in letter case share one entry.
    /// </summary>
    private readonly ConcurrentDictionary< string, string > _cache = new ConcurrentDictionary< string, string >( StringComparer.OrdinalIgnoreCase );
    /// <summary>
    /// The shared instance, whose two caches are reused by every caller that goes through it.
    /// </summary>
    public static readonly ImageService Default = new ImageService();

    public string GetImageUrl( SymbolSet symbolSet, Symbol symbol )
    {
      var key = new KeyValuePair< SymbolSet, Symbol>( symbolSet, symbol );
      // Under concurrent first calls for the same key, CreateImageUrl may run more than once, but
      // only one result is stored and returned.
      return _imageCache.GetOrAdd( key, CreateImageUrl );
    }

    public string GetImageResourceUrl( string path )
    {
      return _cache.GetOrAdd( path, ExtractResourceUrl );
    }

    private string CreateImageUrl( KeyValuePair< SymbolSet, Symbol > item )
    {
      SymbolSet symbolSet = item.Key;
      Symbol symbol = item.Value;
      string basePath = GetBasePath( symbolSet );
      // A null result is cached like any other, so a set or symbol without a path or name is not
      // looked up again.
      if( string.IsNullOrWhiteSpace( basePath ) )
      {
        return null;
      }
      string symbolFileName = GetSymbolFileName( symbolSet, symbol );
      if( string.IsNullOrWhiteSpace( symbolFileName ) )
      {
        return null;
      }
      var path = Path.Combine( basePath, symbolFileName );
      return GetImageResourceUrl( path );
    }

    private static string ExtractResourceUrl( string path )
    {
      try
      {
        byte[] data = File.ReadAllBytes( path );
        string base64 = Convert.ToBase64String( data );
        // The MIME type is fixed at PNG regardless of the file's actual content.
        return "data:image/png;base64," + base64;
      }
      catch( Exception )
      {
        // Any read failure, such as a missing file or denied access, yields a URI built from the
        // path instead of an exception; that result is cached too.
        return CreateResourceUri( path );
      }
    }

    private static string CreateResourceUri( string path )
    {
      Uri result;
      if (!Uri.TryCreate(path, UriKind.RelativeOrAbsolute, out result))
      {
        return path;
      }

      return result.ToString();
    }

    private static IDictionary< Symbol, string > GetFileNameMap( SymbolSet symbolSet )
    {
      switch( symbolSet )
      {
        case SymbolSet.DefaultSmall:
        case SymbolSet.PasiveSmall:
        case SymbolSet.ActiveSmall:
          return SmallFileNameMap;

        case SymbolSet.Modern:
        case SymbolSet.ActiveModern:
        case SymbolSet.PasiveModern:
          return ModernFileNameMap;

        // Any set not listed above, such as the plain active or passive sets, uses the normal map.
        default:
          return NormalFileNameMap;
      }
    }

    private static string GetBasePath( SymbolSet symbolSet )
    {
      switch( symbolSet )
      {
        case SymbolSet.Active:
        case SymbolSet.ActiveSmall:
        case SymbolSet.ActiveModern:
          return ActiveBasePath;

        case SymbolSet.Pasive:
        case SymbolSet.PasiveSmall:
        case SymbolSet.PasiveModern:
          return PassiveBasePath;

        // Any set not listed above uses the default directory itself.
        default:
          return NormalBasePath;
      }
    }

    private static string GetSymbolFileName( SymbolSet symbolSet, Symbol symbol )
    {
      IDictionary< Symbol, string > map = GetFileNameMap( symbolSet );
      if( map == null ) return null;
      string name;
      if( !map.TryGetValue( symbol, out name ) ) return null;
      if( string.IsNullOrWhiteSpace( name ) ) return null;
      return name;
    }
  }
}
