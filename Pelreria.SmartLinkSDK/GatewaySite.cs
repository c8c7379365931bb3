/*
 * Declares a DataComponent tagged GSISITE that adds no fields of its own. Its constructors only
 * pass on to the base, with or without an OperatorSession.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
	/// <summary>
	/// Description résumée de GSI
	/// </summary>
	[SmartLinkComponentType(ComponentTypes.GSISITE)]
    [XmlRoot(Namespace = "")]
    public class GatewaySite : DataComponent
	{
        public GatewaySite(OperatorSession session) : base(session) { }
        public GatewaySite() : base() { }
    }
}
