using System.Collections.Generic;
using System.Windows.Forms;

namespace tavl.FM4Configuration
{
	/// <summary>
	/// Lays out the panels built in code: one row per setting, its caption on the left and its
	/// editor on the right.
	/// </summary>
	internal static class PanelLayout
	{
		public static void AddRows(Control parent, params KeyValuePair<string, Control>[] rows)
		{
			var table = new TableLayoutPanel { ColumnCount = 2, RowCount = rows.Length, Dock = DockStyle.Top, AutoSize = true };
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			for (int i = 0; i < rows.Length; i++)
			{
				table.Controls.Add(new Label { Text = rows[i].Key, AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
				rows[i].Value.Dock = DockStyle.Fill;
				table.Controls.Add(rows[i].Value, 1, i);
			}
			parent.Controls.Add(table);
		}
	}
}
