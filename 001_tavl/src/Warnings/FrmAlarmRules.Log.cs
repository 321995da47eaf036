/*
 * Gives the alarm rules form one logger, keyed by the form type and shared by all its instances.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common.Track;
using tavl.DataExplorer;
using Jalterex.Logging;

namespace tavl.Warnings
{
	public partial class FrmAlarmRules : XtraForm
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(FrmAlarmRules));
	}
}
