/*
 * Holds a header text and header prefix pair; the parameterless constructor sets both to empty
 * strings, not null.
 */
namespace tavl
{
	public class ColumnConfigPreferences
	{
		public ColumnConfigPreferences() : this(string.Empty, string.Empty)
		{
		}

		public ColumnConfigPreferences(string headerText, string headerPrefix)
		{
			HeaderText = headerText;
			HeaderPrefix = headerPrefix;
		}

		public string HeaderText
		{
			get;
			set;
		}

		public string HeaderPrefix
		{
			get;
			set;
		}
	}
}
