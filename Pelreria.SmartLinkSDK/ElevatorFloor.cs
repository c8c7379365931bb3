/*
 * Declares a floor component with no fields of its own, only two constructors.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using log4net;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.FLOOR)]
    [XmlRoot(Namespace = "")]
    public class ElevatorFloor : DataComponent
    {
        public ElevatorFloor(OperatorSession session) : base(session)
        {

        }
        /// <summary>
        /// Declared explicitly because adding the session constructor removes the implicit
        /// parameterless one, which XmlSerializer needs.
        /// </summary>
        public ElevatorFloor()
            : base()
        {

        }
    }
}
