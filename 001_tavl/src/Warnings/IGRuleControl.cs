using System;

namespace tavl.Warnings
{
    /// <summary>
    /// An editor of one part of a geofencing rule, bound to the rule's data.
    /// </summary>
    public interface IGRuleControl
    {
        event EventHandler ValueChanged;

        object DataSource { get; set; }

        bool IsValid { get; }

        bool Frozen { get; set; }

        void RefreshContent();

        void EndEdit();

        void Reset();

        void SetGroupFilter(int? groupId);
    }
}
