/*
 * Answers yes/no permission questions for one user. Each method reads the role, the basic and
 * extra feature flags and any master-group setting from the ClientContext passed to the
 * constructor, and computes its answer on every call without caching. The constructor also stores
 * the instance in the current scoped storage under UserRightsKey, so GetInstance can return it
 * later in the same scope without it being passed around; before a constructor has run there,
 * GetInstance finds nothing. Most gates share one order: refuse the read-only role, then let a
 * master-group setting decide if one exists, otherwise grant by role or by flag.
 * HasRightsToExtraFeature reaches the methods tagged with AssociatedExtraFeature by enum value,
 * through reflection.
 */
using System;
using System.Linq;
using Jalterex.ScopedStorage;
using AvlUsers = Telleza.Common.User;

namespace Telleza.Common
{
    /// <summary>
    /// The only state is the context reference. Every answer therefore reflects what the context
    /// reports at the moment of the call, and two calls can differ if the context's data changes in
    /// between.
    /// </summary>
    public class UserRights
    {
        /// <summary>
        /// The key is the type's full name, so every instance built in the same scope writes to the
        /// same slot, and the most recently constructed one replaces any earlier one there.
        /// </summary>
        public static readonly string UserRightsKey = typeof (UserRights).FullName;

        /// <summary>
        /// The constructor guarantees this reference and its User are non-null. Every method
        /// depends on that, because they all read User.Role or call the context without a null
        /// check of their own.
        /// </summary>
        private readonly ClientContext _clientContext;

        /// <summary>
        /// Both null checks throw before the instance is stored, so a rejected context never leaves
        /// an instance in scoped storage.
        /// </summary>
        public UserRights(ClientContext clientContext)
        {
            if (clientContext == null)
                throw new ArgumentNullException("clientContext");
            // The second check matters because nearly every member dereferences User.Role. Without
            // it, a context lacking a user would fail later inside some permission method instead
            // of here.
            if (clientContext.User == null)
                throw new ArgumentNullException("clientContext.User");

            _clientContext = clientContext;
            // Storing the instance is a side effect of construction. GetInstance depends on it,
            // and without this line GetInstance would not find this instance in the current scope.
            ScopedStorageProvider.Current[UserRightsKey] = this;
        }

        /// <summary>
        /// Fetches an instance of <see cref="UserRights"/> from the storage.
        /// </summary>
        /// <returns></returns>
        public static UserRights GetInstance()
        {
            // Reads the ambient storage of the current scope. Nothing is created here, so a caller
            // must have constructed an instance earlier in the same scope.
            IScopedStorage scopedStorage = ScopedStorageProvider.Current;

            // With no active scope, the answer is null rather than an exception, so callers must
            // be ready for null.
            if (scopedStorage == null)
                return null;

            // The as-cast gives null both when the key was never set and when the slot holds an
            // object of another type.
            return scopedStorage[UserRightsKey] as UserRights;
        }


