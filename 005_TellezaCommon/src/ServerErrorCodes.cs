/*
 * String codes for server error categories. SecurityViolation's value is abbreviated and differs
 * from its name, so compare against the constant rather than the member name.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    public class ServerErrorCodes
    {
        public const String LoginFailed = "LoginFailed";

        public const String SecurityViolation = "SecViolation";

        public const String DbError = "DbError";

        public const String Exception = "Exception";

        public const String Application = "Application";

        public const String SmsLimit = "SmsLimit";
    }
}
