/*
 * Declares the public class MilkLoad, which has no fields, properties or methods.
 */
#region Using Directives

using System.Data.SqlClient;
using System.ComponentModel.Design;
using Telleza.Common.Reporting.DataSets.MilkLoadTableAdapters;

#endregion

namespace Telleza.Common.Reporting.DataSets.MilkLoadTableAdapters
{
    public class MilkLoad
    {
    }
}
