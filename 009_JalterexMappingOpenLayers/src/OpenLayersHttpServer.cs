/*
 * Runs a local HTTP listener on the first usable port from 37000 upward. It answers each request
 * by looking up the request path in the shared OpenLayers resource manager. Construction throws
 * when no port could be started, and Dispose stops the listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Jalterex.Logging;

namespace Jalterex.Mapping.OpenLayers
{
  public class OpenLayersHttpServer : IDisposable
  {
    private static readonly ILog Log = LogManager.GetLogger( typeof( OpenLayersHttpServer ) );

    private readonly global::Jalterex.HttpListenerServer _server;
    private readonly int _port;
    private readonly OpenLayersResourceManager _resourceManager = OpenLayersResourceManager.Default;

    public OpenLayersHttpServer()
    {
      var kvp = CreateHttpListenerServer();
      _server = kvp.Key;
      _port = kvp.Value;

      if( _server == null )
      {
        throw new InvalidOperationException( "Unable to create http listener server." );
      }

      // The handler returns false when no resource matches the path, leaving the request
      // unanswered by it.
      _server.Register( HandleFileRequest );
    }

    public string Url
    {
      get { return string.Format( "http://localhost:{0}/", _port ); }
    }

    private bool HandleFileRequest( HttpListenerContext context )
    {
      var request = context.Request;
      var method = request.HttpMethod;
      Uri url = request.Url;

      if (Log.IsDebugEnabled)
      {
        Log.DebugFormat("{0}: {1}", method, url);
      }

      // Only the absolute path is used, so a query string does not affect which resource is found.
      string path = url.AbsolutePath;
      var resource = _resourceManager.Get(path);

      if (resource == null) return false;

      var response = context.Response;
      response.StatusCode = 200;
      response.ContentType = resource.Type;
      // Sends the resource bytes as the body without blocking the handler and closes the response.
      response.Close(resource.Content, false );

      return true;

    }

    public void Dispose()
    {
      _server.Stop();
    }

    private static KeyValuePair< global::Jalterex.HttpListenerServer, int > CreateHttpListenerServer()
    {
      for( int port = 37000; port < 65535; port++ )
      {
        try
        {
          // A port is skipped when already in use; if creating or starting the server throws, the
          // error is logged and the loop moves to the next port.
          if( IsPortTaken( port ) ) continue;
          var server = new global::Jalterex.HttpListenerServer( port );
          server.Start( 4 );
          return new KeyValuePair< global::Jalterex.HttpListenerServer, int >( server, port );

        }
        catch( Exception ex )
        {
          if( Log.IsWarnEnabled ) Log.Warn( "CreateHttpListenerServer", ex );
        }
      }

      // When every port fails, this default pair has a null server and port 0, which the
      // constructor turns into an exception.
      return default(KeyValuePair<global::Jalterex.HttpListenerServer, int>);
    }

    private static bool IsPortTaken( int port )
    {
      IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
      TcpConnectionInformation[] tcpConnectionInformation = ipProperties.GetActiveTcpConnections();
      // A port counts as taken when any active TCP connection uses it as its local port.
      return tcpConnectionInformation.Any( x => x.LocalEndPoint.Port == port );
    }
  }
}
