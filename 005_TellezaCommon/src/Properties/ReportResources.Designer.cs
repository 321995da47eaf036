namespace Telleza.Common.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class ReportResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportResources() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telleza.Common.Properties.ReportResources", typeof(ReportResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string PR_Distance_DistCalcDataSource_Description {
            get {
                return ResourceManager.GetString("PR_Distance_DistCalcDataSource_Description", resourceCulture);
            }
        }

        public static string PR_Distance_DistCalcDataSource_Name {
            get {
                return ResourceManager.GetString("PR_Distance_DistCalcDataSource_Name", resourceCulture);
            }
        }

        public static string PR_Distance_FuelSource_Description {
            get {
                return ResourceManager.GetString("PR_Distance_FuelSource_Description", resourceCulture);
            }
        }

        public static string PR_Distance_FuelSource_LimitedDescription {
            get {
                return ResourceManager.GetString("PR_Distance_FuelSource_LimitedDescription", resourceCulture);
            }
        }

        public static string PR_Distance_FuelSource_Name {
            get {
                return ResourceManager.GetString("PR_Distance_FuelSource_Name", resourceCulture);
            }
        }

        public static string PR_DistanceByWorkTimeDaily_DistCalcDataSource_Description {
            get {
                return ResourceManager.GetString("PR_DistanceByWorkTimeDaily_DistCalcDataSource_Description", resourceCulture);
            }
        }

        public static string PR_DistanceByWorkTimeDaily_DistCalcDataSource_Name {
            get {
                return ResourceManager.GetString("PR_DistanceByWorkTimeDaily_DistCalcDataSource_Name", resourceCulture);
            }
        }

        public static string PR_DistanceDaily_DistCalcDataSource_Description {
            get {
                return ResourceManager.GetString("PR_DistanceDaily_DistCalcDataSource_Description", resourceCulture);
            }
        }

        public static string PR_DistanceDaily_DistCalcDataSource_Name {
            get {
                return ResourceManager.GetString("PR_DistanceDaily_DistCalcDataSource_Name", resourceCulture);
            }
        }

        public static string PR_DistanceDaily_FuelSource_Description {
            get {
                return ResourceManager.GetString("PR_DistanceDaily_FuelSource_Description", resourceCulture);
            }
        }

        public static string PR_DistanceDaily_FuelSource_Name {
            get {
                return ResourceManager.GetString("PR_DistanceDaily_FuelSource_Name", resourceCulture);
            }
        }

        public static string PR_MOTOHOURSDAILY_FuelSource_Description {
            get {
                return ResourceManager.GetString("PR_MOTOHOURSDAILY_FuelSource_Description", resourceCulture);
            }
        }

        public static string PR_MOTOHOURSDAILY_FuelSource_Name {
            get {
                return ResourceManager.GetString("PR_MOTOHOURSDAILY_FuelSource_Name", resourceCulture);
            }
        }

        public static string RP_Distance_MaxFuelRate_Description {
            get {
                return ResourceManager.GetString("RP_Distance_MaxFuelRate_Description", resourceCulture);
            }
        }

        public static string RP_Distance_MaxFuelRate_Name {
            get {
                return ResourceManager.GetString("RP_Distance_MaxFuelRate_Name", resourceCulture);
            }
        }

        public static string RP_DistanceDaily_MaxFuelRate_Description {
            get {
                return ResourceManager.GetString("RP_DistanceDaily_MaxFuelRate_Description", resourceCulture);
            }
        }

        public static string RP_DistanceDaily_MaxFuelRate_Name {
            get {
                return ResourceManager.GetString("RP_DistanceDaily_MaxFuelRate_Name", resourceCulture);
            }
        }

        public static string RP_FUELTANKCAR_MAXTIMEGAP_Name {
            get {
                return ResourceManager.GetString("RP_FUELTANKCAR_MAXTIMEGAP_Name", resourceCulture);
            }
        }

        public static string RP_FUELTANKCAR_MINFUEL_Name {
            get {
                return ResourceManager.GetString("RP_FUELTANKCAR_MINFUEL_Name", resourceCulture);
            }
        }

        public static string RP_GasTank_DistCalcDataSource_Description {
            get {
                return ResourceManager.GetString("RP_GasTank_DistCalcDataSource_Description", resourceCulture);
            }
        }

        public static string RP_GasTank_DistCalcDataSource_Name {
            get {
                return ResourceManager.GetString("RP_GasTank_DistCalcDataSource_Name", resourceCulture);
            }
        }

        public static string RP_GROUP_0 {
            get {
                return ResourceManager.GetString("RP_GROUP_0", resourceCulture);
            }
        }
        
        public static string RP_GROUP_1 {
            get {
                return ResourceManager.GetString("RP_GROUP_1", resourceCulture);
            }
        }
        
        public static string RP_GROUP_3 {
            get {
                return ResourceManager.GetString("RP_GROUP_3", resourceCulture);
            }
        }
        
        public static string RP_GROUP_4 {
            get {
                return ResourceManager.GetString("RP_GROUP_4", resourceCulture);
            }
        }
        
        public static string RP_MOTOHOURSDAILY_NODATATIMEOUT_Description {
            get {
                return ResourceManager.GetString("RP_MOTOHOURSDAILY_NODATATIMEOUT_Description", resourceCulture);
            }
        }
        
        public static string RP_MOTOHOURSDAILY_NODATATIMEOUT_Name {
            get {
                return ResourceManager.GetString("RP_MOTOHOURSDAILY_NODATATIMEOUT_Name", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_DISTCALCDATASOURCE_0 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_DISTCALCDATASOURCE_0", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_DISTCALCDATASOURCE_01 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_DISTCALCDATASOURCE_01", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_DISTCALCDATASOURCE_1 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_DISTCALCDATASOURCE_1", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_DISTCALCDATASOURCE_2 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_DISTCALCDATASOURCE_2", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_DISTCALCDATASOURCE_3 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_DISTCALCDATASOURCE_3", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_FUELSOURCE_0 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_FUELSOURCE_0", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_FUELSOURCE_01 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_FUELSOURCE_01", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_FUELSOURCE_1 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_FUELSOURCE_1", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_FUELSOURCE_2 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_FUELSOURCE_2", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_FUELSOURCE_3 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_FUELSOURCE_3", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_TRIPSTOP_0 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_TRIPSTOP_0", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_TRIPSTOP_1 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_TRIPSTOP_1", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_TRIPSTOP_3 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_TRIPSTOP_3", resourceCulture);
            }
        }
        
        public static string RP_SPECIALUNIT_TRIPSTOP_4 {
            get {
                return ResourceManager.GetString("RP_SPECIALUNIT_TRIPSTOP_4", resourceCulture);
            }
        }

        public static string RP_TankFillingMultiObject_DistCalcDataSource_Description {
            get {
                return ResourceManager.GetString("RP_TankFillingMultiObject_DistCalcDataSource_Description", resourceCulture);
            }
        }

        public static string RP_TankFillingMultiObject_DistCalcDataSource_Name {
            get {
                return ResourceManager.GetString("RP_TankFillingMultiObject_DistCalcDataSource_Name", resourceCulture);
            }
        }

        public static string RP_TRIPSTOP_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_3 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_3", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_4 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_4", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_COLLUMNS_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_COLLUMNS_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_COLLUMNS_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_COLLUMNS_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_COLLUMNS_2 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_COLLUMNS_2", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_COLLUMNS_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_COLLUMNS_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_COLLUMNS_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_COLLUMNS_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_ENGINTIME_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_ENGINTIME_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_ENGINTIME_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_ENGINTIME_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_ENGINTIME_Type {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_ENGINTIME_Type", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_GEOINFOFORMAT_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_GEOINFOFORMAT_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_GEOINFOFORMAT_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_GEOINFOFORMAT_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_MAP_NAME_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_MAP_NAME_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_MAP_NAME_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_MAP_NAME_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_NODATATIMEOUT_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_NODATATIMEOUT_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_NODATATIMEOUT_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_NODATATIMEOUT_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_RGEODATASOURCE_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_RGEODATASOURCE_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_RGEODATASOURCE_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_RGEODATASOURCE_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_RGEODATASOURCE_2 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_RGEODATASOURCE_2", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_RGEODATASOURCE_3 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_RGEODATASOURCE_3", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_RGEODATASOURCE_4 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_RGEODATASOURCE_4", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_RGEODATASOURCE_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_RGEODATASOURCE_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_RGEODATASOURCE_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_RGEODATASOURCE_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_SPEEDMAX_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_SPEEDMAX_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_SPEEDMAX_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_SPEEDMAX_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_SPEEDTIME_Description {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_SPEEDTIME_Description", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_SPEEDTIME_Name {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_SPEEDTIME_Name", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOP_SPEEDTIME_Type {
            get {
                return ResourceManager.GetString("RP_TRIPSTOP_SPEEDTIME_Type", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_3 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_3", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_4 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_4", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_COLLUMNS_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_COLLUMNS_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_COLLUMNS_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_COLLUMNS_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_COLLUMNS_2 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_COLLUMNS_2", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_RGEODATASOURCE_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_RGEODATASOURCE_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_RGEODATASOURCE_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_RGEODATASOURCE_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_RGEODATASOURCE_2 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_RGEODATASOURCE_2", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_RGEODATASOURCE_3 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_RGEODATASOURCE_3", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILY_RGEODATASOURCE_4 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILY_RGEODATASOURCE_4", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_3 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_3", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_4 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_4", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_2 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_2", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_3 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_3", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_4 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYDETAILED_RGEODATASOURCE_4", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYNOGEO_0 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYNOGEO_0", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYNOGEO_1 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYNOGEO_1", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYNOGEO_3 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYNOGEO_3", resourceCulture);
            }
        }
        
        public static string RP_TRIPSTOPDAILYNOGEO_4 {
            get {
                return ResourceManager.GetString("RP_TRIPSTOPDAILYNOGEO_4", resourceCulture);
            }
        }
        
        public static string RP_WORKTIME_NODATATIMEOUT_Description {
            get {
                return ResourceManager.GetString("RP_WORKTIME_NODATATIMEOUT_Description", resourceCulture);
            }
        }
        
        public static string RP_WORKTIME_NODATATIMEOUT_Name {
            get {
                return ResourceManager.GetString("RP_WORKTIME_NODATATIMEOUT_Name", resourceCulture);
            }
        }
        
        public static string RP_WORKTIMEDETAILED_NODATATIMEOUT_Description {
            get {
                return ResourceManager.GetString("RP_WORKTIMEDETAILED_NODATATIMEOUT_Description", resourceCulture);
            }
        }
        
        public static string RP_WORKTIMEDETAILED_NODATATIMEOUT_Name {
            get {
                return ResourceManager.GetString("RP_WORKTIMEDETAILED_NODATATIMEOUT_Name", resourceCulture);
            }
        }
    }
}
