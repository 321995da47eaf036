namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// A value with the name it is listed under; two are equal when their names and values are.
    /// </summary>
    public struct NamedValue<TName, TValue>
    {
        public NamedValue(TName name, TValue value)
        {
            Name = name;
            Value = value;
        }

        public TName Name { get; }

        public TValue Value { get; }
    }
}
