/*
 * Serves HTTP requests on localhost at one port by passing each request to the registered handlers
 * in order until one reports it handled it. Start opens the listener and queues a set number of
 * asynchronous receives; each completion callback handles its request and then queues one more
 * receive while the listener is still listening. Requests no handler takes get a plain-text 404,
 * and a handler exception becomes a 500 carrying its message.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Jalterex
{
    /* Extremly simple HTTP server that uses HttpListener */
    public class HttpListenerServer : IDisposable
    {
        /* Function that handles a request. Returning true indicates that we're done handling the request,
         * while returning false means request handling continues in the next registered handler.
         */
        public delegate bool RequestHandler(HttpListenerContext context);

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<RequestHandler> _handlers = new List<RequestHandler>();

        public HttpListenerServer(int port)
        {
            // Valid ports are 1 to 65535, so 0 or 70000 throws.
            if (port <= 0 || UInt16.MaxValue < port)
            {
                throw new ArgumentOutOfRangeException(
                    "port",
                    port,
                    String.Format("The port must be between 1 and {0}.", UInt16.MaxValue));
            }

            // The prefix ends in a slash, so requests for any path under the localhost root reach
            // this listener.
            String prefix = String.Format("http://localhost:{0}/", port);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            _listener = listener;
        }

        public void Register(RequestHandler handler)
        {
            _handlers.Add(handler);
        }

        public void Start(int handlerCount = 1)
        {
            if (handlerCount < 1)
            {
                throw new ArgumentOutOfRangeException(
                    "handlerCount",
                    handlerCount,
                    String.Format("The handlerCount must be a positive number."));
            }

            _listener.Start();

            // Each call leaves one receive pending, and each callback queues exactly one
            // replacement, so a handlerCount of 4 keeps up to four requests in progress at once.
            for (int i = 0; i < handlerCount; ++i)
            {
                ReceiveNextRequest();
            }
        }

        public void Stop()
        {
            _listener.Stop();
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            _listener.Stop();
        }

        #endregion

        #region Private Methods

        private void ReceiveNextRequest()
        {
            _listener.BeginGetContext(GetContextAsyncCallback, this);
        }

        private static void GetContextAsyncCallback(IAsyncResult ar)
        {
            HttpListenerServer httpServer = null;
            
            try
            {
                // The callback is static and reaches the server only through the state object
                // passed to BeginGetContext.
                httpServer = (HttpListenerServer)ar.AsyncState;
                HttpListener httpListener = httpServer._listener;
                // After Stop this call throws; OnError ignores the exception, and the IsListening
                // check below ends the loop.
                HttpListenerContext context = httpListener.EndGetContext(ar);
                httpServer.HandleRequest(context);
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
            finally
            {
                // Requeuing in finally keeps the pending receive count steady even when a request
                // fails.
                if (httpServer != null && httpServer._listener.IsListening)
                {
                    httpServer.ReceiveNextRequest();
                }
            }
        }

        private static void OnError(Exception exception)
        {
            // Nothing to do...
        }

        private void HandleRequest(HttpListenerContext context)
        {
            context.Response.AddHeader("Server", "Jalterex-TAVL/4");

            try
            {
                // Registration order sets priority: the first handler returning true ends the
                // search.
                foreach (RequestHandler handler in _handlers)
                {
                    bool foundResource = handler(context);

                    if (foundResource)
                    {
                        return; // The request was handled 
                    }
                }
            }
            catch (Exception ex)
            {
                // Handlers after the failing one never run, and the client sees the exception
                // message as the body.
                byte[] message = Encoding.UTF8.GetBytes("ERROR: " + ex.Message);
                context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
                context.Response.Close(message, false);
                return;
            }

            // Reached when every handler returned false or none is registered.
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(String.Format("Resource ({0}) not found.", context.Request.Url));
            context.Response.StatusCode = (int)HttpStatusCode.NotFound;
            context.Response.Close(buffer, false);
        }

        #endregion
    }
}
