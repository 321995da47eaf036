/*
 * Request settings serialized as XML elements, with a member-wise Clone. Both properties are value
 * types, so the copy shares no state with the original.
 */
using System;
using System.Xml.Serialization;

namespace Telleza.Common.ObjectSettings
{
    public sealed class Requests : ICloneable<Requests>, ICloneable
    {
        [XmlElement] public DateTime SystemLogMaxDate { get; set; }
        
        [XmlElement] public bool IoStatusEnabled { get; set; }

        public Requests Clone() => new Requests()
        {
            SystemLogMaxDate = SystemLogMaxDate,
            IoStatusEnabled = IoStatusEnabled
        };

        object ICloneable.Clone() => Clone();
    }
}
