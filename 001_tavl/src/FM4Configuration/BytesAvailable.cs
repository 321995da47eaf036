/*
 * Tracks how many bytes remain out of a fixed budget that is shared by several configuration
 * panels. The constructor subscribes to each panel's BytesUsedChanged event. Whenever any panel
 * reports a change, the remaining count is recomputed from every panel's BytesUsed. That count is
 * then pushed to all panels, including the one that raised the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace tavl.FM4Configuration
{
    class BytesAvailable
    {
        private readonly int _maxBytesAvailable;
        private readonly IEnumerable<IConfigurationPanel> _configurationPanels;

        public BytesAvailable(int maxBytesAvailable, IEnumerable<IConfigurationPanel> configurationPanels)
        {
            _maxBytesAvailable = maxBytesAvailable;
            _configurationPanels = configurationPanels;
            foreach (var panel in _configurationPanels)
            {
                panel.BytesUsedChanged += panel_BytesUsedChanged;
            }
        }

        void panel_BytesUsedChanged(object sender, EventArgs e)
        {
            int newAvailableBytesCount = GetAvailableBytesCount();
            foreach (var panel in _configurationPanels)
            {
                panel.UpdateBytesAvailable(newAvailableBytesCount);
            }
        }

        /// <summary>
        /// Subtracts the panels' combined usage from the budget without clamping, so the result can
        /// be negative. For example, a budget of 100 with panels using 30 and 50 gives 20, while
        /// usages of 60 and 70 give -30.
        /// </summary>
        private int GetAvailableBytesCount()
        {
            int total = _configurationPanels.Select(x => x.BytesUsed).Sum();
            return _maxBytesAvailable - total;
        }
    }
}
