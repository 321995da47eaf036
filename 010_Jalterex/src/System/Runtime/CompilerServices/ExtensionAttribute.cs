namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Метки, помечающие методы класса
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class ExtensionAttribute : Attribute
    {
    } // ExtensionAttribute
}
