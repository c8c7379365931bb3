/*
 * Serializable data component tagged with the OPERATIONSPANELCOMPONENTKEYPAD type, holding a panel
 * component ID, a description and a list of Operations; the list is marked as a SmartLink data
 * table with View as the attribute's type.
 */
using System;
using System.Collections.Generic;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using System.Xml.Serialization;
 
namespace Pelreria.SmartLinkSDK
{
    [Serializable, XmlRoot(Namespace = ""), SmartLinkComponentType(Pelreria.Enumeration.ComponentTypes.OPERATIONSPANELCOMPONENTKEYPAD)]
    public class OperationsPanelComponentKeypad : DataComponent
    {
        /// <summary>
        /// Nullable, so a missing ID stays null instead of reading as 0.
        /// </summary>
        [SmartLinkDataField()]
        public int? PanelComponentID { get; set; }
            
   
        [SmartLinkDataField()]
        public string Description { get; set; }


        [SmartLinkDataTable(typeof(View))]
        public List<Operations> Operations { get; set; }

        /// <summary>
        /// XmlSerializer needs this constructor; Operations is still null afterwards, so callers
        /// must create the list before adding to it.
        /// </summary>
        public OperationsPanelComponentKeypad()
        {
        }

        public OperationsPanelComponentKeypad(SmartLinkDataTable table)
        {
            foreach (SmartLinkDataRow row in table)
            {
            }

        }
    }
}
