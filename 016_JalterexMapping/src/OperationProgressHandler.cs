/*
 * Declares the delegate used by IInterMap's OperationProgressEvent.
 */
namespace Jalterex.Mapping
{
    public delegate void OperationProgressHandler(object sender, OperationProgressEventArgs e);
}
