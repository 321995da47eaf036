// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    /// <summary>
    /// Default retry count, retry timeout and flood timeout for a warning policy. The private
    /// constructor keeps the class from being instantiated.
    /// </summary>
    public class WarningPolicyConstants
    {
        public const int DefaultRetry = 3;

        public const int DefaultRetryTimeout = 10;

        public const int DefaultFloodTimeout = 0;

        private WarningPolicyConstants()
        {
        }
    }
}
