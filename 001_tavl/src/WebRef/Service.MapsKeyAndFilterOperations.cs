/*
 * Part of the generated SOAP client for three operations: the maps common key, messages filtered
 * by input types, and filterless object data. Each operation has a blocking call, a pair of
 * event-based async calls and a completion handler that raises the typed event only when someone
 * has subscribed. The generic InvokeAsync<T> wraps InvokeCoreAsync as a Task and checks
 * cancellation, for callers that use async/await.
 */
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Jalterex.Logging;

namespace tavl.WebRef
{
public partial class Service : SoapHttpClientProtocol
{
    private static readonly ILog Log = LogManager.GetLogger(typeof(Service));

    /// <summary>
    /// Makes the base CancelAsync callable from outside; userState must be the same object passed
    /// to the async call being cancelled.
    /// </summary>
    public void CancelAsync(object userState)
    {
        base.CancelAsync(userState);
    }

    /// <summary>
    /// The auth header is only sent, while the session header is sent and also read back from the
    /// response.
    /// </summary>
    [SoapDocumentMethod("http://localhost/webservices/map2/GetGoogleMapsCommonKey", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped), SoapHeader("AuthHeaderValue"), SoapHeader("SessionHeaderValue", Direction=SoapHeaderDirection.InOut)]
    public string GetGoogleMapsCommonKey()
    {
        // Invoke returns the response's values as an array whose first element is the return
        // value.
        object[] objArray = this.Invoke("GetGoogleMapsCommonKey", new object[0]);
        return (string) objArray[0];
    }

    public void GetGoogleMapsCommonKeyAsync()
    {
        this.GetGoogleMapsCommonKeyAsync(null);
    }

    /// <summary>
    /// The completion callback is created on first use and reused for later calls.
    /// </summary>
    public void GetGoogleMapsCommonKeyAsync(object userState)
    {
        if (this.GetGoogleMapsCommonKeyOperationCompleted == null)
        {
            this.GetGoogleMapsCommonKeyOperationCompleted = new SendOrPostCallback(this.OnGetGoogleMapsCommonKeyOperationCompleted);
        }
        this.InvokeAsync("GetGoogleMapsCommonKey", new object[0], this.GetGoogleMapsCommonKeyOperationCompleted, userState);
    }

    [SoapHeader("AuthHeaderValue"), SoapDocumentMethod("http://localhost/webservices/map2/GetMessagesByInputTypes", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped), SoapHeader("SessionHeaderValue", Direction=SoapHeaderDirection.InOut)]
    public DataSet GetMessagesByInputTypes(int objectId, DateTime dateFrom, DateTime dateTo, short[] inputTypes)
    {
        object[] objArray = this.Invoke("GetMessagesByInputTypes", new object[] { objectId, dateFrom, dateTo, inputTypes });
        return (DataSet) objArray[0];
    }

    public void GetMessagesByInputTypesAsync(int objectId, DateTime dateFrom, DateTime dateTo, short[] inputTypes)
    {
        this.GetMessagesByInputTypesAsync(objectId, dateFrom, dateTo, inputTypes, null);
    }

    /// <summary>
    /// Arguments are packed in the same order as in the blocking GetMessagesByInputTypes.
    /// </summary>
    public void GetMessagesByInputTypesAsync(int objectId, DateTime dateFrom, DateTime dateTo, short[] inputTypes, object userState)
    {
        if (this.GetMessagesByInputTypesOperationCompleted == null)
        {
            this.GetMessagesByInputTypesOperationCompleted = new SendOrPostCallback(this.OnGetMessagesByInputTypesOperationCompleted);
        }
        this.InvokeAsync("GetMessagesByInputTypes", new object[] { objectId, dateFrom, dateTo, inputTypes }, this.GetMessagesByInputTypesOperationCompleted, userState);
    }

    [SoapHeader("SessionHeaderValue", Direction=SoapHeaderDirection.InOut), SoapHeader("AuthHeaderValue"), SoapDocumentMethod("http://localhost/webservices/map2/GetObjectsFilterLessData", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public DataSet GetObjectsFilterLessData(int clientId, DateTime dateFrom, DateTime dateTo, int messageCount, int groupId)
    {
        object[] objArray = this.Invoke("GetObjectsFilterLessData", new object[] { clientId, dateFrom, dateTo, messageCount, groupId });
        return (DataSet) objArray[0];
    }

    public void GetObjectsFilterLessDataAsync(int clientId, DateTime dateFrom, DateTime dateTo, int messageCount, int groupId)
    {
        this.GetObjectsFilterLessDataAsync(clientId, dateFrom, dateTo, messageCount, groupId, null);
    }

    public void GetObjectsFilterLessDataAsync(int clientId, DateTime dateFrom, DateTime dateTo, int messageCount, int groupId, object userState)
    {
        if (this.GetObjectsFilterLessDataOperationCompleted == null)
        {
            this.GetObjectsFilterLessDataOperationCompleted = new SendOrPostCallback(this.OnGetObjectsFilterLessDataOperationCompleted);
        }
        this.InvokeAsync("GetObjectsFilterLessData", new object[] { clientId, dateFrom, dateTo, messageCount, groupId }, this.GetObjectsFilterLessDataOperationCompleted, userState);
    }

    private bool IsLocalFileSystemWebService(string url)
    {
        if ((url == null) || (url == string.Empty))
        {
            return false;
        }
        Uri uri = new Uri(url);
        return ((uri.Port >= 0x400) && (string.Compare(uri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0));
    }

    /// <summary>
    /// With no subscriber the result is dropped; otherwise it is repackaged with its error, cancel
    /// flag and user state into the typed args.
    /// </summary>
    private void OnGetGoogleMapsCommonKeyOperationCompleted(object arg)
    {
        if (this.GetGoogleMapsCommonKeyCompletedEvent != null)
        {
            InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
            this.GetGoogleMapsCommonKeyCompletedEvent(this, new GetGoogleMapsCommonKeyCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
        }
    }

    private void OnGetMessagesByInputTypesOperationCompleted(object arg)
    {
        if (this.GetMessagesByInputTypesCompletedEvent != null)
        {
            InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
            this.GetMessagesByInputTypesCompletedEvent(this, new GetMessagesByInputTypesCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
        }
    }

    /// <summary>
    /// Same pattern as the other handlers; the typed args receive the raw results array unchanged.
    /// </summary>
    private void OnGetObjectsFilterLessDataOperationCompleted(object arg)
    {
        if (this.GetObjectsFilterLessDataCompletedEvent != null)
        {
            InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
            this.GetObjectsFilterLessDataCompletedEvent(this, new GetObjectsFilterLessDataCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
        }
    }

    /// <summary>
    /// Awaits InvokeCoreAsync, then rechecks the token before casting the first result to T.
    /// </summary>
    public async Task<T> InvokeAsync<T>(string methodName, object[] parameters, CancellationToken cancellationToken)
    {
        object[] results = await this.InvokeCoreAsync(methodName, parameters, cancellationToken);
        // If cancellation was requested while the call ran, the arrived result is discarded and
        // OperationCanceledException is thrown.
        cancellationToken.ThrowIfCancellationRequested();
        // For a value-type T, a null first result makes this unboxing throw
        // NullReferenceException.
        return (T) results[0];
    }
}
}
