#pragma warning disable 1591

namespace tavl.WebRef {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://localhost/webservices/map2", IsNullable=false)]
    public partial class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string userNameField;
        
        private string passwordField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://localhost/webservices/map2", IsNullable=false)]
    public partial class SessionHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string sessionIDField;
        
        private int expiresAfterSecondsField;
        
        /// <remarks/>
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
        
        /// <remarks/>
        public int ExpiresAfterSeconds {
            get {
                return this.expiresAfterSecondsField;
            }
            set {
                this.expiresAfterSecondsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public partial class ClientContext {
        
        private string clientNameField;
        
        private int[] featuresField;
        
        private int[] extraFeaturesField;
        
        private System.Data.DataSet genericField;
        
        private System.Data.DataTable masterGroupFeaturesField;
        
        private System.Data.DataTable masterGroupExtraFeaturesField;
        
        private User userField;
        
        /// <remarks/>
        public string ClientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
            }
        }
        
        /// <remarks/>
        public int[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
        
        /// <remarks/>
        public int[] ExtraFeatures {
            get {
                return this.extraFeaturesField;
            }
            set {
                this.extraFeaturesField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet Generic {
            get {
                return this.genericField;
            }
            set {
                this.genericField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable MasterGroupFeatures {
            get {
                return this.masterGroupFeaturesField;
            }
            set {
                this.masterGroupFeaturesField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable MasterGroupExtraFeatures {
            get {
                return this.masterGroupExtraFeaturesField;
            }
            set {
                this.masterGroupExtraFeaturesField = value;
            }
        }
        
        /// <remarks/>
        public User User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public partial class User {
        
        private int idField;
        
        private string nameField;
        
        private int roleField;
        
        private int clientField;
        
        private System.Nullable<int> masterGroupIdField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        /// <remarks/>
        public int Client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MasterGroupId {
            get {
                return this.masterGroupIdField;
            }
            set {
                this.masterGroupIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public partial class TrackMessagePacket {
        
        private TObject objectField;
        
        private TDataSource[] dSField;
        
        private TMessage[] mField;
        
        private int sYS_TransField;
        
        /// <remarks/>
        public TObject Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <remarks/>
        public TDataSource[] DS {
            get {
                return this.dSField;
            }
            set {
                this.dSField = value;
            }
        }
        
        /// <remarks/>
        public TMessage[] M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        /// <remarks/>
        public int SYS_Trans {
            get {
                return this.sYS_TransField;
            }
            set {
                this.sYS_TransField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public partial class TObject {
        
        private int idField;
        
        private int clientIdField;
        
        private string numberField;
        
        private string commentField;
        
        private string drivenDistanceField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public string DrivenDistance {
            get {
                return this.drivenDistanceField;
            }
            set {
                this.drivenDistanceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public partial class TDataSource {
        
        private int idField;
        
        private string uField;
        
        private string fField;
        
        private short tField;
        
        private double mIField;
        
        private double mAField;
        
        private string nField;
        
        private int sField;
        
        private int cSField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string U {
            get {
                return this.uField;
            }
            set {
                this.uField = value;
            }
        }
        
        /// <remarks/>
        public string F {
            get {
                return this.fField;
            }
            set {
                this.fField = value;
            }
        }
        
        /// <remarks/>
        public short T {
            get {
                return this.tField;
            }
            set {
                this.tField = value;
            }
        }
        
        /// <remarks/>
        public double MI {
            get {
                return this.mIField;
            }
            set {
                this.mIField = value;
            }
        }
        
        /// <remarks/>
        public double MA {
            get {
                return this.mAField;
            }
            set {
                this.mAField = value;
            }
        }
        
        /// <remarks/>
        public string N {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        /// <remarks/>
        public int S {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
        
        /// <remarks/>
        public int CS {
            get {
                return this.cSField;
            }
            set {
                this.cSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public partial class TMessage {
        
        private long idField;
        
        private string vAField;
        
        private string vSField;
        
        private string aField;
        
        private System.DateTime gTField;
        
        private string xField;
        
        private string yField;
        
        private string vLField;
        
        private string fField;
        
        private TData[] dField;
        
        private string sYS_NewGrField;
        
        /// <remarks/>
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string VA {
            get {
                return this.vAField;
            }
            set {
                this.vAField = value;
            }
        }
        
        /// <remarks/>
        public string VS {
            get {
                return this.vSField;
            }
            set {
                this.vSField = value;
            }
        }
        
        /// <remarks/>
        public string A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime GT {
            get {
                return this.gTField;
            }
            set {
                this.gTField = value;
            }
        }
        
        /// <remarks/>
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        /// <remarks/>
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        /// <remarks/>
        public string VL {
            get {
                return this.vLField;
            }
            set {
                this.vLField = value;
            }
        }
        
        /// <remarks/>
        public string F {
            get {
                return this.fField;
            }
            set {
                this.fField = value;
            }
        }
        
        /// <remarks/>
        public TData[] D {
            get {
                return this.dField;
            }
            set {
                this.dField = value;
            }
        }
        
        /// <remarks/>
        public string SYS_NewGr {
            get {
                return this.sYS_NewGrField;
            }
            set {
                this.sYS_NewGrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public partial class TData {
        
        private string vField;
        
        private int sField;
        
        /// <remarks/>
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        /// <remarks/>
        public int S {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
    }
    
    /// <summary>
    /// The server's answer to CheckIfSmsSendingAllowed. Its values are the ones of
    /// Telleza.Common.SmsSendingStatus, so a cast carries one into the other.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.FlagsAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/webservices/map2")]
    public enum SmsSendingStatus {
        
        /// <remarks/>
        SendingDisabled = 1,
        
        /// <remarks/>
        SendingEnabled = 2,
        
        /// <remarks/>
        OutOfSms = 4,
        
        /// <remarks/>
        SendingExpired = 8,
        
        /// <remarks/>
        SendingExpiredOutOfSms = 22,
    }
}
#pragma warning restore 1591
