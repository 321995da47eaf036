/*
 * Holds shared per-model operator limits, bit and CAN row counts, and the column names used to
 * read and write device configuration tables.
 */
using System;

namespace tavl.FM4Configuration
{
	public class Constants
	{
		public const int FM11_MAX_OPERATORS = 49;

		public const int FM53_MAX_OPERATORS = 50;

		public const int FM2_MAX_OPERATORS = 50;

		public const int AT1000_MAX_OPERATORS = 50;

		public const int FM4_MAX_OPERATORS = 100;

		public const int BIT_COUNT = 8;

		public const int CAN_COUNT = 10;

		public const int FM55_CAN_COUNT = 10;

		/// <summary>
		/// This must match the column name that CanConfigConverter reads the mask from.
		/// </summary>
		public const string FM5OUTPUTMASK_PROP_NAME = "OuptputMask";

		public const string FM5TYPE_PROP_NAME = "Type";

		public const string FM5FILTERID_PROP_NAME = "FilterId";

		public const string FM5ACTIVE_PROP_NAME = "Active";
	}
}
