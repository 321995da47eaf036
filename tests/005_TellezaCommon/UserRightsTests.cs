/*
 * Tests UserRights decisions built from the user, features and extra features held in
 * ClientContext. Rights resets the scoped storage, fills ClientContext.Default with just the given
 * role and feature lists, and wraps it. The master group limits table is the one value set outside
 * Rights, so the test that changes it puts it back afterwards.
 */
using System.Data;
using Jalterex.ScopedStorage;
using Telleza.Common;
using Xunit;

namespace Tests.TellezaCommon
{
    public class UserRightsTests
    {
        private static UserRights Rights(int role, int[] features, int[] extraFeatures, int? masterGroupId = null)
        {
            // As at program start, the context lives in the application domain's storage.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            var context = ClientContext.Default;
            // The master group id stays null unless a test passes one; the extra feature test
            // passes 3 alongside its limits table.
            context.User = new User(1, "user", role, 7, masterGroupId);
            context.Features = features;
            context.ExtraFeatures = extraFeatures;
            return new UserRights(context);
        }

        [Fact]
        public void UsersAreManagedByAdminsAndByResellersOwningTheFeature()
        {
            // With no features only SystemAdmin may manage users, while a PowerUser also needs
            // Features.Users.
            Assert.True(Rights(UserRoles.SystemAdmin, new int[0], new int[0]).CanManageUsers());
            Assert.False(Rights(UserRoles.PowerUser, new int[0], new int[0]).CanManageUsers());
            Assert.True(Rights(UserRoles.PowerUser, new[] { Features.Users }, new int[0]).CanManageUsers());
            // A plain user owning the feature and a read-only user are refused.
            Assert.False(Rights(UserRoles.User, new[] { Features.Users }, new int[0]).CanManageUsers());
            Assert.False(Rights(UserRoles.DisabledUser, new[] { Features.Users }, new int[0]).CanManageUsers());
        }

        [Fact]
        public void AnExtraFeatureDisabledForTheMasterGroupIsRefused()
        {
            var feature = (int)ExtraFeature.DisableTavl4OSM;
            Assert.True(Rights(UserRoles.User, new int[0], new[] { feature }).CanUseDisableTavl4OSM());

            var limits = new DataTable();
            limits.Columns.Add("ExtraFeatureId", typeof(int));
            limits.Columns.Add("Enabled", typeof(bool));
            // Enabled false marks the feature as switched off for the master group.
            limits.Rows.Add(feature, false);
            ClientContext.Default.MasterGroupExtraFeatures = limits;
            try
            {
                Assert.False(Rights(UserRoles.User, new int[0], new[] { feature }, 3).CanUseDisableTavl4OSM());
            }
            finally
            {
                // The finally block turns the row back on and reassigns the table, so a later
                // reader of MasterGroupExtraFeatures does not find the feature disabled.
                limits.Rows[0]["Enabled"] = true;
                ClientContext.Default.MasterGroupExtraFeatures = limits;
            }
        }
    }
}
