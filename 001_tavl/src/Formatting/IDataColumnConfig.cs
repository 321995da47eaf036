using System;
using System.Data;

namespace tavl.Formatting
{
    /// <summary>
    /// Fluent configuration of one column of a <see cref="DataSourceTable"/>: its caption, how its
    /// value is read from a source item, how it is displayed and whether it is shown.
    /// </summary>
    public interface IDataColumnConfig<TSource, T>
    {
        IDataColumnConfig<TSource, T> Caption(string caption);
        IDataColumnConfig<TSource, T> Caption(Func<string> captionSelector);
        IDataColumnConfig<TSource, T> Value(object value);
        IDataColumnConfig<TSource, T> Value(Func<object> valueSelector);
        IDataColumnConfig<TSource, T> Value(Func<TSource, object> valueSelector);
        IDataColumnConfig<TSource, T> Display(string displayText);
        IDataColumnConfig<TSource, T> Display(Func<string> displayTextSelector);
        IDataColumnConfig<TSource, T> Display(Func<DataRow, string> displayTextSelector);
        IDataColumnConfig<TSource, T> Display<TValue>(Func<DataRow, TValue, string> displayTextSelector);
        IDataColumnConfig<TSource, T> Hidden(bool canBeShown = false);
        IDataColumnConfig<TSource, T> Constant();
    }
}
