using System;

using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This class contains operations info for the specific type of panel object in the Operations Panel
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.OPERATIONSPANELCOMPONENTKEYPAD)]
    [XmlRoot(Namespace = "")]
    public class OperationsPanelSubComponent : DataComponent
    {
        #region Constructor

        public OperationsPanelSubComponent() : base() { }

        public OperationsPanelSubComponent(SmartLinkDataTable table)
        {            
            // A null or empty table leaves every property null.
            if(table != null && table.Count > 0)
            {
                SmartLinkDataRow row = table[0];
                // Only the first row is read. A missing PKDATA or DESCRIPTION column fails here,
                // and text that is not a whole number makes int.Parse throw.
                String pkdata = (row["PKDATA"] as SmartLinkDataValue).Value.ToString();
                this.PkData = int.Parse(pkdata);
                this.Description = (row["DESCRIPTION"] as SmartLinkDataValue).Value.ToString();
                // The OPERATIONS cell holds a nested table; when it is empty or absent, Operations
                // stays null instead of holding an empty list.
                SmartLinkDataTable dt = (SmartLinkDataTable)row["OPERATIONS"];
                if (dt != null && dt.Count > 0)
                    this.Operations = new OperationInfos(dt);
            }
        } 
        #endregion

        #region Properties
        /// <summary>
        /// Indicates the primary key.
        /// </summary>
        [SmartLinkDataField]
        public Nullable<int> PkData { get; set; }

        /// <summary>
        /// Description of the item.
        /// </summary>
        [SmartLinkDataField]
        public string Description { get; set; }

        /// <summary>
        /// Contains a list of all operations associated with this specific type panel object template.
        /// </summary>
        [SmartLinkDataTable(typeof(OperationInfo))]
        public OperationInfos Operations { get; set; }
        #endregion

        #region Internal Properties

        protected DataComponent.DataComponentState State { get; set; }

        private Nullable<int> ID { get; set; }

        #endregion
    }
}
