// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    public static class SmsCommandMapping
    {
        /// <summary>
        /// Picks the module-specific SMS command for a generic command. N12, the three TM2 variants
        /// and TM2_FM2 each have their own command for all three generic commands. Any other module
        /// type gets only the generic location and flush commands. Anything unmatched breaks out of
        /// its switch and returns SmsCommand.None.
        /// </summary>
        public static SmsCommand FromGeneric(GenericSmsCommand gSmsCommand, ModuleType moduleType)
        {
            switch (moduleType)
            {
                case ModuleType.N12:
                    switch (gSmsCommand)
                    {
                        case GenericSmsCommand.GetSms24Coords:
                            return SmsCommand.pos;

                        case GenericSmsCommand.GetLocation:
                            return SmsCommand.location_get;

                        case GenericSmsCommand.Flush:
                            return SmsCommand.flush;
                    }
                    break;

                case ModuleType.TM2:
                case ModuleType.TM2_FM42:
                case ModuleType.TM2_FM42_Spec_101:
                    switch (gSmsCommand)
                    {
                        case GenericSmsCommand.GetSms24Coords:
                            return SmsCommand.get24;

                        case GenericSmsCommand.GetLocation:
                            return SmsCommand.getgps;

                        case GenericSmsCommand.Flush:
                            return SmsCommand.flush_fm4;
                    }
                    break;

                case ModuleType.TM2_FM2:
                    switch (gSmsCommand)
                    {
                        case GenericSmsCommand.GetSms24Coords:
                            return SmsCommand.get24_fm2;

                        case GenericSmsCommand.GetLocation:
                            return SmsCommand.getgps_fm2;

                        case GenericSmsCommand.Flush:
                            return SmsCommand.flush_fm2;
                    }
                    break;

                // Other module types have no 24-coordinate command, so GetSms24Coords breaks out
                // here and ends as None.
                default:
                    switch (gSmsCommand)
                    {
                        case GenericSmsCommand.GetLocation:
                            return SmsCommand.GenericLocation;

                        case GenericSmsCommand.Flush:
                            return SmsCommand.GenericFlush;
                    }
                    break;
            }

            return SmsCommand.None;
        }

        /// <summary>
        /// Reverse of FromGeneric: every module-specific variant collapses to its generic command,
        /// so get24_fm2 gives GetSms24Coords. Any command not listed, SmsCommand.None included,
        /// gives GenericSmsCommand.None.
        /// </summary>
        public static GenericSmsCommand ToGeneric(SmsCommand smsCommand)
        {
            switch (smsCommand)
            {
                case SmsCommand.pos:
                case SmsCommand.get24:
                case SmsCommand.get24_fm2:
                    return GenericSmsCommand.GetSms24Coords;

                case SmsCommand.GenericLocation:
                case SmsCommand.location_get:
                case SmsCommand.getgps:
                case SmsCommand.getgps_fm2:
                    return GenericSmsCommand.GetLocation;

                case SmsCommand.GenericFlush:
                case SmsCommand.flush:
                case SmsCommand.flush_fm4:
                case SmsCommand.flush_fm2:
                    return GenericSmsCommand.Flush;

                default:
                    return GenericSmsCommand.None;
            }
        }

        /// <summary>
        /// Integer form for callers holding raw ids. The casts do not validate, so an undefined
        /// module id goes through the default branch; for example, GetLocation then yields
        /// GenericLocation.
        /// </summary>
        public static int FromGeneric(int gSmsCommandId, int moduleTypeId)
        {
            return (int)FromGeneric((GenericSmsCommand)gSmsCommandId, (ModuleType)moduleTypeId);
        }

        /// <summary>
        /// Returns the generic command's number when the command has a generic counterpart, and
        /// otherwise the command's own number. For example, flush_fm4 yields
        /// (int)GenericSmsCommand.Flush, so module-specific commands with the same meaning share
        /// one number.
        /// </summary>
        public static int ToInt32(this SmsCommand smsCommand)
        {
            var genericSmsCommand = ToGeneric(smsCommand);

            if (genericSmsCommand != GenericSmsCommand.None)
                return (int)genericSmsCommand;

            return (int)smsCommand;
        }

        /// <summary>
        /// The raw id is cast without checking that it is a defined SmsCommand. An undefined id
        /// falls to ToGeneric's default and comes back unchanged.
        /// </summary>
        public static int ToInt32(int smsCommandId)
        {
            return ToInt32((SmsCommand)smsCommandId);
        }

        /// <summary>
        /// True only when the id is a defined GenericSmsCommand value. Enum.IsDefined checks every
        /// member, so the value of GenericSmsCommand.None also counts.
        /// </summary>
        public static bool IsGenericSms(int smsCommandId)
        {
            return System.Enum.IsDefined(typeof(GenericSmsCommand), smsCommandId);
        }
    }
}
