/*
 * Describes a card access group as a three-level tree of data components. The group has a
 * description and a child table of access level items. Each item holds an access level ID, a
 * gateway site ID and its own child table of additional access levels with end-date fields.
 * SmartLinkDataField marks plain fields, and SmartLinkDataTable marks child tables and names the
 * type of their rows.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    using Pelreria.Enumeration;
    using Pelreria.SmartLinkSDK.Attributes;

    [Serializable]
    [XmlRoot(Namespace = "")]
    [SmartLinkComponentType(ComponentTypes.CARDACCESSGROUP)]
    public class CardAccessGroup : DataComponent
    {
        [SmartLinkDataField]
        public string Description { get; set; }

        [SmartLinkDataTable(typeof(CardAccessGroupAcccessLevelItem))]
        public List<CardAccessGroupAcccessLevelItem> AccessLevelItems { get; set; }

        protected OperatorSession Session { get; set; }

        protected DataComponentState State { get; set; }
    }

    public class CardAccessGroupAcccessLevelItem : DataComponent
    {
        [SmartLinkDataField]
        public int AccessLevelID { get; set; }

        [SmartLinkDataField]
        public int GatewaySiteID { get; set; }

        /// <summary>
        /// This is the second level of nesting: each access level item carries its own child table,
        /// whose rows are described by the type given in the attribute.
        /// </summary>
        [SmartLinkDataTable(typeof(AdditionalAcccessLevelItem))]
        public List<AdditionalAcccessLevelItem> AdditionalAccessLevelItems { get; set; }

        protected int? ID { get; set; }

        protected OperatorSession Session { get; set; }

        protected DataComponentState State { get; set; }
    }

    public class AdditionalAcccessLevelItem : DataComponent
    {
        [SmartLinkDataField]
        public string AccessLevelID { get; set; }

        /// <summary>
        /// UseEndDate and EndDate stay strings here, so any date or flag parsing is left to the
        /// code that reads them.
        /// </summary>
        [SmartLinkDataField]
        public string UseEndDate { get; set; }

        [SmartLinkDataField]
        public string EndDate { get; set; }

        protected int? ID { get; set; }

        protected OperatorSession Session { get; set; }

        protected DataComponentState State { get; set; }
    }
}
