// Stands in for DevExpress.XtraGrid (StyleFormatCondition, FormatConditionEnum, ColumnSortMode) of the DevExpress WinForms suite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Holds a conditional cell or row appearance and decides in IsFit whether it applies.
    /// Expression conditions are parsed once by Criteria and cached until Expression is set again.
    /// Value conditions compare the cell against Value1, and range conditions against Value1 and
    /// Value2 in either order. A null or DBNull cell never meets an ordering or range condition.
    /// The collection tells its view of every insert, removal, clear or AddRange.
    /// </summary>
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>An appearance a cell (or its whole row) takes when its value meets a condition.</summary>
    public class StyleFormatCondition
    {
        private string _expression;
        private Criteria.Node _parsed;

        public StyleFormatCondition()
        {
            Appearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public bool ApplyToRow { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }

        /// <summary>The condition in the criteria language when Condition is Expression, e.g. "[Selected] == True".</summary>
        public string Expression
        {
            get { return _expression; }
            set
            {
                _expression = value;
                _parsed = null;
            }
        }

        /// <summary>Whether a row meets the condition (for Expression) or its Column cell does.</summary>
        internal bool IsFit(Func<string, object> field, object cellValue)
        {
            switch (Condition)
            {
                case FormatConditionEnum.Expression:
                    if (string.IsNullOrWhiteSpace(_expression)) return false;
                    if (_parsed == null) _parsed = Criteria.Parse(_expression);
                    return Criteria.IsTrue(_parsed.Evaluate(field));
                case FormatConditionEnum.Equal: return Criteria.AreEqual(cellValue, Value1);
                case FormatConditionEnum.NotEqual: return !Criteria.AreEqual(cellValue, Value1);
                case FormatConditionEnum.Greater: return HasValue(cellValue) && Criteria.Compare(cellValue, Value1) > 0;
                case FormatConditionEnum.GreaterOrEqual: return HasValue(cellValue) && Criteria.Compare(cellValue, Value1) >= 0;
                case FormatConditionEnum.Less: return HasValue(cellValue) && Criteria.Compare(cellValue, Value1) < 0;
                case FormatConditionEnum.LessOrEqual: return HasValue(cellValue) && Criteria.Compare(cellValue, Value1) <= 0;
                case FormatConditionEnum.Between: return HasValue(cellValue) && InRange(cellValue);
                case FormatConditionEnum.NotBetween: return HasValue(cellValue) && !InRange(cellValue);
                default: return false;
            }
        }

        private static bool HasValue(object value)
        {
            return value != null && !(value is DBNull);
        }

        private bool InRange(object value)
        {
            object low = Value1, high = Value2;
            if (Criteria.Compare(low, high) > 0)
            {
                var swap = low;
                low = high;
                high = swap;
            }
            return Criteria.Compare(value, low) >= 0 && Criteria.Compare(value, high) <= 0;
        }
    }

    /// <summary>The format conditions of a view, applied in order.</summary>
    public class StyleFormatConditionCollection : CollectionBase, IEnumerable<StyleFormatCondition>
    {
        private readonly ColumnView _view;

        public StyleFormatConditionCollection(ColumnView view)
        {
            _view = view;
        }

        public void AddRange(StyleFormatCondition[] conditions)
        {
            foreach (var condition in conditions) InnerList.Add(condition);
            _view.OnFormatConditionsChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            _view.OnFormatConditionsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            _view.OnFormatConditionsChanged();
        }

        protected override void OnClearComplete()
        {
            _view.OnFormatConditionsChanged();
        }

        public new IEnumerator<StyleFormatCondition> GetEnumerator()
        {
            return InnerList.Cast<StyleFormatCondition>().GetEnumerator();
        }
    }
}
