// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    public class WarningRecipientConstants
    {
        /// <summary>
        /// Defult value for warning notification type
        /// </summary>
        public const WarningNotificationType DefaultWarningNotificationType = WarningNotificationType.Sms;

        /// <summary>
        /// Min available hour
        /// </summary>
        public const int DefaultValidHourFrom = 0;

        /// <summary>
        /// Max available hour
        /// </summary>
        public const int DefaultValidHourTo = 23;

        private WarningRecipientConstants()
        {
        }
    }
}
