using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tavl
{
	/// <summary>
	/// This class restores ToolStrip default behavior that is changed 
	/// somewhere in .Net framework version 2.
	/// </summary>
	public class ToolStripFix : ToolStrip
	{
		/// <summary>
		/// We must redefine Location property - it is declared with BrowsableAttribute(false),
		/// that seems to be wrong. Moreover, if we declare it in the descendant class again,
		/// the BrowsableAttribute disappears (won't help also to redeclare it with
		/// BrowsableAttribute(true)) - so we are forced to add LocalizableAttribute.
		/// </summary>
		[Localizable(false)]
		public new Point Location
		{
			get { return base.Location; }
			set { base.Location = value; }
		}
	}
}
