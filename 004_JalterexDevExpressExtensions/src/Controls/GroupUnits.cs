using System.Collections.Generic;

namespace Jalterex.DevExpressExtensions.Controls
{
    /// Klasė vienai TreeList grupei ir tos grupės prietaisams.
    public class GroupUnits
    {
        /// <summary>
        ///     Grupės ID
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        ///     Grupės pavadinimas.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Prietaisų sąrašas. Key -> Prietaiso ID; Value -> Prietaiso pavadinimas
        /// </summary>
        public IList<KeyValuePair<int, string>> Units { get; set; }
    }
}
