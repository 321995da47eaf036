namespace Telleza.Common.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Telleza.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection to the server is not established!.
        /// </summary>
        public static string ConnectionFailed {
            get {
                return ResourceManager.GetString("ConnectionFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Criterion.
        /// </summary>
        public static string Criterion {
            get {
                return ResourceManager.GetString("Criterion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string DisabledUser {
            get {
                return ResourceManager.GetString("DisabledUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Acceleration.
        /// </summary>
        public static string EcoDrivingCriterion_Acceleration {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Acceleration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Braking.
        /// </summary>
        public static string EcoDrivingCriterion_Braking {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Braking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        public static string EcoDrivingCriterion_Custom {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Custom", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Speeding.
        /// </summary>
        public static string EcoDrivingCriterion_Speeding {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Speeding", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Turn.
        /// </summary>
        public static string EcoDrivingCriterion_Turn {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Turn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error!.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input string length must be greater then 0 and even.
        /// </summary>
        public static string InputStringLengthMustBeGreaterThanZeroAndEven {
            get {
                return ResourceManager.GetString("InputStringLengthMustBeGreaterThanZeroAndEven", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Main error code.
        /// </summary>
        public static string MainErrorCode {
            get {
                return ResourceManager.GetString("MainErrorCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to In time.
        /// </summary>
        public static string MaintenanceServiceType_DateTime {
            get {
                return ResourceManager.GetString("MaintenanceServiceType_DateTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to On Engine Work Time.
        /// </summary>
        public static string MaintenanceServiceType_EngineWorkTime {
            get {
                return ResourceManager.GetString("MaintenanceServiceType_EngineWorkTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to On Mileage By Can.
        /// </summary>
        public static string MaintenanceServiceType_MileageByCan {
            get {
                return ResourceManager.GetString("MaintenanceServiceType_MileageByCan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to On Gross Mileage By GPS.
        /// </summary>
        public static string MaintenanceServiceType_MileageByGps {
            get {
                return ResourceManager.GetString("MaintenanceServiceType_MileageByGps", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to On Mileage By Odometer.
        /// </summary>
        public static string MaintenanceServiceType_MileageByOdometer {
            get {
                return ResourceManager.GetString("MaintenanceServiceType_MileageByOdometer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Power User.
        /// </summary>
        public static string PowerUser {
            get {
                return ResourceManager.GetString("PowerUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sensor name.
        /// </summary>
        public static string SensorName {
            get {
                return ResourceManager.GetString("SensorName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Error.
        /// </summary>
        public static string ServerError {
            get {
                return ResourceManager.GetString("ServerError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server error occurred with parameters: {0}.
        /// </summary>
        public static string ServerErrorParams {
            get {
                return ResourceManager.GetString("ServerErrorParams", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System Admin.
        /// </summary>
        public static string SystemAdmin {
            get {
                return ResourceManager.GetString("SystemAdmin", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string TachoDriverTimeRelatedState_Error {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 15 minutes before 4 and half hours.
        /// </summary>
        public static string TachoDriverTimeRelatedState_FifteenMinBefFourAndHalfHours {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_FifteenMinBefFourAndHalfHours", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 15 minutes before 9 hours.
        /// </summary>
        public static string TachoDriverTimeRelatedState_FifteenMinBefNineHours {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_FifteenMinBefNineHours", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 15 minutes before 16 hours.
        /// </summary>
        public static string TachoDriverTimeRelatedState_FifteenMinBefSixteenHours {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_FifteenMinBefSixteenHours", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 4 and half hours reached.
        /// </summary>
        public static string TachoDriverTimeRelatedState_FourAndHalfHoursReached {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_FourAndHalfHoursReached", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 9 hours reached.
        /// </summary>
        public static string TachoDriverTimeRelatedState_NineHoursReached {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_NineHoursReached", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string TachoDriverTimeRelatedState_Normal {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_Normal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not available.
        /// </summary>
        public static string TachoDriverTimeRelatedState_NotAvailable {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_NotAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 16 hours reached.
        /// </summary>
        public static string TachoDriverTimeRelatedState_SixteenHoursReached {
            get {
                return ResourceManager.GetString("TachoDriverTimeRelatedState_SixteenHoursReached", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drive.
        /// </summary>
        public static string TachoDriverWorkingState_Drive {
            get {
                return ResourceManager.GetString("TachoDriverWorkingState_Drive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Driver - available.
        /// </summary>
        public static string TachoDriverWorkingState_DriverAvailable {
            get {
                return ResourceManager.GetString("TachoDriverWorkingState_DriverAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string TachoDriverWorkingState_Error {
            get {
                return ResourceManager.GetString("TachoDriverWorkingState_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not available.
        /// </summary>
        public static string TachoDriverWorkingState_NotAvailable {
            get {
                return ResourceManager.GetString("TachoDriverWorkingState_NotAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rest.
        /// </summary>
        public static string TachoDriverWorkingState_Rest {
            get {
                return ResourceManager.GetString("TachoDriverWorkingState_Rest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Work.
        /// </summary>
        public static string TachoDriverWorkingState_Work {
            get {
                return ResourceManager.GetString("TachoDriverWorkingState_Work", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exceeded 10 hours night worktime.
        /// </summary>
        public static string TachographViolation_Exceeded10HoursNightWorkTime {
            get {
                return ResourceManager.GetString("TachographViolation_Exceeded10HoursNightWorkTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exceeded 48 hours in week worktime.
        /// </summary>
        public static string TachographViolation_Exceeded48HoursWeekWorkTime {
            get {
                return ResourceManager.GetString("TachographViolation_Exceeded48HoursWeekWorkTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exceeded 60 hours in week worktime.
        /// </summary>
        public static string TachographViolation_Exceeded60HoursWeekWorkTime {
            get {
                return ResourceManager.GetString("TachographViolation_Exceeded60HoursWeekWorkTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 10h in day work.
        /// </summary>
        public static string TachographViolation_MoreThan10hDayWork {
            get {
                return ResourceManager.GetString("TachographViolation_MoreThan10hDayWork", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 4h30min driving time.
        /// </summary>
        public static string TachographViolation_MoreThan4h30minDrivingTime {
            get {
                return ResourceManager.GetString("TachographViolation_MoreThan4h30minDrivingTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 56h of weekly driving.
        /// </summary>
        public static string TachographViolation_MoreThan56hWeeklyDriving {
            get {
                return ResourceManager.GetString("TachographViolation_MoreThan56hWeeklyDriving", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 90 hours driving in two weeks.
        /// </summary>
        public static string TachographViolation_MoreThan90hDrivingInTwoWeeks {
            get {
                return ResourceManager.GetString("TachographViolation_MoreThan90hDrivingInTwoWeeks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 9h in day work.
        /// </summary>
        public static string TachographViolation_MoreThan9hDayWork {
            get {
                return ResourceManager.GetString("TachographViolation_MoreThan9hDayWork", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 11 hours rest time.
        /// </summary>
        public static string TachographViolation_No11HoursRestTime {
            get {
                return ResourceManager.GetString("TachographViolation_No11HoursRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 8 hours break in group.
        /// </summary>
        public static string TachographViolation_No8HoursRestInGroup {
            get {
                return ResourceManager.GetString("TachographViolation_No8HoursRestInGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 9 hours break in group.
        /// </summary>
        public static string TachographViolation_No9HoursRestInGroup {
            get {
                return ResourceManager.GetString("TachographViolation_No9HoursRestInGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 9 hours rest time.
        /// </summary>
        public static string TachographViolation_No9HoursRestTime {
            get {
                return ResourceManager.GetString("TachographViolation_No9HoursRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Short weekly rest time.
        /// </summary>
        public static string TachographViolation_ShortWeeklyRestTime {
            get {
                return ResourceManager.GetString("TachographViolation_ShortWeeklyRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To short 30 min break.
        /// </summary>
        public static string TachographViolation_ToShort30MinRestTime {
            get {
                return ResourceManager.GetString("TachographViolation_ToShort30MinRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To short 45 min break.
        /// </summary>
        public static string TachographViolation_ToShort45MinRestTime {
            get {
                return ResourceManager.GetString("TachographViolation_ToShort45MinRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exceeded 10 hours night worktime.
        /// </summary>
        public static string TachographViolationView_Exceeded10HoursNightWorkTime {
            get {
                return ResourceManager.GetString("TachographViolationView_Exceeded10HoursNightWorkTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exceeded 48 hours in week worktime.
        /// </summary>
        public static string TachographViolationView_Exceeded48HoursWeekWorkTime {
            get {
                return ResourceManager.GetString("TachographViolationView_Exceeded48HoursWeekWorkTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exceeded 60 hours in week worktime.
        /// </summary>
        public static string TachographViolationView_Exceeded60HoursWeekWorkTime {
            get {
                return ResourceManager.GetString("TachographViolationView_Exceeded60HoursWeekWorkTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 10h in day work.
        /// </summary>
        public static string TachographViolationView_MoreThan10hDayWork {
            get {
                return ResourceManager.GetString("TachographViolationView_MoreThan10hDayWork", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 4h30min driving time.
        /// </summary>
        public static string TachographViolationView_MoreThan4h30minDrivingTime {
            get {
                return ResourceManager.GetString("TachographViolationView_MoreThan4h30minDrivingTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 56h of weekly driving.
        /// </summary>
        public static string TachographViolationView_MoreThan56hWeeklyDriving {
            get {
                return ResourceManager.GetString("TachographViolationView_MoreThan56hWeeklyDriving", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 90 hours driving in two weeks.
        /// </summary>
        public static string TachographViolationView_MoreThan90hDrivingInTwoWeeks {
            get {
                return ResourceManager.GetString("TachographViolationView_MoreThan90hDrivingInTwoWeeks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than 9h in day work.
        /// </summary>
        public static string TachographViolationView_MoreThan9hDayWork {
            get {
                return ResourceManager.GetString("TachographViolationView_MoreThan9hDayWork", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 11 hours rest time.
        /// </summary>
        public static string TachographViolationView_No11HoursRestTime {
            get {
                return ResourceManager.GetString("TachographViolationView_No11HoursRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 8 hours break in group.
        /// </summary>
        public static string TachographViolationView_No8HoursRestInGroup {
            get {
                return ResourceManager.GetString("TachographViolationView_No8HoursRestInGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 9 hours break in group.
        /// </summary>
        public static string TachographViolationView_No9HoursRestInGroup {
            get {
                return ResourceManager.GetString("TachographViolationView_No9HoursRestInGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No 9 hours rest time.
        /// </summary>
        public static string TachographViolationView_No9HoursRestTime {
            get {
                return ResourceManager.GetString("TachographViolationView_No9HoursRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Short weekly rest time.
        /// </summary>
        public static string TachographViolationView_ShortWeeklyRestTime {
            get {
                return ResourceManager.GetString("TachographViolationView_ShortWeeklyRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To short 30 min break.
        /// </summary>
        public static string TachographViolationView_ToShort30MinRestTime {
            get {
                return ResourceManager.GetString("TachographViolationView_ToShort30MinRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To short 45 min break.
        /// </summary>
        public static string TachographViolationView_ToShort45MinRestTime {
            get {
                return ResourceManager.GetString("TachographViolationView_ToShort45MinRestTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name Validator.
        /// </summary>
        public static string ValidatorName {
            get {
                return ResourceManager.GetString("ValidatorName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Web User.
        /// </summary>
        public static string WebUser {
            get {
                return ResourceManager.GetString("WebUser", resourceCulture);
            }
        }
    }
}
