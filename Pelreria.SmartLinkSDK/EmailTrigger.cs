/*
 * Defines SimpleTrigger, the component tagged EMAILTRIGGER. Its fields link a trigger to a source
 * component, a schedule and macro commands. EventNumberValue is the row type of its EventNumbers
 * table. EventType is the only property with its own logic: SmartLinkValueConverter converts each
 * value written to it, and an empty value reads back as ALL.
 */
using System;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pelreria.SmartLinkSDK
{
	[Serializable]
	[SmartLinkComponentType(ComponentTypes.EMAILTRIGGER)]
    [XmlRoot(Namespace = "")]
    public class SimpleTrigger : DataComponent
	{
		#region Properties
		[SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisableTrigger { get; set; }

        [SmartLinkDataTable(typeof(EventNumberValue))]
        public List<EventNumberValue> EventNumbers { get; set; }

        private string eventType;

        /// <summary>
        /// Reads never return null or empty. If the converter stored null or an empty string, the
        /// getter returns "ALL"; any other stored text is returned unchanged.
        /// </summary>
        [SmartLinkDataField]
        public string EventType { get
            {
                if (string.IsNullOrEmpty(eventType))
                    return "ALL";
                else
                    return eventType;
            }
            set
            {
              eventType =  SmartLinkValueConverter.ConvertEventType(value);
            }
        }

        [SmartLinkDataField]
        public int? FKComponentSource { get; set; }

        // lien vers le macromaker
        [SmartLinkDataField]
        public int? FKMacroMakerCommand { get; set; }

        // lien vers le component SL
        [SmartLinkDataField]
        public int? FKMacroSmartlink { get; set; }

        [SmartLinkDataField]
        public int? FKTriggerSchedule { get; set; }

        /// <summary>
        /// The only field of this class limited to the Get operation; the other fields use the
        /// attribute with no argument.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? FKTriggerScheduleAllowExtended { get; set; }

        [SmartLinkDataField]
		public string PrimaryName { get; set; }

        [SmartLinkDataField]
        public string SecondaryName { get; set; }
        #endregion
    }

    /// <summary>
    /// Row type for SimpleTrigger.EventNumbers, exposing one event number field.
    /// </summary>
    public class EventNumberValue : DataComponent
    {
        [SmartLinkDataField]
        public int EventNumber { get; set; }

        protected OperatorSession Session { get; set; }
        protected int? ID { get; set; }

        protected DataComponentState State { get; set;}
    }
}
