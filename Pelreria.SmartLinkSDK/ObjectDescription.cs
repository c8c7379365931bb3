using System;
using System.Xml.Serialization;

using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This class hold primary name property and second name property for the Object Description DataObject.
    /// </summary>
    [XmlRoot(Namespace = "")]
    public class ObjectDescription : DataComponent
    {
        #region Properties
        /// <summary>
        /// Carries no SmartLinkDataField attribute, so it is not filled from server rows by
        /// attribute.
        /// </summary>
        public string PrimaryName { get; set; }

        public string SecondaryName { get; set; }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Private members are left out of XML output.
        /// </summary>
        private Nullable<int> ID { get; set; }

        private DataComponent.DataComponentState State { get; set; }

        #endregion
    }
}
