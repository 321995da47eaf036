// Stand-in for the tracking server: the SOAP header and data types of its web service, with the
// XML names and namespace the client's proxy (tavl.WebRef) gives them.
namespace TavlServer
{
    using System;
    using System.Data;
    using System.Xml.Serialization;

    [XmlType(Namespace = Service.Namespace)]
    [XmlRoot(Namespace = Service.Namespace, IsNullable = false)]
    public class AuthHeader
    {
        public string UserName;
        public string Password;
    }

    [XmlType(Namespace = Service.Namespace)]
    [XmlRoot(Namespace = Service.Namespace, IsNullable = false)]
    public class SessionHeader
    {
        public string SessionID;
        public int ExpiresAfterSeconds;
    }

    [XmlType(Namespace = Service.Namespace)]
    public class ClientContext
    {
        public string ClientName;
        public int[] Features;
        public int[] ExtraFeatures;
        public DataSet Generic;
        public DataTable MasterGroupFeatures;
        public DataTable MasterGroupExtraFeatures;
        public User User;
    }

    [XmlType(Namespace = Service.Namespace)]
    public class User
    {
        public int Id;
        public string Name;
        public int Role;
        public int Client;
        [XmlElement(IsNullable = true)]
        public int? MasterGroupId;
    }

    [XmlType(Namespace = Service.Namespace)]
    public class TrackMessagePacket
    {
        public TObject Object;
        public TDataSource[] DS;
        public TMessage[] M;
        public int SYS_Trans;
    }

    [XmlType(Namespace = Service.Namespace)]
    public class TObject
    {
        public int Id;
        public int ClientId;
        public string Number;
        public string Comment;
        public string DrivenDistance;
    }

    [XmlType(Namespace = Service.Namespace)]
    public class TDataSource
    {
        public int ID;
        public string U;
        public string F;
        public short T;
        public double MI;
        public double MA;
        public string N;
        public int S;
        public int CS;
    }

    [XmlType(Namespace = Service.Namespace)]
    public class TMessage
    {
        public long ID;
        public string VA;
        public string VS;
        public string A;
        public DateTime GT;
        public string X;
        public string Y;
        public string VL;
        public string F;
        public TData[] D;
        public string SYS_NewGr;
    }

    [XmlType(Namespace = Service.Namespace)]
    public class TData
    {
        public string V;
        public int S;
    }

    [Flags]
    [XmlType(Namespace = Service.Namespace)]
    public enum SmsSendingStatus
    {
        SendingDisabled = 1,
        SendingEnabled = 2,
        OutOfSms = 4,
        SendingExpired = 8,
        SendingExpiredOutOfSms = 22,
    }

    public enum DataChannel
    {
        Any = 0,
        GPRS = 1,
        SMS = 2,
    }

    public enum SmsType
    {
        Any = 0,
        DeliveryReport,
    }
}
