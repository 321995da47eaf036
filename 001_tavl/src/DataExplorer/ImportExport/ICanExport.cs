using System;

namespace tavl.DataExplorer.ImportExport
{
	/// <summary>
	/// A data explorer that can export its data; the explorer's export button follows
	/// <see cref="CanExport"/>.
	/// </summary>
	public interface ICanExport
	{
		event EventHandler CanExportChanged;

		bool CanExport { get; }

		void Export();
	}
}