        /// <summary>
        /// AVLPRO 2 Veiklos -> Vartotojų, + Administruoti
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.Users)]
        public bool CanManageUsers()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // && binds tighter than ||, so this reads Admin || (Reseller && HasFeature(Users)). An
            // admin always passes, and a reseller needs the Users feature. Any other role is
            // refused even with the feature, unlike most basic-feature gates below, which accept
            // the feature for any non-read-only role.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.User.Role == AvlUsers.ROLE_RESELLER && HasFeature(Feature.Users))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> PKomandos
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.Commands)]
        public bool CanSendCommand()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Three independent grants: admin role, reseller role, or any other role whose context
            // has the Commands feature. For example, a plain user with the feature gets true, and
            // the same user without it gets false.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.Commands))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> SMS
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.SMS)]
        public bool CanUseSmsMailBox()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Same grant rule as the command gate, keyed on the SMS feature. Because ||
            // short-circuits, HasFeature is only called when the role is neither admin nor
            // reseller.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.SMS))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> GetPositionSMS
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.GPRS)]
        public bool CanRequestLocation()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Keyed on Feature.GPRS, the same value named in the attribute above.
            // HasRightsToExtraFeature does not read basic-feature attributes, but keep the two in
            // step so the tag describes the check.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.GPRS))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DriverAccess
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.DriverAccess)]
        public bool CanManageDrivers()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Admins and resellers pass whatever the DriverAccess flag says. Every other
            // non-read-only role depends only on that flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.DriverAccess))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Klientų administravimas
        /// </summary>
        /// <returns></returns>
        public bool CanManageClients()
        {
            // The role alone decides: there is no read-only branch and no feature lookup, and the
            // method carries no feature attribute. Only an admin gets true.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN)
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> RFIDEvent
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.RFIDEvent)]
        public bool CanUseRfid()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Any non-read-only role with RFIDEvent passes. Admins and resellers do not need the
            // flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.RFIDEvent))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Events
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.Events)]
        public bool CanUseEvents()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Reads Feature.Events through HasFeature, the basic feature set, not the
            // extra-feature set that most gates further down use through HasExtraFeature.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.Events))
                return true;
            return false;
        }


        /// <summary>
        /// AVLPRO 2 Veiklos -> Geofencing 
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.Geofencing)]
        public bool CanUseGeofencing()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Checks the basic Geofencing feature and admits resellers. CanModifyGeofencingZones
            // uses the extra feature GeofencingZones and has no reseller term, so the two
            // geofencing gates can give different answers for the same user.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.Geofencing))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Configuration
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.RemoteModuleConfiguration)]
        [AssociatedFeature(Feature.EventConfiguration)]
        [AssociatedFeature(Feature.RemoteDataConfiguration)]
        public bool CanUseConfiguration()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Any one of the three configuration features is enough. A plain user holding only
            // EventConfiguration passes here and in CanConfigureEvents, but fails
            // CanConfigureModule and CanConfigureData. The three attributes name the same three
            // flags tested here.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.RemoteModuleConfiguration) || HasFeature(Feature.EventConfiguration) ||
                HasFeature(Feature.RemoteDataConfiguration))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> RemoteModuleConfiguration
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.RemoteModuleConfiguration)]
        public bool CanConfigureModule()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Narrower than the general configuration gate: for roles other than admin and
            // reseller, only RemoteModuleConfiguration counts.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.RemoteModuleConfiguration))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> EventConfiguration
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.EventConfiguration)]
        public bool CanConfigureEvents()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Only EventConfiguration counts here. Holding one of the other configuration features
            // does not help.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.EventConfiguration))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> RemoteDataConfiguration
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.RemoteDataConfiguration)]
        public bool CanConfigureData()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Only RemoteDataConfiguration counts. The three configuration gates call neither each
            // other nor the general gate.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.RemoteDataConfiguration))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Visited Zones work reports
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.VisitedZonesWorkReports)]
        public bool CanUseVisitedZonesWorkReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Set by the Try call below, and only meaningful when that call returns true.
            bool limited;

            // A true return means the user's master group has its own setting for this extra
            // feature. That setting then decides on its own, and the role-based fallback below is
            // skipped, even for admins.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.VisitedZonesWorkReports, out limited))
            {
                // A limited master group refuses everyone, admins included. An unlimited one still
                // requires the extra feature itself. For example, limited=false with the flag set
                // gives true, while limited=true gives false whatever the flag says.
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.VisitedZonesWorkReports);
            }

            // Reached only when the master group has no setting. An admin passes without the flag,
            // and every other role needs it; resellers get no special treatment among the
            // extra-feature gates.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.VisitedZonesWorkReports))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Trade point reports
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TradePointReport)]
        public bool CanUseTradePointReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // Same master-group override as above. When it applies, only the flag and the limit
            // matter.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TradePointReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TradePointReport);
            }


            // CanUseReports always returns true, so this condition reduces to the TradePointReport
            // flag alone. There is no admin term, so an admin without the flag is refused here.
            if (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.TradePointReport))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Trade route reports
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TradeRouteReport)]
        public bool CanUseTradeRouteReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // The master-group setting, when present, overrides everything after it, exactly as in
            // the trade point gate.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TradeRouteReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TradeRouteReport);
            }

            // The same reduction as for trade point reports applies: with no master-group setting,
            // the result equals HasExtraFeature(TradeRouteReport), for admins too.
            if (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.TradeRouteReport))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Daily working time reports for trains
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.RailroadWorkingTimesDaily)]
        public bool CanUseRailroadWorkingTimesDialyReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.RailroadWorkingTimesDaily, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.RailroadWorkingTimesDaily);
            }

            // Only the RailroadWorkingTimesDaily flag decides once the master group has no
            // setting, since the reports term is always true.
            if (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.RailroadWorkingTimesDaily))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Work timereports for trains
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.RailroadWorkTime)]
        public bool CanUseRailroadWorkTimeReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.RailroadWorkTime, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.RailroadWorkTime);
            }


            // RailroadWorkTime and RailwayWorktimeReports are separate extra features with
            // separate gates. This one has no admin bypass, while CanUseRailwayWorktimeReports
            // lets an admin pass without its flag.
            if (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.RailroadWorkTime))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Vykimų žurnalas
        /// Trip journal feature
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TripJournal)]
        public bool CanUseTripJournal()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // When the master group has a setting, even an admin with the TripJournal flag is
            // refused if the group is limited.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TripJournal, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TripJournal);
            }


            // An admin passes outright. For other roles the CanUseReports term is always true, so
            // the TripJournal flag alone decides.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.TripJournal)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Ataskaitos prieinamos
        /// </summary>
        /// <returns></returns>
        public bool CanUseReports()
        {
            // An unconditional true. Every "CanUseReports() && flag" condition in this class is
            // therefore decided by its flag, and any condition added here would apply to all of
            // those report gates at once.
            return true;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Object Modifications
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.Objects)]
        public bool CanModifyObject()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Admins and resellers may modify objects without the Objects feature. Other roles
            // need it.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.Objects))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Filter Keys Modifications
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.FilterKeys)]
        public bool CanModifyFilterKeys()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Only admins pass. The FilterKeys feature named in the attribute is never consulted,
            // so giving it to a non-admin changes nothing here.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN)
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> iButton
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.iButton)]
        public bool CanUseIButton()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // The usual basic-feature rule, for the iButton feature: admin, reseller, or the flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.iButton))
                return true;
            return false;
        }

        /// <summary>
        /// Uses web application
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.WebAvl)]
        public bool CanUseWebApp()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // Unlike the extra-feature gates, this asks the master group about a basic Feature
            // value, and the answer is combined with HasFeature rather than HasExtraFeature.
            if (_clientContext.TryGetIsFeatureLimitedInMasterGroup(Feature.WebAvl, out limited))
            {
                return (!limited) && HasFeature(Feature.WebAvl);
            }

            // The fallback grants admins and the limited-user role without the WebAvl flag.
            // Resellers are not listed, so a reseller needs the flag, unlike in most basic-feature
            // gates.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_LIMITED_USER ||
                HasFeature(Feature.WebAvl))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Uses Client Application to view data
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.ClientAccessToAvl)]
        public bool CanUseClientApp()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // The master-group override here, too, works on the basic feature set.
            if (_clientContext.TryGetIsFeatureLimitedInMasterGroup(Feature.ClientAccessToAvl, out limited))
            {
                return (!limited) && HasFeature(Feature.ClientAccessToAvl);
            }

            // Only admins bypass the flag. The limited-user role admitted by CanUseWebApp needs
            // ClientAccessToAvl here like any other role.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                HasFeature(Feature.ClientAccessToAvl))
                return true;
            else
                return false;
        }

        /// <summary>
        /// No role bypass and no master-group lookup: even an admin needs this messaging feature
        /// flag, and only the read-only role is refused outright.
        /// </summary>
        [AssociatedFeature(Feature.GarminMessaging)]
        public bool CanUseGarminMessaging()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            if (HasFeature(Feature.GarminMessaging))
                return true;
            return false;
        }

        /// <summary>
        /// The same flag-only rule as the messaging gate above, applied to the destinations
        /// feature.
        /// </summary>
        [AssociatedFeature(Feature.GarminDestinations)]
        public bool CanUseGarminDestinations()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            if (HasFeature(Feature.GarminDestinations))
                return true;
            return false;
        }

        /// <summary>
        /// Flag-only as well. The three related gates are independent of each other, so a user may
        /// hold any subset of them.
        /// </summary>
        [AssociatedFeature(Feature.GarminEta)]
        public bool CanUseGarminEta()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            if (HasFeature(Feature.GarminEta))
                return true;
            return false;
        }

        /// <summary>
        /// Edit worktime feature
        /// </summary>
        /// <returns></returns>
        [AssociatedFeature(Feature.EditWorkTime)]
        public bool CanEditWorkTime()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Admins and resellers may edit work time without EditWorkTime. Other roles need the
            // basic flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                HasFeature(Feature.EditWorkTime))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> VykimųAtaskaita
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TripStopReport)]
        public bool CanUseExtraTripStopReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // A master-group setting takes precedence over the admin bypass below.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TripStopReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TripStopReport);
            }

            // Admin, or the TripStopReport flag; the CanUseReports term is always true and adds no
            // condition.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || (CanUseReports() &&
                _clientContext.HasExtraFeature(ExtraFeature.TripStopReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DriverLogbook
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DriverLogbook)]
        public bool CanUseDriverLogbookReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DriverLogbook, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DriverLogbook);
            }

            // The fallback passes an admin, or any other role holding DriverLogbook.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.DriverLogbook)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Dienų žurnalas
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DriverLogbookDailyReports)]
        public bool CanUseDriverLogbookDailyReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // A separate flag from DriverLogbook: having the logbook report implies nothing about
            // the daily variant, and the reverse is also true.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DriverLogbookDailyReports, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DriverLogbookDailyReports);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.DriverLogbookDailyReports)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Dienų Ataskaita
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ObjectDetailsDailyReport)]
        public bool CanUseExtraObjectDetailsDailyReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.ObjectDetailsDailyReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.ObjectDetailsDailyReport);
            }

            // The usual report fallback: admin, or the ObjectDetailsDailyReport flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.ObjectDetailsDailyReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DegalųKortelės
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.FuelTankCarReport)]
        public bool CanUseExtraFuelTankCarReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.FuelTankCarReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.FuelTankCarReport);
            }

            // With no master-group setting, an admin passes; others need FuelTankCarReport.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.FuelTankCarReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Geofence darbų ataskaita
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.GeofencingReport)]
        public bool CanUseExtraGeofencingReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.GeofencingReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.GeofencingReport);
            }

            // The GeofencingReport flag is separate from the basic Geofencing feature and from the
            // GeofencingZones extra feature, so each geofencing gate must be granted on its own.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.GeofencingReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Temperatūros Ataskaita
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TemperatureReport)]
        public bool CanUseExtraTemperatureReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TemperatureReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TemperatureReport);
            }

            // Distinct from the multi-sensor temperature gate further down, which checks its own
            // flag, MultiSensorTemperatureReport.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.TemperatureReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Geofencing Zonės
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.GeofencingZones)]
        public bool CanModifyGeofencingZones()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // There is no master-group lookup here, so a master-group limit on GeofencingZones has
            // no effect. Only the admin role or the flag matters.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.GeofencingZones))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> SMS Įspėjimai
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.SmsWarning)]
        public bool CanSendSMSWarnings()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Separate from CanUseSmsMailBox, which uses the basic SMS feature and admits
            // resellers. This gate uses the SmsWarning extra feature and admits only admins
            // without it.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.SmsWarning))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Automatinis duomenų atnaujinimas
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ObjectsAutoRefresh)]
        public bool CanUseObjectsAutoRefresh()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Like the gate above, this skips the master-group lookup entirely: admin role or
            // flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.ObjectsAutoRefresh))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> ObjectsExtraTracking
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ObjectsExtraTracking)]
        public bool CanUseObjectsExtraTracking()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Admin role or the ObjectsExtraTracking flag, without a master-group lookup.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.ObjectsExtraTracking))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Nearest Places
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.RevGeoNearestPlaces)]
        public bool CanUseRevGeoNearestPlaces()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.RevGeoNearestPlaces, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.RevGeoNearestPlaces);
            }

            // The fallback has no admin term, so an admin without RevGeoNearestPlaces is refused
            // unless the master group grants it.
            if (_clientContext.HasExtraFeature(ExtraFeature.RevGeoNearestPlaces))
                return true;
            return false;
        }
        /// <summary>
        /// AVLPRO 2 Veiklos -> Driven Object Distance Info
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DrivenObjectDistanceInfo)]
        public bool CanUseDrivenObjectDistanceInfo()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DrivenObjectDistanceInfo, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DrivenObjectDistanceInfo);
            }

            // Flag only in the fallback, as for nearest places; admins get no bypass.
            if (_clientContext.HasExtraFeature(ExtraFeature.DrivenObjectDistanceInfo))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Google zemėlapiai
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.GoogleMaps)]
        public bool CanUseGoogleMaps()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.GoogleMaps, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.GoogleMaps);
            }

            // Admin or flag. An admin in a master group that limits this feature still gets false,
            // because the override above returns first.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.GoogleMaps))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Activity reports
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ObjectActivityReports)]
        public bool CanUseObjectActivityReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.ObjectActivityReports, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.ObjectActivityReports);
            }

            // Standard extra-feature shape: read-only refused, master-group setting decisive, else
            // admin or flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.ObjectActivityReports))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Map24 Atvirkštinis Geokodavimas
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.Map24ReverseGeocoding)]
        public bool CanUseMap24ReverseGeocoding()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.Map24ReverseGeocoding, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.Map24ReverseGeocoding);
            }

            // Admin or the Map24ReverseGeocoding flag. This gate is one of the six that
            // CanUseRevereseGeocoding combines.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.Map24ReverseGeocoding))
                return true;
            return false;
        }

        /// <summary>
        /// Decides whether more than one login session is permitted for the user. As with the other
        /// extra-feature gates, a master-group setting overrides the admin bypass below.
        /// </summary>
        [AssociatedExtraFeature(ExtraFeature.AllowMultipleLoginSessions)]
        public bool CanUseMultipleLoginSessions()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.AllowMultipleLoginSessions, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.AllowMultipleLoginSessions);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.AllowMultipleLoginSessions))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Grupiniai Pranesimai hasExtraFeature
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.GroupReport)]
        public bool CanUseGroupReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.GroupReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.GroupReport);
            }

            // Admin, or the GroupReport extra feature, when no master-group setting exists.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.GroupReport))
                return true;
            return false;
        }

        /// <summary>
        /// If true: Objects without allocated groups are visible in the Grouping.
        /// </summary>
        /// <returns></returns>
        public bool CanAccessObjectsWithOutGroups()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // For grouping on with an admin or reseller role, the result is true. With grouping
            // off, any non-read-only role gets true. With grouping on and any other role, the
            // result falls through to false. GroupingEnabled is always true for an admin, so an
            // admin always gets true.
            if (GroupingEnabled())
            {
                if (_clientContext.User.Role == AvlUsers.ROLE_RESELLER ||
                    _clientContext.User.Role == AvlUsers.ROLE_ADMIN)
                    return true;
            }

            // GroupingEnabled is evaluated a second time. It reads only the context, so both calls
            // agree unless the context changes between them.
            if (!GroupingEnabled())
            {
                return true;
            }

            // Reached only when grouping is on and the role is neither admin nor reseller.
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Grouping
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.Grouping)]
        public bool GroupingEnabled()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Admins always have grouping, and other roles need the Grouping flag. There is no
            // master-group lookup, so a limit set there does not apply.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.Grouping))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Service history
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ServiceHistory)]
        public bool CanReadServiceHistory()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Reading needs admin OR the ServiceHistory flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.ServiceHistory))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Service history
        /// </summary>
        /// <returns></returns>
        public bool CanUpdateServiceHistory()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Stricter than the read gate, because both the admin role AND the flag are required.
            // A non-admin with the flag can read service history but not update it, and an admin
            // without the flag can neither read it nor update it.
            if ((_clientContext.User.Role == AvlUsers.ROLE_ADMIN) &&
                _clientContext.HasExtraFeature(ExtraFeature.ServiceHistory))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Planned Actions
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ObjectPlannedActions)]
        public bool CanManagePlannedActions()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // No admin bypass and no master-group lookup: the ObjectPlannedActions flag alone
            // decides for every non-read-only role.
            if (_clientContext.HasExtraFeature(ExtraFeature.ObjectPlannedActions))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> SpecialUnitReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.SpecialUnitReport)]
        public bool CanUseSpecialUnitReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.SpecialUnitReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.SpecialUnitReport);
            }

            // Admin, or the SpecialUnitReport flag, when the master group is silent.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.SpecialUnitReport))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> MapXReverseGeocoding
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.MapXReverseGeocoding)]
        public bool CanUseMapXReverseGeocoding()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.MapXReverseGeocoding, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.MapXReverseGeocoding);
            }

            // Admin or flag; also one of the six gates behind CanUseRevereseGeocoding.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.MapXReverseGeocoding))
                return true;
            return false;
        }


        /// <summary>
        /// AVLPRO 2 Veiklos -> MapCenterReverseGeocoding
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.MapCenterReverseGeocoding)]
        public bool CanUseMapCenterReverseGeocoding()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.MapCenterReverseGeocoding, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.MapCenterReverseGeocoding);
            }

            // No admin term, so for an admin without this flag the combined reverse-geocoding gate
            // depends on the other five gates or on its own admin check.
            if (_clientContext.HasExtraFeature(ExtraFeature.MapCenterReverseGeocoding))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> WebMapAkis
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.WebMapAkis)]
        public bool CanUseWebMapAkis()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WebMapAkis, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WebMapAkis);
            }

            // Flag only in the fallback; admins are not exempt.
            if (_clientContext.HasExtraFeature(ExtraFeature.WebMapAkis))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> WebMapOSMOrig
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.WebMapOSMOrig)]
        public bool CanUseWebMapOSMOrig()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WebMapOSMOrig, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WebMapOSMOrig);
            }

            // Admin or the WebMapOSMOrig flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.WebMapOSMOrig))
                return true;
            return false;
        }


        /// <summary>
        /// AVLPRO 2 Veiklos -> WebMapOSMTeltonika
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.WebMapOSMJalterex)]
        public bool CanUseWebMapOSMTeltonika()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // The extra feature checked is the one named in the attribute, not one spelled like
            // the method name. HasRightsToExtraFeature finds this method by that attribute value,
            // so the two must stay in step.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WebMapOSMJalterex, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WebMapOSMJalterex);
            }

            // Flag only; no admin bypass.
            if (_clientContext.HasExtraFeature(ExtraFeature.WebMapOSMJalterex))
                return true;
            return false;
        }


        /// <summary>
        /// AVLPRO 2 Veiklos -> WebMapGoole
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.WebMapGoogle)]
        public bool CanUseWebMapGoole()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WebMapGoogle, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WebMapGoogle);
            }

            // Flag only, like the other map gates that lack an admin term.
            if (_clientContext.HasExtraFeature(ExtraFeature.WebMapGoogle))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Branding Edit
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.Branding)]
        public bool CanUseBranding()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Uses a nullable lookup instead of the Try/limited pair. A non-null value is the
            // master group's own allow or deny, and it is returned with no role or flag check;
            // null means the group has no Branding setting.
            bool? allowed = _clientContext.GetExtraFeatureForMasterGroup(ExtraFeature.Branding);
            if (allowed != null)
            {
                return (bool)allowed;
            }

            // Otherwise branding is allowed only in default master group.
            return !_clientContext.User.MasterGroupId.HasValue;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> LoadUnloadReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.LoadUnloadReport)]
        public bool CanUseLoadUnloadReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.LoadUnloadReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.LoadUnloadReport);
            }

            // Admin, or LoadUnloadReport; the reports term is always true.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.LoadUnloadReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> FuelGroupReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.FuelGroupReport)]
        public bool CanUseFuelGroupReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.FuelGroupReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.FuelGroupReport);
            }

            // Admin, or the FuelGroupReport flag; the reports term adds nothing.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.FuelGroupReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DataSourceDailyReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DataSourceDailyReport)]
        public bool CanUseDataSourceDailyReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DataSourceDailyReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DataSourceDailyReport);
            }

            // Admin, or DataSourceDailyReport, when no master-group setting exists.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.DataSourceDailyReport)))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> MapCenterMaps
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.MapCenterMaps)]
        public bool CanUseMapCenterMaps()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.MapCenterMaps, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.MapCenterMaps);
            }

            // No admin term: with the master group silent, only the MapCenterMaps flag decides.
            if (_clientContext.HasExtraFeature(ExtraFeature.MapCenterMaps))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> GeomaticMaps
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.GeomaticMaps)]
        public bool CanUseGeomaticMaps()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.GeomaticMaps, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.GeomaticMaps);
            }

            // Admin or the GeomaticMaps flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.GeomaticMaps))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> AtlasCTMaps
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.WebMapAtlasCT)]
        public bool CanUseAtlasCTMaps()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // Keyed on WebMapAtlasCT, the value in the attribute, which is what
            // HasRightsToExtraFeature matches on.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WebMapAtlasCT, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WebMapAtlasCT);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.WebMapAtlasCT))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> MapXtremeWmsMaps
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.MapXtremeWMS)]
        public bool CanUseMapXtremeWmsMaps()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.MapXtremeWMS, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.MapXtremeWMS);
            }

            // Admin or the MapXtremeWMS flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.MapXtremeWMS))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> AtlasMaps
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.AtlasMaps)]
        public bool CanUseAtlasMaps()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.AtlasMaps, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.AtlasMaps);
            }

            // Admin or the AtlasMaps flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.AtlasMaps))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> OsmReverseGeocoding
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.OsmReverseGeocoding)]
        public bool CanUseOsmReverseGeocoding()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.OsmReverseGeocoding, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.OsmReverseGeocoding);
            }

            // One of the six gates combined by CanUseRevereseGeocoding. An admin passes it without
            // the flag when the master group is silent.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.OsmReverseGeocoding))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> MapXtremeReverseGeocoding
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.MapXtremeReverseGeocoding)]
        public bool CanUseMapXtremeReverseGeocoding()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.MapXtremeReverseGeocoding, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.MapXtremeReverseGeocoding);
            }

            // Admin or flag; the last of the six reverse-geocoding gates listed in
            // CanUseRevereseGeocoding.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.MapXtremeReverseGeocoding))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> RevGeoNearestPlacesDetailed
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.RevGeoNearestPlacesDetailed)]
        public bool CanUseRevGeoNearestPlacesDetailed()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.RevGeoNearestPlacesDetailed, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.RevGeoNearestPlacesDetailed);
            }

            // No admin term. This detailed variant and the plain nearest-places gate use separate
            // flags.
            if (_clientContext.HasExtraFeature(ExtraFeature.RevGeoNearestPlacesDetailed))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> GeneralWorkTimeDailyReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.GeneralWorkTimeDailyReport)]
        public bool CanUseGeneralWorkTimeDailyReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.GeneralWorkTimeDailyReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.GeneralWorkTimeDailyReport);
            }

            // Admin or the GeneralWorkTimeDailyReport flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.GeneralWorkTimeDailyReport))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> TripsReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TripsReport)]
        public bool CanUseTripsReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TripsReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TripsReport);
            }

            // Admin or the TripsReport flag; the stops report has its own gate and flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.TripsReport))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> StopsReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.StopsReport)]
        public bool CanUseStopsReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.StopsReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.StopsReport);
            }

            // Admin or the StopsReport flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.StopsReport))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> CustomersRoutes
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.CustomersRoutes)]
        public bool CanUseCustomersRoutes()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.CustomersRoutes, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.CustomersRoutes);
            }

            // Returns the flag directly, so there is no admin bypass even when the master group is
            // silent.
            return _clientContext.HasExtraFeature(ExtraFeature.CustomersRoutes);
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> MultiSensorTemperatureReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.MultiSensorTemperatureReport)]
        public bool CanUseMultiSensorTemperatureReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.MultiSensorTemperatureReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.MultiSensorTemperatureReport);
            }

            // Admin or MultiSensorTemperatureReport, independent of the plain temperature report
            // gate.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.MultiSensorTemperatureReport))
                return true;
            return false;
        }

        /// <summary>
        /// Ar galima pasiekti taskų istorijai
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TrackHistory)]
        public bool CanUseTrackHistory()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TrackHistory, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TrackHistory);
            }

            // Flag only; an admin without TrackHistory is refused.
            if (_clientContext.HasExtraFeature(ExtraFeature.TrackHistory))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> UseStopDuration
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.StopDuration)]
        public bool CanUseStopDuration()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.StopDuration, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.StopDuration);
            }

            // This fallback requires both a privileged role and the flag. An admin or reseller
            // with StopDuration gets true, a plain user with the flag gets false, and an admin
            // without it gets false. A master-group setting, when present, removes the role
            // requirement entirely.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN
                || _clientContext.User.Role == AvlUsers.ROLE_RESELLER)
            {
                if (_clientContext.HasExtraFeature(ExtraFeature.StopDuration))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> WebMapCenterMaps
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.WebMapCenterMaps)]
        public bool CanUseWebMapCenterMaps()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WebMapCenterMaps, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WebMapCenterMaps);
            }

            // No admin term in the fallback: the WebMapCenterMaps flag alone.
            if (_clientContext.HasExtraFeature(ExtraFeature.WebMapCenterMaps))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> TrackRequestLogging
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.TrackRequestLogging)]
        public bool IsTrackRequestLoggingEnabled()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // Named as a state query but built like the other gates: a read-only user always gets
            // false, and a master-group setting decides first.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TrackRequestLogging, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TrackRequestLogging);
            }

            // No admin bypass: logging is on only when the flag is set.
            if (_clientContext.HasExtraFeature(ExtraFeature.TrackRequestLogging))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> GoogleReverseGeocoding
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.GoogleReverseGeocoding)]
        public bool CanUseGoogleReverseGeocoding()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.GoogleReverseGeocoding, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.GoogleReverseGeocoding);
            }

            // Admin or the GoogleReverseGeocoding flag; one of the six reverse-geocoding gates.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.GoogleReverseGeocoding))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> NoDataTimeout
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.NoDataTimeout)]
        public bool CanUseNoDataTimeout()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.NoDataTimeout, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.NoDataTimeout);
            }


            // Admin or the NoDataTimeout flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.NoDataTimeout))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DIN2Reports
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DIN2WorktimeReports)]
        public bool CanUseDIN2Reports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DIN2WorktimeReports, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DIN2WorktimeReports);
            }

            // Keyed on DIN2WorktimeReports, the same value as in the attribute.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.DIN2WorktimeReports))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> RailwayWorktimeReports
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.RailwayWorktimeReports)]
        public bool CanUseRailwayWorktimeReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.RailwayWorktimeReports, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.RailwayWorktimeReports);
            }

            // Admin passes without the flag here, unlike the RailroadWorkTime gate above.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.RailwayWorktimeReports))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> AutoSaveDrivenDistance
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.AutoSaveDrivenDistance)]
        public bool CanUseAutoSaveDrivenDistance()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.AutoSaveDrivenDistance, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.AutoSaveDrivenDistance);
            }

            // Flag only; admins are not exempt.
            if (_clientContext.HasExtraFeature(ExtraFeature.AutoSaveDrivenDistance))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> EcoDrivingReport
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.EcoDrivingReport)]
        public bool CanUseEcoDrivingReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.EcoDrivingReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.EcoDrivingReport);
            }

            // Distinct from CanUseEcoDriving further down, which checks only the EcoDriving flag
            // and has no read-only or role branch.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.EcoDrivingReport))
                return true;
            return false;
        }

        /// <summary>
        /// The same gate as the others, except that it returns the fallback expression directly
        /// instead of branching to true or false.
        /// </summary>
        [AssociatedExtraFeature(ExtraFeature.ExtendedGeofenceReport)]
        public bool CanUseExtendedGeofenceReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.ExtendedGeofenceReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.ExtendedGeofenceReport);
            }

            return _clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.HasExtraFeature(ExtraFeature.ExtendedGeofenceReport);
        }

        /// <summary>
        /// A public pass-through, so callers and the basic-feature gates above share one lookup in
        /// the context.
        /// </summary>
        public bool HasFeature(int featureID)
        {
            return _clientContext.HasFeature(featureID);
        }

        /// <summary>
        /// Exposes the raw role value read live from the context, so callers can compare it against
        /// the role constants themselves.
        /// </summary>
        public int Role
        {
            get { return _clientContext.User.Role; }
        }

        /// <summary>
        /// Finds a gate by extra-feature value instead of by name. It scans the public methods of
        /// the instance's runtime type for an AssociatedExtraFeature attribute equal to
        /// extraFeature, invokes the first match with no arguments, and returns its bool. Gates
        /// without the attribute, such as CanUseIdleTimeReport, cannot be reached this way, and an
        /// unmatched feature yields false.
        /// </summary>
        public static bool HasRightsToExtraFeature(UserRights userRights, ExtraFeature extraFeature)
        {
            // GetType returns the runtime type, so public methods declared on a subclass are
            // scanned too. A null userRights throws here.
            Type type = userRights.GetType();
            // GetMethods with no flags returns public instance and static methods, inherited ones
            // included, in an order the runtime does not guarantee.
            System.Reflection.MethodInfo[] methods = type.GetMethods();

            foreach (System.Reflection.MethodInfo method in methods)
            {
                // With inherit set to false, only attributes declared directly on the method are
                // seen.
                object[] customAttributes = method.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), false);
                if (customAttributes.Length > 0)
                {
                    // A method may carry several attributes of this type, so each one is compared.
                    foreach (object attr in customAttributes)
                    {
                        AssociatedExtraFeatureAttribute attribute = (AssociatedExtraFeatureAttribute)attr;
                        if (attribute.ExtraFeature == extraFeature)
                        {
                            // Invokes the method by name on userRights with an empty argument
                            // array, so a matched method is expected to take no parameters.
                            object userHasRights = type.InvokeMember(
                                method.Name,
                                System.Reflection.BindingFlags.InvokeMethod,
                                null,
                                userRights,
                                new object[0]);

                            // A null or non-bool result does not end the search; the loop goes on
                            // to the remaining attributes and methods.
                            if (userHasRights != null && userHasRights.GetType() == typeof(bool))
                                return (bool)userHasRights;
                        }
                    }
                }
            }

            // No tagged method produced a bool for this feature, so access is denied by default.
            return false;
        }

        /// <summary>
        /// The same gate shape as the tagged report methods, but without an AssociatedExtraFeature
        /// attribute, so HasRightsToExtraFeature never reaches it.
        /// </summary>
        public bool CanUseIdleTimeReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.IdleTimeReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.IdleTimeReport);
            }

            // Admin, or the IdleTimeReport flag, when the master group has no setting.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.IdleTimeReport))
                return true;
            return false;
        }

        /// <summary>
        /// Untagged like the idle time gate; callers must call it by name.
        /// </summary>
        public bool CanUseTachographReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TachographReports, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TachographReports);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.TachographReports))
                return true;
            return false;
        }

        /// <summary>
        /// Keyed on DrivenDistanceReport. The daily variant below has its own flag, so one does not
        /// imply the other.
        /// </summary>
        public bool CanUseDistanceReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DrivenDistanceReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DrivenDistanceReport);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.DrivenDistanceReport))
                return true;
            return false;
        }

        /// <summary>
        /// Checks DrivenDistanceDailyReport only. It does not call the distance report gate above.
        /// </summary>
        public bool CanUseDrivenDistanceDailyReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DrivenDistanceDailyReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DrivenDistanceDailyReport);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.DrivenDistanceDailyReport))
                return true;
            return false;
        }

        /// <summary>
        /// Standard shape for the TankFillingReport flag: read-only refused, master-group override,
        /// else admin or flag.
        /// </summary>
        public bool CanUseTankFillingReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TankFillingReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TankFillingReport);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.TankFillingReport))
                return true;
            return false;
        }
        /// <summary>
        /// Untagged gate for MotoHoursDailyReport, with the usual admin-or-flag fallback.
        /// </summary>
        public bool CanUseMotoHoursDailyReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.MotoHoursDailyReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.MotoHoursDailyReport);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.MotoHoursDailyReport))
                return true;
            return false;
        }

        /// <summary>
        /// The same rule again, for TrackPlay; the track history gate uses a different flag and has
        /// no admin bypass.
        /// </summary>
        public bool CanUseTrackPlay()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TrackPlay, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TrackPlay);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.TrackPlay))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> WorkTimeBySpeedReport
        /// </summary>
        /// <returns></returns>
        public bool CanUseWorkTimeBySpeedReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // Untagged, so only direct calls reach it; the master-group override still applies
            // first.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WorkTimeBySpeedReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WorkTimeBySpeedReport);
            }



            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.WorkTimeBySpeedReport))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DrawGeozoneByTrack
        /// </summary>
        /// <returns></returns>
        public bool CanDrawGeozoneByTrack()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // The master-group setting, if any, decides before the admin check.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DrawGeozoneByTrack, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DrawGeozoneByTrack);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.DrawGeozoneByTrack))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Pilstymo įspėjimai
        /// </summary>
        /// <returns></returns>
        public bool CanUsePouringOffAlarmRules()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // PouringOffAlarmRules is a separate flag from FuelPouringAlarm, checked by
            // CanUseFuelPouringAlarm below.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.PouringOffAlarmRules, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.PouringOffAlarmRules);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.PouringOffAlarmRules))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO -> Priminimas apie neišjungtą variklį
        /// </summary>
        /// <returns></returns>
        public bool CanUseEngineWorkTimeWarningRules()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            // The flag checked is EngineWorkTimeWarning.
            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.EngineWorkTimeWarning, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.EngineWorkTimeWarning);
            }

            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.EngineWorkTimeWarning))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Degalų pylimo/pjovimo įspėjimai
        /// </summary>
        /// <returns></returns>
        public bool CanUseFuelPouringAlarm()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.FuelPouringAlarm, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.FuelPouringAlarm);
            }

            // Admin, or the FuelPouringAlarm flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.FuelPouringAlarm))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> WebMapBing
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.WebMapBing)]
        public bool CanUseWebMapBing()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.WebMapBing, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.WebMapBing);
            }

            // Flag only in the fallback; admins are not exempt.
            if (_clientContext.HasExtraFeature(ExtraFeature.WebMapBing))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> ImportDeviceData
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ImportAvlData)]
        public bool CanImportAvlData()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.ImportAvlData, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.ImportAvlData);
            }

            // Admin, or ImportAvlData, when the master group is silent.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                       _clientContext.HasExtraFeature(ExtraFeature.ImportAvlData))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Siuntimas GPRS komandomis per Codec12
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.SendGprsCommandsUsingCodec12)]
        public bool CanSendGprsCommands()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.SendGprsCommandsUsingCodec12, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.SendGprsCommandsUsingCodec12);
            }

            // Separate from CanSendCommand, which uses the basic Commands feature and admits
            // resellers. This gate uses an extra feature, and its fallback admits only admins
            // without it.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.SendGprsCommandsUsingCodec12))
                return true;
            return false;
        }


        /// <summary>
        /// Whether the user may check visitors when creating a zone.
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.CheckVisitorsOnZoneCreation)]
        public bool CanCheckVisitorsOnZoneCreation()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Admin is tested before the master-group lookup, so here, unlike most gates above, an
            // admin passes even when the master group limits the feature.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN)
                return true;

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.CheckVisitorsOnZoneCreation, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.CheckVisitorsOnZoneCreation);
            }

            // A non-admin with no master-group setting: the flag alone decides.
            return _clientContext.HasExtraFeature(ExtraFeature.CheckVisitorsOnZoneCreation);
        }

        /// <summary>
        /// Whether the user may export the driver logbook as XML.
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DriverLogBookExportXML)]
        public bool CanExportDriverLogBookXML()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // The same order as the zone-visitors gate: an admin passes before any master-group
            // limit is read.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN)
                return true;

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DriverLogBookExportXML, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DriverLogBookExportXML);
            }

            return _clientContext.HasExtraFeature(ExtraFeature.DriverLogBookExportXML);
        }
        /// <summary>
        /// Whether the user may encode the exported driver logbook XML.
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.EncodeLogBookExportXML)]
        public bool CanEncodeDriverLogBookXML()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // Independent of the export gate, since neither calls the other. Encoding can be
            // granted without export, and the reverse is also possible.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN)
                return true;

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.EncodeLogBookExportXML, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.EncodeLogBookExportXML);
            }

            return _clientContext.HasExtraFeature(ExtraFeature.EncodeLogBookExportXML);
        }

        /// <summary>
        /// Whether the user may import object comments.
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ObjectCommentImport)]
        public bool CanImportObjectComments()
        {
            // Reads the user once and reuses the reference for both role checks.
            AvlUsers users = _clientContext.User;
            if (users.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // As in the gates just above, the admin bypass comes before the master-group lookup.
            if (users.Role == AvlUsers.ROLE_ADMIN)
                return true;

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.ObjectCommentImport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.ObjectCommentImport);
            }

   
            return _clientContext.HasExtraFeature(ExtraFeature.ObjectCommentImport);
        }

        /// <summary>
        /// Whether the user may see global points of interest.
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ShowGlobalPOI)]
        public bool CanShowGlobalPOI()
        {
            AvlUsers users = _clientContext.User;
            if (users.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // An admin sees global points of interest regardless of master-group settings.
            if (users.Role == AvlUsers.ROLE_ADMIN)
                return true;

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.ShowGlobalPOI, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.ShowGlobalPOI);
            }


            return _clientContext.HasExtraFeature(ExtraFeature.ShowGlobalPOI);
        }

        /// <summary>
        /// Whether the user may see the additional warning types.
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.ShowAdditionalWarningTypes)]
        public bool CanShowAdditionalWarningTypes()
        {
            AvlUsers users = _clientContext.User;
            if (users.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            // An admin passes before the limit is consulted; other roles go through the
            // master-group setting or the flag.
            if (users.Role == AvlUsers.ROLE_ADMIN)
                return true;

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.ShowAdditionalWarningTypes, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.ShowAdditionalWarningTypes);
            }


            return _clientContext.HasExtraFeature(ExtraFeature.ShowAdditionalWarningTypes);
        }

        /// <summary>
        /// True ir admin, false dealeriui
        /// </summary>
        /// <returns></returns>
        public bool CanCreatePOIForAllClients()
        {
            // Role only: no read-only branch, no flags and no master-group lookup. Only an admin
            // gets true.
            if ((_clientContext.User.Role == AvlUsers.ROLE_ADMIN))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Web4Reporting
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.Web4Reporting)]
        public bool CanUseWe4Reporting()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.Web4Reporting, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.Web4Reporting);
            }


            // No admin term, so the Web4Reporting flag decides.
            if (_clientContext.HasExtraFeature(ExtraFeature.Web4Reporting))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> Spreader
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.Spreader)]
        public bool CanUseSpreader()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.Spreader, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.Spreader);
            }

            // Uses User.IsAdmin() instead of the ROLE_ADMIN comparison used elsewhere. The
            // read-only branch above still compares Role directly.
            if (_clientContext.User.IsAdmin() || _clientContext.HasExtraFeature(ExtraFeature.Spreader))
                return true;
            return false;
        }

        /// <summary>
        /// No read-only branch and no master-group lookup: admin role or the Tavl3Routing flag. A
        /// read-only user holding the flag therefore gets true.
        /// </summary>
        public bool CanUseTelleza3Routing()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.HasExtraFeature(ExtraFeature.Tavl3Routing))
                return true;
            return false;
        }

        public bool CanUseMaintenanceServices()
        {
            // Admin or the MaintenanceService flag, with no read-only branch.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.HasExtraFeature(ExtraFeature.MaintenanceService))
                return true;
            return false;
        }

        public bool CanEditMaintenanceServices()
        {
            // Uses its own flag, MaintenanceServiceEdit, without requiring the view flag, so a
            // user may hold edit rights without the view gate passing.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN || _clientContext.HasExtraFeature(ExtraFeature.MaintenanceServiceEdit))
                return true;
            return false;
        }

        public bool CanUseRevereseGeocoding()
        {
            // An admin is answered at once, without consulting any geocoding flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN)
                return true;

            // True if any of the six geocoding gates passes; evaluation stops at the first true.
            // Each of the six refuses the read-only role itself, so a read-only user gets false
            // here.
            return CanUseOsmReverseGeocoding() || CanUseGoogleReverseGeocoding() || CanUseMapCenterReverseGeocoding() ||
                     CanUseMap24ReverseGeocoding() || CanUseMapXReverseGeocoding() || CanUseMapXtremeReverseGeocoding();
        }

        public bool CanUseTrailers()
        {
            // Admin or the Trailers flag. There is no read-only branch or master-group lookup.
            if (_clientContext.User.IsAdmin() || _clientContext.HasExtraFeature(ExtraFeature.Trailers))
                return true;
            return false;
        }

        public bool CanUseHelpSend()
        {
            // Same admin-or-flag rule for HelpSend.
            if (_clientContext.User.IsAdmin() || _clientContext.HasExtraFeature(ExtraFeature.HelpSend))
                return true;
            return false;
        }

        public bool CanShowCameraImages()
        {
            // Admin or the ShowCameraImages flag; independent of the photo-taking gate below.
            if (_clientContext.User.IsAdmin() || _clientContext.HasExtraFeature(ExtraFeature.ShowCameraImages))
                return true;
            return false;
        }
        public bool CamTakeCameraPhotos()
        {
            // Admin or the TakeCameraPhotos flag. Taking photos does not depend on the right to
            // view images.
            if (_clientContext.User.IsAdmin() || _clientContext.HasExtraFeature(ExtraFeature.TakeCameraPhotos))
                return true;
            return false;
        }

        public bool CanViewDebugInfo()
        {
            // Flag only, for every role including read-only; admins get no bypass.
            if (_clientContext.HasExtraFeature(ExtraFeature.DebugInfo))
                return true;
            return false;
        }

        public bool UseDefaultParameters()
        {
            // The ternary yields exactly the flag value. No role check of any kind applies.
            return _clientContext.HasExtraFeature(ExtraFeature.UseDefaultReportParameters) ? true : false;
        }

        public bool UseAutoSource()
        {
            // Returns the UseAutoSource flag as it is, for every role.
            return _clientContext.HasExtraFeature(ExtraFeature.UseAutoSource) ? true : false;
        }

        public bool CanUseRevGeoOutsideStopsOnMap()
        {
            // Returns the RevGeoOutsideStopsOnMap flag directly, for every role.
            return _clientContext.HasExtraFeature(ExtraFeature.RevGeoOutsideStopsOnMap) ? true : false;
        }

        public bool CanUseEcoDriving()
        {
            // Flag only; unlike the eco driving report gate, there is no read-only branch or
            // master-group lookup.
            if (_clientContext.HasExtraFeature(ExtraFeature.EcoDriving))
                return true;
            return false;
        }

        public bool CanUseTripStopWorkTimeReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.TripStopWorkTimeReport, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.TripStopWorkTimeReport);
            }

            // Admin, or TripStopWorkTimeReport, since the reports term is always true.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                (CanUseReports() && _clientContext.HasExtraFeature(ExtraFeature.TripStopWorkTimeReport)))
                return true;
            return false;
        }

        public bool CanUseNoDataNoFixReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.NoDataNoFix, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.NoDataNoFix);
            }

            // No admin term: with the master group silent, the NoDataNoFix flag alone decides.
            return _clientContext.HasExtraFeature(ExtraFeature.NoDataNoFix);
        }

        public bool CanUseGlobalGeofencingReport()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.GlobalGeofencing, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.GlobalGeofencing);
            }

            // Flag only in the fallback, for admins too.
            return _clientContext.HasExtraFeature(ExtraFeature.GlobalGeofencing);
        }

        public bool CanUseNavCitiesMap()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.NavCitiesMap, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.NavCitiesMap);
            }

            // Admin or the NavCitiesMap flag.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.NavCitiesMap))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DisableTelleza4OSM
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DisableTavl4OSM)]
        public bool CanUseDisableTavl4OSM()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DisableTavl4OSM, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DisableTavl4OSM);
            }

            // True when the DisableTavl4OSM flag is set, as for any other flag. There is no admin
            // bypass.
            if (_clientContext.HasExtraFeature(ExtraFeature.DisableTavl4OSM))
                return true;
            return false;
        }

        /// <summary>
        /// AVLPRO 2 Veiklos -> DrivingQualityByObjectReports
        /// </summary>
        /// <returns></returns>
        [AssociatedExtraFeature(ExtraFeature.DrivingQualityByObjectReports)]
        public bool CanUseDrivingQualityByObjectReports()
        {
            if (_clientContext.User.Role == AvlUsers.ROLE_READONLY) // If user is Readonly then he has no permissions
            {
                return false;
            }

            bool limited;

            if (_clientContext.TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature.DrivingQualityByObjectReports, out limited))
            {
                return (!limited) && _clientContext.HasExtraFeature(ExtraFeature.DrivingQualityByObjectReports);
            }

            // Admin, or the DrivingQualityByObjectReports flag, when the master group has no
            // setting.
            if (_clientContext.User.Role == AvlUsers.ROLE_ADMIN ||
                _clientContext.HasExtraFeature(ExtraFeature.DrivingQualityByObjectReports))
                return true;
            return false;
        }
    }
}
