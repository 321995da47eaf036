/*
 * Lets RaiseAndSetIfChanged receive the calling property's name from the compiler.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    sealed class CallerMemberNameAttribute : Attribute { }
}
