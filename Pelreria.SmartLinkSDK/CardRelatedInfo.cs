using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This component is used to get the information on a credentials card. It is read-only.
    /// </summary>
    /// <remarks>
    /// This component allows the programmer to get all associated card credential 
    /// numbers (card numbers) of a card. For each card credential number it is possible
    /// to search the card events in the folder LogfilesXmt.
    /// 
    /// A card must not necessary be assigned to a person.
    /// 
    /// Please note that not every card number of a person has to be printed on a card. 
    /// For instance in access control environments “fake” card numbers are sometimes 
    /// created just to control one door. In these cases there is no written number 
    /// or the number will be made unreadable. It is also possible to create “virtual card 
    /// numbers” which are used when a person enters with a cell phone, a remote vehicle 
    /// controller or another Wiegand device. This means that a person can have up to 5 card 
    /// numbers but will receive a card with less numbers.
    /// </remarks>
    [SmartLinkComponentType(ComponentTypes.CARDRELATEDINFO)]
    [XmlRoot(Namespace = "")]
    [Serializable]
    public class CardRelatedInfo : CardNumberInfo
    {
        #region GetDataTable attributed properties
        /// <summary>
        /// A CardRelatedInfo component can be filled with multiple transactions
        /// </summary>
        [SmartLinkDataTable("CardTransactions", typeof(CardTransaction))]
        public List<CardTransaction> CardTransactions { get; set; }
        #endregion GetDatatable attributed propertiess

        #region Get Attributed properties
        /// <summary>
        /// All fields in this region carry the Get operation, so they are filled from the server
        /// and not written back.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? Badging { get; set; }
        
        /// <summary>
        /// The print state is converted between the enum and its string name, not an integer,
        /// unlike the card states inherited from CardNumberInfo.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumToStringConverter<PrintCardStates>))]
        public PrintCardStates? PrintCardState { get; set; }
        
        /// <summary>
        /// Kept as a string so that a state value with no known mapping still loads instead of
        /// failing conversion.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string BadgeCredentialState { get; set; } // Leaving as string to avoid unknown value issues
        
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? BadgeCanBeRequested { get; set; }
        
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? BadgeNeedToBeActivate { get; set; }
        
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string PictureType { get; set; }
        
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string PictureVersion { get; set; }
        
        /// <summary>
        /// Picture length is held as the raw string received, so it must be parsed before being
        /// used as a number.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string PictureLength { get; set; }
        #endregion

        #region "CredentialType properties"
        /// <summary>
        /// These redeclare the inherited credential type properties with the same names, hiding the
        /// base ones; attribute lookups and serialization see this class's copies.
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
        #region "Image properties"
        /// <summary>
        /// The thumbnail is filled from the IMAGEBUFFER field and held as the string that field
        /// delivers, with no decoding here.
        /// </summary>
        [SmartLinkDataField("IMAGEBUFFER", SmartLinkDataOperation.Get)]
        public string CardThumbnail { get; set; }
        #endregion "Image properties"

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
        /// Declared again here because the base class's private members are not visible in this
        /// class; they stay private so XML processing ignores them.
        /// </summary>
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }
        #endregion
    }
}
