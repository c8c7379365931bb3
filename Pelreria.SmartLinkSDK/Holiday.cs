/*
 * Holiday is a DataComponent tagged with ComponentTypes.HOLIDAY. It holds two names capped at 100
 * characters by StringLengthValidation, a date kept as text, two nullable flags, a nullable
 * HolidayRangeType and a list of HolidayItem rows marked as a SmartLinkDataTable. HolidayItem is
 * one row of that list and gives a gateway site and its own range.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [SmartLinkComponentType(ComponentTypes.HOLIDAY)]
    [XmlRoot(Namespace = "")]
    public class Holiday : DataComponent
    {
        [SmartLinkDataField]
        [StringLengthValidation(100)]
        public string PrimaryName { get; set; }

        [SmartLinkDataField]
        [StringLengthValidation(100)]
        public string SecondaryName { get; set; }

        [SmartLinkDataField]
        public string HolidayDate { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public Nullable<bool> HolidayRecurring { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public Nullable<bool> HolidaySystem { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(SmartLinkEnumIntConverter<HolidayRangeType>))]
        public Nullable<HolidayRangeType> HolidaySystemRange { get; set; }

        /// <summary>
        /// The constructor leaves this list null, so callers must create it before adding items.
        /// </summary>
        [SmartLinkDataTable(typeof(HolidayItem))]
        public List<HolidayItem> HolidayItems { get; set; }

        public Holiday()
        {

        }
    }

    public class HolidayItem : DataComponent, IBuildableComponent
    {
        [SmartLinkDataField]
        public Nullable<int> GatewaySiteID { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(SmartLinkEnumIntConverter<HolidayRangeType>))]
        public Nullable<HolidayRangeType> HolidayRange { get; set; }

        /// <summary>
        /// The new keyword hides the inherited ID, Session and State behind protected members that
        /// keep their own values. Code holding the item as a DataComponent still reaches the base
        /// members.
        /// </summary>
        protected new Nullable<int> ID { get; set; }

        protected new OperatorSession Session { get; set; }

        protected new DataComponentState State { get; set; }
    }
}
