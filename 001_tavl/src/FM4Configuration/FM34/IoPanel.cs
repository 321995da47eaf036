using System.Data;

namespace tavl.FM4Configuration.FM34
{
	/// <summary>
	/// The ON1110 IO panel, whose IO parameter ids the FM34 uses too, reading the FM34 IO property
	/// mapping, which it looks up under the ON1110 table name.
	/// </summary>
	public class IoPanel : ON1110.IoPanel
	{
		public override void SetDataEx(DataTable[] dataTables)
		{
			// The form hands over copies, so renaming them leaves its dataset as it is.
			foreach (DataTable table in dataTables)
				if (table.TableName == ConfigurationForm.IoPropertyMappingTableName)
					table.TableName = "ON1110IOPROPERTYMAPPING";
			base.SetDataEx(dataTables);
		}
	}
}
