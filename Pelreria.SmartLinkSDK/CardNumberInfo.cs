using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This component is used to get the basic information on credential numbers of
    /// a card. It is read-only and does not contain any actions. If you need more
    /// information about the card numbers (e.g. the picture, the transactions, etc.),
    /// use the Card Related Info component.
    /// </summary>
    /// <remarks>
    /// The Card Number Info component cannot be used to get the information on a 
    /// specific card number. Use the Cards component to get a list of all card 
    /// numbers of a card.
    /// </remarks>
    [SmartLinkComponentType(ComponentTypes.CARDNUMBERINFO)]
    [XmlRoot(Namespace = "")]
    [Serializable]
    public class CardNumberInfo : DataComponent
    {
        /// <summary>
        /// Every field in this component carries the Get operation, so values are only filled from
        /// the server and none are sent back, which keeps the component read-only.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CardID { get; set; }
        #region "CardNumber properties"
        /// <summary>
        /// CardNumber sits beside the five numbered slots; the numbered properties below all index
        /// the same five credential numbers, so slot N of each group describes CardNumberN.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CardNumber { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CardNumber1 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CardNumber2 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CardNumber3 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CardNumber4 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CardNumber5 { get; set; }
        #endregion "CardNumber properties"
        #region "DisplayCardNumber properties"
        /// <summary>
        /// These flags are stored as "1" or "0" by the one-zero converter; null means the field was
        /// not returned, which is different from false.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisplayCardNumber1 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisplayCardNumber2 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisplayCardNumber3 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisplayCardNumber4 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisplayCardNumber5 { get; set; }
        #endregion "DisplayCardNumber properties"
        #region "UsingEndDate properties"
        /// <summary>
        /// UsingEndDateN tells whether EndDateN applies to that credential number; read the end
        /// date only together with this flag.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UsingEndDate1 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UsingEndDate2 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UsingEndDate3 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UsingEndDate4 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UsingEndDate5 { get; set; }
        #endregion "UsingEndDate properties"
        #region "EndDate properties"
        /// <summary>
        /// End dates are kept as raw strings, so no date parsing happens here and any format the
        /// server sends is passed through unchanged.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string EndDate1 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string EndDate2 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string EndDate3 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string EndDate4 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string EndDate5 { get; set; }
        #endregion "EndDate properties"
        #region "Trace properties"
        /// <summary>
        /// Trace flags use the same one-zero conversion as the other boolean groups, with null kept
        /// for an absent value.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? Trace1 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? Trace2 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? Trace3 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? Trace4 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? Trace5 { get; set; }
        #endregion "Trace properties"
        #region "CardState properties"
        /// <summary>
        /// Card states travel as integers and are mapped to CardNumberStates by the enum-int
        /// converter; adding or renumbering enum members changes how stored numbers are read.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CardNumberStates>))]
        public CardNumberStates? CardState1 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CardNumberStates>))]
        public CardNumberStates? CardState2 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CardNumberStates>))]
        public CardNumberStates? CardState3 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CardNumberStates>))]
        public CardNumberStates? CardState4 { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CardNumberStates>))]
        public CardNumberStates? CardState5 { get; set; }
        #endregion "CardState properties"
        #region "CredentialType properties"
        /// <summary>
        /// Unlike the groups above, the credential types carry no Get operation argument on their
        /// attribute, so they are not marked read-only the way the other fields are.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CredentialTypes>))]
        public CredentialTypes? CredentialType1 { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CredentialTypes>))]
        public CredentialTypes? CredentialType2 { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CredentialTypes>))]
        public CredentialTypes? CredentialType3 { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CredentialTypes>))]
        public CredentialTypes? CredentialType4 { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CredentialTypes>))]
        public CredentialTypes? CredentialType5 { get; set; }
        #endregion "CredentialType properties"

        #region Hidden variables as properties
        /// <summary>
        /// This method is used to bypass a problem with the parent class reference when
        /// we want to serialize/deserialize derived DataComponent classes.
        /// It allows to hide (not serialize or deserialize) protected and private variables.
        /// These variables are for internal use only and are being set after calling 
        /// methods such as GetComponent, etc.
        /// The variables are the ones we would want to serialize but are either protected
        /// or private.
        /// They do not have to be real properties but they do have to be declared like 
        /// one. We therefore have to hide them from normal Xml processing.
        /// </summary>
        /// <remarks>
        /// If you want to serialize such variables, you'll need to add the proper
        /// XmlElement attribute on the property you are adding manually. We've not found
        /// a way to do it automatically.
        /// </remarks>
        private int? ID { get; set; }
        /// <summary>
        /// These private members are declared as properties only so normal XML processing skips
        /// them; making them public would put them into the serialized output.
        /// </summary>
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }
        #endregion

    }
}
