/*
 * Converts between DayOfWeek values, culture-specific abbreviated day names and a 7-bit work-week
 * mask in which bit 0 is Monday and bit 6 is Sunday. ToWorkWeek and ToWorkDays convert in opposite
 * directions, and GetDayIndex gives the same Monday-first position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Telleza.Common
{
    public static class WorkTimeHelpers
    {
        public static IEnumerable<KeyValuePair<DayOfWeek, string>> GetDayOfWeekNames(this CultureInfo cultureInfo)
        {
            var dateTimeFormat = cultureInfo.DateTimeFormat;
            var firstDayOfWeek = dateTimeFormat.FirstDayOfWeek;
            var dayNames = dateTimeFormat.AbbreviatedDayNames;

            for (var i = 0; i < 7; i++)
            {
                // Starts at the culture's FirstDayOfWeek and wraps with modulo 7; with Monday
                // first, Sunday (0) comes last.
                var day = ((int)firstDayOfWeek + i) % 7;
                var name = dayNames[day];
                yield return KeyValuePair.Create((DayOfWeek)day, name);
            }
        }

        public static string ToString(this CultureInfo cultureInfo, IEnumerable<DayOfWeek> daysOfWeek)
        {
            var dayNames = cultureInfo.DateTimeFormat.AbbreviatedDayNames;

            // AbbreviatedDayNames is indexed by DayOfWeek value with Sunday at 0, and the days
            // keep their input order.
            return daysOfWeek.Select(x => dayNames[(int)x]).JoinString(", ");
        }

        public static int ToWorkWeek(this IEnumerable<DayOfWeek> daysOfWeek)
        {
            var workWeek = 0;

            foreach (var dayOfWeek in daysOfWeek)
            {
                // Shifting by (value + 6) % 7 puts Monday at bit 0 and Sunday at bit 6; Monday and
                // Friday give 1 + 16 = 17, and duplicate days leave the mask unchanged.
                workWeek |= 1 << (((int)dayOfWeek + 6) % 7);
            }

            return workWeek;
        }

        public static IEnumerable<DayOfWeek> ToWorkDays(int workWeek)
        {
            for (var i = 0; i < 7; i++)
            {
                var pos = 1 << i;

                if ((workWeek & pos) != 0)
                {
                    // Bit i maps back to (i + 1) % 7, so 17 yields Monday and Friday; bits above 6
                    // are ignored.
                    yield return (DayOfWeek)((i + 1) % 7);
                }
            }
        }

        public static int GetDayIndex(this DayOfWeek dayOfWeek)
        {
            return ((int)dayOfWeek + 6) % 7;
        }
    }
}
