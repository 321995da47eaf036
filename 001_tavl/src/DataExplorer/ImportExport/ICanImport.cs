using System;

namespace tavl.DataExplorer.ImportExport
{
	/// <summary>
	/// A data explorer that can import data; the explorer's import button follows
	/// <see cref="CanImport"/>.
	/// </summary>
	public interface ICanImport
	{
		event EventHandler CanImportChanged;

		bool CanImport { get; }

		void Import();
	}
}
