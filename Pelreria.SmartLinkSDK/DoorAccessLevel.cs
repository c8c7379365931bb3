using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Represents the relation between a sub access level and a SmartLink Access Level in SmartLink.
    /// </summary>
    /// <remarks>
    /// Sub Access Level and Floor Groups are represented by the Same Object in SmartLink
    /// </remarks>
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.DOORACCESSLEVEL)]
    [XmlRoot(Namespace = "")]
    public class DoorAccessLevel : DataComponent
    {
        #region Attributes

        /// <summary>
        /// When true, the associated device is an elevator capable of supporting floor security.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? ElevatorCab { get; set; }

        /// <summary>
        /// When true, the associated device supports extended schedules.
        /// </summary>
        [SmartLinkDataField("ExtendedSchedule")]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? ExtendedScheduleAllowed { get; set; }

        /// <summary>
        /// Number of Access Levels referencing this component, needed for removing this component
        /// </summary>
        [SmartLinkDataField]
        public int? AccessLevelCount { get; set; }

        /// <summary>
        /// Holds the rows of the nested table, one DoorAccessLevelItem per row.
        /// </summary>
        [SmartLinkDataTable(typeof(DoorAccessLevelItem))]
        public List<DoorAccessLevelItem> DoorAccessLevelItems { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the row with the Get operation, so fields limited to other operations are left
        /// out.
        /// </summary>
        public SmartLinkDataRow ToSmartLinkDataRow()
        {
            return ObjectBuilder.BuildSmartLinkObject(this, SmartLinkDataOperation.Get);
        }
        #endregion

        #region Protected/Private Properties

        /// <summary>
        /// Not marked as data fields, so these protected members are not written to the row.
        /// </summary>
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }

        #endregion

    }


}
