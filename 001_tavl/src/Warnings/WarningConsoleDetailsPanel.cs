using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;

namespace tavl.Warnings
{
	/// <summary>
	/// Details of the warning current in the console's details binding source: the object, the
	/// time, the speed and the message. Each field is shown only when the warning data has it.
	/// </summary>
	public class WarningConsoleDetailsPanel : XtraUserControl
	{
		private readonly TableLayoutPanel _layout;

		public WarningConsoleDetailsPanel()
		{
			_layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			Controls.Add(_layout);
			Size = new Size(300, 200);
		}

		/// <summary>
		/// Fields of the ConsoleWarning row shown, with their captions.
		/// </summary>
		protected virtual IEnumerable<KeyValuePair<string, string>> Fields
		{
			get
			{
				yield return new KeyValuePair<string, string>("Number", Resources.Number);
				yield return new KeyValuePair<string, string>("GpsTime", Resources.DateTime);
				yield return new KeyValuePair<string, string>("VectorSpeed", Resources.Speed);
				yield return new KeyValuePair<string, string>("MessageText", Resources.MessageText);
			}
		}

		public void SetBindingSource(BindingSource bindingSource)
		{
			_layout.SuspendLayout();
			_layout.Controls.Clear();
			PropertyDescriptorCollection properties = bindingSource.GetItemProperties(null);
			foreach (var field in Fields)
			{
				if (properties.Find(field.Key, true) == null)
					continue;
				var value = new TextBox { ReadOnly = true, BorderStyle = BorderStyle.None, Dock = DockStyle.Fill, BackColor = BackColor };
				value.DataBindings.Add("Text", bindingSource, field.Key, true);
				_layout.Controls.Add(new Label { Text = field.Value, AutoSize = true, Anchor = AnchorStyles.Left });
				_layout.Controls.Add(value);
			}
			_layout.ResumeLayout();
		}
	}
}
