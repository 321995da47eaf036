/*
 * Holds the controls and lookup lists of a report query panel for a date range, hour bounds and
 * object; the constructor fills the lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalterex.Logging;
using Telleza.Common;

namespace Telleza.Reporting.Reports
{
    public partial class QueryPanelWithDate : QueryPanelBase
    {
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox timeToComboBox;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox timeFromComboBox;
        protected DateTimePicker dateFrom;
        protected DateTimePicker dateTo;
        private ComboBox dateTimeTemplateComboBox;
        private CheckBox includeDailyCheckBox;
        private ComboBox objectComboBox;

        private List<KeyValuePair<string, TimeSpan>> timeFromList = null;
        /// <summary>
        /// Hours 1 to 23, then 23:59:59; that makes 24 entries, so index 23 selects end of day.
        /// </summary>
        private List<KeyValuePair<string, TimeSpan>> timeToList = null;

        /// <summary>
        /// Entry 0 is a prompt carrying -1, which template selection ignores.
        /// </summary>
        private List<KeyValuePair<string, int>> predefinedTime = null;
    }
}
