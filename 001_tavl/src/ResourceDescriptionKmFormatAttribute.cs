/*
 * Treats the resource description as a format string and fills {0} with the current distance
 * units. This happens once, on first read, and later unit changes do not reach the stored text.
 */
using System;

using Jalterex.Localization;

namespace tavl {
    [AttributeUsage(AttributeTargets.All, Inherited=true, AllowMultiple=false)]
    public sealed class ResourceDescriptionKmFormatAttribute : ResourceDescriptionAttribute {

		bool _formated;

		public override string Description
		{
			get
			{
				if (!_formated)
				{
					// The flag is set before formatting, so a failing format is not retried on the
					// next read.
					_formated = true;
					DescriptionValue = string.Format(base.Description, AppConfig.CurrentDisplayUnitsConverter.DistanceUnits);
				}
				return base.Description;
			}
		}

		public ResourceDescriptionKmFormatAttribute(string description, Type type)
			: base(description, type)
		{
		}
    }
}
