/*
 * Describes one data source of a tracked object, serialized to XML as short attributes.
 */
using System;
using System.Xml.Serialization;

namespace Telleza.Common.Track
{
	public class TDataSource
	{
        [XmlAttribute(AttributeName = "ID")]
		public Int32 Id;
        [XmlAttribute(AttributeName = "U")]
		public string Units;
        [XmlAttribute(AttributeName = "F")]
        public string Format;
        [XmlAttribute(AttributeName = "T")]
        public Int16 Type;
        [XmlAttribute(AttributeName = "MI")]
        public double Min;
        [XmlAttribute(AttributeName = "MA")]
        public double Max;
        [XmlAttribute(AttributeName = "N")]
        public string Name;
        [XmlAttribute(AttributeName = "S")]
        public Int32 SourceNameId;
        /// <summary>
        /// -1 here stands for no client data source, and TrackMessagePacket maps it to and from
        /// DBNull.
        /// </summary>
        [XmlAttribute(AttributeName = "CS")]
        public Int32 ClientDataSourceId;
	}
}
