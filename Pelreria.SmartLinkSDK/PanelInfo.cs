/*
 * Declares the panel data shapes: Panel and PanelComponent are tagged DataComponents,
 * PanelComponentCreation rows sit in a list on a Panel, and PanelDetails roots a tree of
 * partitions, each of which holds zones. Type and summary rows come with ListComponent wrappers
 * whose table constructors forward a SmartLinkDataTable to the base. PanelUser is a plain pairing
 * of an id and a description. Only the first three classes set an empty-namespace XML root.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Define, ParentId, TimeZone, PanelModelList, PanelType, PanelTypeDescription and
    /// PanelConnection are tagged for Get alone; the rest use the parameterless tag. No constructor
    /// is declared, so a new Panel has every property null, except PanelConnection, which holds the
    /// enum's zero value.
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(Enumeration.ComponentTypes.PANEL)]
    [System.Xml.Serialization.XmlRoot(Namespace = "")]
    public class Panel : DataComponent
    {
        #region Public Methods

        [SmartLinkDataField]
        public int? IntegrationID { get; set; }
        [SmartLinkDataField]
        public int? GatewayID { get; set; }
        [SmartLinkDataField]
        public string PrimaryName { get; set; }
        [SmartLinkDataField]
        public string SecondaryName { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? Define { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ParentId { get; set; }
        [SmartLinkDataField]
        public int? Graphic { get; set; }
        [SmartLinkDataField]
        public int? VideoView { get; set; }
        [SmartLinkDataField]
        public string PanelModel { get; set; }
        [SmartLinkDataField]
        public string PanelBaudRate { get; set; }
        [SmartLinkDataField]
        public string PanelPortNumber { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? TimeZone { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string PanelModelList { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string PanelType { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string PanelTypeDescription { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkEnumIntConverter<Enumeration.PanelConnections>))]
        public Enumeration.PanelConnections PanelConnection { get; set; }

        /// <summary>
        /// SmartLinkDataTable names PanelComponentCreation as the row type of this nested list; the
        /// list starts as null.
        /// </summary>
        [SmartLinkDataTable(typeof(PanelComponentCreation))]
        public List<PanelComponentCreation> PanelComponentCreations { get; set; }
        #endregion

    }

    /// <summary>
    /// This class has no SmartLinkComponentType tag, unlike Panel and PanelComponent; it appears
    /// here only as the row type of Panel.PanelComponentCreations.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot(Namespace = "")]
    public class PanelComponentCreation : DataComponent
    {
        [SmartLinkDataField]
        public int? PanelComponentCreationId { get; set; }
        [SmartLinkDataField]
        public int? PanelComponentCreationInstance { get; set; }

        /// <summary>
        /// ID, State and Session are protected, and XmlSerializer writes only public members, so
        /// these three stay out of the row's XML; PanelDetails, PartitionDetails and ZoneDetails
        /// declare the same three.
        /// </summary>
        protected int? ID { get; set; }
        protected DataComponentState State { get; set; }
        protected OperatorSession Session { get; set; }
    }

    [Serializable]
    [SmartLinkComponentType(Enumeration.ComponentTypes.PANELCOMPONENT)]
    [System.Xml.Serialization.XmlRoot(Namespace = "")]
    public class PanelComponent : DataComponent
    {
        #region Public Methods

        /// <summary>
        /// PanelID is the only property in this class tagged for Add alone; Define and ParentId are
        /// tagged for Get alone.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public int? PanelID { get; set; }
        [SmartLinkDataField]
        public string PrimaryName { get; set; }
        [SmartLinkDataField]
        public string SecondaryName { get; set; }
        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkEnumIntConverter<Enumeration.PanelComponentOfTypes>))]
        public Enumeration.PanelComponentOfTypes? PanelComponentType { get; set; }
        [SmartLinkDataField]
        public int? SequentialNumber { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? Define { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ParentId { get; set; }
         [SmartLinkDataField]
        public int? Graphic { get; set; }
        [SmartLinkDataField]
        public int? VideoView { get; set; }
        #endregion
    }

    /// <summary>
    /// Plain row class with no DataComponent base and no SmartLinkDataField tags; only converter
    /// attributes mark its enum and bool? properties, and it serves as the item type of
    /// PanelComponentTypes.
    /// </summary>
    public class PanelComponentType
    {
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkEnumIntConverter<Enumeration.PanelComponentOfTypes>))]
        public Enumeration.PanelComponentOfTypes? PanelComponentOfType { get; set; }
        public string Description { get; set; }
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? HasOperation { get; set; }
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? HasState { get; set; }
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? HasGraphicVideo { get; set; }
    }

    public class PanelComponentTypes : ListComponent<PanelComponentType>
    {
        public PanelComponentTypes()
            : base()
        {
        }
        /// <summary>
        /// Forwards the table to the one-argument base constructor, whereas PanelComponentSummaries
        /// and PanelDetailsList also pass true to the base.
        /// </summary>
        public PanelComponentTypes(SmartLinkDataTable table)
            : base(table)
        {
        }
    }

    /// <summary>
    /// Unlike PanelComponentType, this row's properties carry SmartLinkDataField tags, and it adds
    /// HasPredefined and Maximum.
    /// </summary>
    public class PanelComponentSummary : DataComponent
    {
        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkEnumIntConverter<Enumeration.PanelComponentOfTypes>))]
        public Enumeration.PanelComponentOfTypes? PanelComponentOfType { get; set; }
        [SmartLinkDataField]
        public string Description { get; set; }
        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? HasPredefined { get; set; }
        [SmartLinkDataField]
        public int? Maximum { get; set; }
    }

    public class PanelComponentSummaries : ListComponent<PanelComponentSummary>
    {
        public PanelComponentSummaries()
            : base()
        {
        }
        public PanelComponentSummaries(SmartLinkDataTable table)
            : base(table, true)
        {
        }
    }

    public class PanelDetailsList : ListComponent<PanelDetails>
    {
        public PanelDetailsList()
            : base()
        {
        }
        public PanelDetailsList(SmartLinkDataTable table)
            : base(table, true)
        {
        }
    }

    /// <summary>
    /// PkData is a string here but an int in PanelUser; Flag and Type are non-nullable, so they
    /// default to 0 and to the enum's zero value.
    /// </summary>
    public class PanelDetails : DataComponent
    {
        [SmartLinkDataField]
        public string PkData { get; set; }
        [SmartLinkDataField]
        public string Description { get; set; }
        [SmartLinkDataField]
        public int Flag { get; set; }
        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkEnumIntConverter<Enumeration.PanelTypes>))]
        public Enumeration.PanelTypes Type { get; set; }

        [SmartLinkDataTable(typeof(PartitionDetails))]
        public List<PartitionDetails> Partitions { get; set; }
        /// <summary>
        /// The tag names OperationInfo as the row type, while the property itself is typed as the
        /// OperationInfos collection rather than a plain List like Partitions.
        /// </summary>
        [SmartLinkDataTable(typeof(OperationInfo))]
        public OperationInfos PartitionOperations { get; set; }
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }

    }

    public class PartitionDetails : DataComponent
    {
        /// <summary>
        /// The tag passes "PARTITIONID" as an explicit field name, unlike the parameterless tags
        /// elsewhere; ZoneDetails does the same with "ZONEID".
        /// </summary>
        [SmartLinkDataField("PARTITIONID")]
        public string PkData { get; set; }
        [SmartLinkDataField]
        public string Description { get; set; }

        [SmartLinkDataTable(typeof(ZoneDetails))]
        public List<ZoneDetails> Zones { get; set; }
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }
    }

    public class ZoneDetails : DataComponent
    {
        [SmartLinkDataField("ZONEID")]
        public string PkData { get; set; }
        [SmartLinkDataField]
        public string Description { get; set; }
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }
    }

    /// <summary>
    /// PanelUser has no base class, tags or converters, only an int PkData and a Description.
    /// </summary>
    public class PanelUser
    {
        public int PkData { get; set; }
        public string Description { get; set; }
    }
}
