namespace Telleza.Reporting {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Drawing;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jalterex.com/Tavl/Reporting/ReportDescription.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://jalterex.com/Tavl/Reporting/ReportDescription.xsd", IsNullable=false)]
    public class ReportDescription : System.ComponentModel.INotifyPropertyChanged {
        
        private Image _largeImage;

        private Image _smallImage;

        private string reportDataSourceField;
        
        private string reportIdField;
        
        private string reportFileField;
        
        private string nameField;
        
        private string shortNameField;
        
        private string descriptionField;
        
        private string reportSourceField;
        
        private string resourceBaseNameField;
        
        private bool parameterizedField;
        
        private string groupField;
        
        private bool isBaseReport;
        
        private int order;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Image LargeImage
        {
            get { return _largeImage; }
            set
            {
                _largeImage = value;
                RaisePropertyChanged("LargeImage");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Image SmallImage
        {
            get { return _smallImage; }
            set
            {
                _smallImage = value;
                RaisePropertyChanged("SmallImage");
            }
        }

        public ReportDescription()
        {
            this.parameterizedField = false;
            this.groupField = "";
        }
        
        /// <remarks/>
        public string ReportDataSource {
            get {
                return this.reportDataSourceField;
            }
            set {
                this.reportDataSourceField = value;
                RaisePropertyChanged("ReportDataSource");
            }
        }
        
        /// <remarks/>
        public string ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
                RaisePropertyChanged("ReportId");
            }
        }

        public string ReportFile {
            get {
                return this.reportFileField;
            }
            set {
                this.reportFileField = value;
                RaisePropertyChanged("ReportFile");
            }
        }

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                RaisePropertyChanged("Name");
            }
        }

        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
                RaisePropertyChanged("ShortName");
            }
        }

        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReportSource {
            get {
                return this.reportSourceField;
            }
            set {
                this.reportSourceField = value;
                RaisePropertyChanged("ReportSource");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ResourceBaseName {
            get {
                return this.resourceBaseNameField;
            }
            set {
                this.resourceBaseNameField = value;
                RaisePropertyChanged("ResourceBaseName");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Parameterized {
            get {
                return this.parameterizedField;
            }
            set {
                this.parameterizedField = value;
                RaisePropertyChanged("Parameterized");
            }
        }
        
        /// <remarks/>
        public string Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
                RaisePropertyChanged("Group");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsBaseReport {
            get {
                return this.isBaseReport;
            }
            set {
                this.isBaseReport = value;
                RaisePropertyChanged("IsBaseReport");
            }
        }
        
        /// <remarks/>
        public int Order {
            get {
                return this.order;
            }
            set {
                this.order = value;
                RaisePropertyChanged("Order");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
    }

    public static class ReportDescriptionExtensions
    {
        public static bool CanUseReport(this ReportDescription report)
        {
            switch (report.ReportId)
            {
                case "REPORT.DRIVERLOGBOOK":
                    return Common.UserRights.GetInstance().CanUseDriverLogbookReport();
                case "REPORT.DISTANCEFOREXPORT":
                    // To not allow client use this report
                    return false;
            }
            return true;
        }
    }
}
