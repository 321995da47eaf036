/*
 * Exception that carries the SmsSendingStatus it was built with, exposed read-only; it passes no
 * message to the base class.
 */
using System;

namespace Telleza.Common.Exceptions
{
    public class SmsLimitException : Exception
    {
        public SmsLimitException(SmsSendingStatus smsSendingStatus)
        {
            this.smsSendingStatus = smsSendingStatus;
        }
        SmsSendingStatus smsSendingStatus;

        public SmsSendingStatus SmsSendingStatus
        {
            get
            {
                return smsSendingStatus;
            }
        }
    }
}
