/*
 * Default values for a rule warning: transition type Any, no confirmation, a stale-value limit of
 * 30, a fixed validity window, no speed limit value and an int.MaxValue stop-duration limit. The
 * private constructor prevents instances.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    public class GRuleWarningConstants
    {
        public const TransitionType DefaultTransitionType = TransitionType.Any;

        public const bool DefaultConfirmation = false;

        public const int DefaultRejectStaleValue = 30;

        public static readonly DateTime DefaultValidFrom = new DateTime(2000, 01, 01);

        public static readonly DateTime DefaultValidTo = new DateTime(2100, 01, 01);

        public const int DefaultMaxSpeed = 0;

        public const int DefaultMaxStopDurationInMin = int.MaxValue;

        private GRuleWarningConstants()
        {
        }
    }
}
