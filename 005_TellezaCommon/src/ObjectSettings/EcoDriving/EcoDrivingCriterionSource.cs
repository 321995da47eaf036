/*
 * Exposes a list that pairs each EcoDrivingCriterion value with a string produced by
 * EnumExtensions.GetLocalizedEnumPairList from the project's resource manager. The list is built
 * on the first read and reused afterwards.
 */
using System.Collections.Generic;
using Jalterex.Data;
using Telleza.Common.Properties;

namespace Telleza.Common.ObjectSettings.EcoDriving
{
    public class EcoDrivingCriterionSource
    {
        private static IList<KeyValuePair<EcoDrivingCriterion, string>> _pairList;

        public static IList<KeyValuePair<EcoDrivingCriterion, string>> PairList
        { 
            get { return _pairList ?? (_pairList = GetLocalizedEnumPairList()); }
        }

        private static IList<KeyValuePair<EcoDrivingCriterion, string>> GetLocalizedEnumPairList()
        {
            return EnumExtensions.GetLocalizedEnumPairList<EcoDrivingCriterion>(Resources.ResourceManager);
        }
    }
}
