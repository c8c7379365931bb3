/*
 * Serializable data component tagged with the OPERATIONS component type, whose root element is
 * written without an XML namespace; it carries three string properties marked as SmartLink data
 * fields.
 */
using System;
using System.Xml.Serialization;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    [Serializable, XmlRoot(Namespace = ""), SmartLinkComponentType(Pelreria.Enumeration.ComponentTypes.OPERATIONS)]
    public class Operations : DataComponent
    {
        [SmartLinkDataField()]
        public string OperationName { get; set; }
    
        [SmartLinkDataField()]
        public string OperationCode { get; set; }
        
        [SmartLinkDataField()]
        public string OperationExpectation { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when it
        /// deserializes.
        /// </summary>
        public Operations() : base()
        {
        }
    }
}
