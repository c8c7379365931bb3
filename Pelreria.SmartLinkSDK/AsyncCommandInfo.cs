/*
 * Defines a plain pair of action field and action value, and a list type that holds such pairs.
 * The list can be created empty or from a SmartLinkDataTable through the ListComponent base.
 */
using System;
using Pelreria.SmartLinkSDK.Attributes;
using System.Xml.Serialization;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    [Serializable, XmlRoot(Namespace = ""), SmartLinkComponentType(ComponentTypes.COMMANDINFO)]
    // ReSharper disable InconsistentNaming
    public class AsyncCommandInfo
    {
        [SmartLinkDataField]
        public String ActionField { get; set; }

        [SmartLinkDataField]
        public String ActionValue { get; set; }
    }

    public class AsyncCommandInfos : ListComponent<AsyncCommandInfo>
    {
        public AsyncCommandInfos() : base() { }

        public AsyncCommandInfos(SmartLinkDataTable table) : base(table) { }
    }
    // ReSharper restore InconsistentNaming
}
