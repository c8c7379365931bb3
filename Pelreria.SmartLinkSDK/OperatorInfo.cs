/*
 * Describes one operator account as a DataComponent whose public properties carry
 * SmartLinkDataField tags, with converter attributes on the boolean and enum values and
 * StringLengthValidation on a few strings. Both constructors run initialize, so a new instance
 * starts with zero, false, empty or fixed-date values instead of nulls for most fields. The
 * constructor that takes an OperatorSession also hands it to the base. Dates are held as strings,
 * not DateTime. The class is marked Serializable, and its XML root has an empty namespace.
 */
using System;
using System.Net.Mail;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Setting Namespace to an empty string makes XmlSerializer write the root element with no XML
    /// namespace; SmartLinkComponentType pairs the class with the OPERATORINFO component type.
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(Enumeration.ComponentTypes.OPERATORINFO)]
    [System.Xml.Serialization.XmlRoot(Namespace = "")]
    public class OperatorInfo : DataComponent
    {
        #region DataComponent initialization
        
        /// <summary>
        /// Passes the session to the DataComponent base, then applies the same defaults as the
        /// parameterless constructor.
        /// </summary>
        public OperatorInfo(OperatorSession session)
            : base(session)
        {
            initialize();
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while reading
        /// XML; this one still applies the defaults.
        /// </summary>
        public OperatorInfo()
        {
            initialize();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gives almost every property a concrete starting value, so a fresh instance reads 0,
        /// false, empty strings or a fixed enum member rather than null; adding a property means
        /// deciding whether it also belongs in this list.
        /// </summary>
        private void initialize()
        {
            OperatorID = 0;
            ActiveDirectoryId = 0;
            AdviceMessagePrimaryLanguage = string.Empty;
            AdviceMessageSecondaryLanguage = string.Empty;
            OperatorPassword = string.Empty;
            OperatorDomainName = string.Empty;
            FKEmailNotificationSchedule = 0;
            FKEmailNotificationScheduleAllowExtended = false;
            FkOperatorConfig = 0;
            FkOperatorFilter = 0;
            OperatorDisabled = false;
            // OperatorLanguage is a non-nullable enum, so it can never be null; it starts at
            // Primary.
            OperatorLanguage = Enumeration.SystemLanguages.Primary;
            OperatorLoginName = string.Empty;
            OperatorName = string.Empty;
            AlternateLanguage = 0;
            BypassFilter = false;
            DisplayHiddenCamera = false;
            AutoDisplayLiveVideo = false;
            // Date values are plain strings: LastLoginDateTime, ExpirationDate and
            // AdviceExpiration start as the literal "1899-01-01", while DisableOnBadPswDate starts
            // empty, so code that reads dates must handle both the literal and an empty string.
            LastLoginDateTime = "1899-01-01";
            LastLoginPkData = 0;
            AutoAcknowledge = false;
            MultipleLogin = false;
            MultipleLoginWeb = false;
            AllValid = false;
            ChangePswNextLogon = false;
            DisableOnBadPsw = false;
            DisableOnBadPswState = string.Empty;
            DisableOnBadPswCount = 0;
            DisableOnBadPswDate = string.Empty;
            DayBeforeResetPsw = false;
            DayBeforeResetPswCount = 0;
            UseExpirationDate = false;
            ExpirationDate = "1899-01-01";
            Email = string.Empty;
            AllowWebLogin = false;
            WebWelcomeEmail = 0;
            MandatoryCardType = false;
            FkDefaultCardType = 0;
            MandatoryCardFilter = false;
            FkDefaultCardFilter = 0;
            EmailNotificationDestination = string.Empty;
            UseWebConnectionTimeout = false;
            WebConnectionTimeout = 0;
            // AdviceSelection is nullable, but it starts at None rather than null.
            AdviceSelection = Enumeration.AdviceSelections.None;
            AdviceExpiration = "1899-01-01";
            LastLoginWorkstation = string.Empty;
            LDAPDomain = string.Empty;
            LDAPUniqueId = string.Empty;
            LDAPReference = string.Empty;
            ReportUnderFilter = false;
            PictureVersion = 0;
        }
        #endregion

        [SmartLinkDataField]
        public int? OperatorID { get; set; }

        [SmartLinkDataField]
        public int? ActiveDirectoryId { get; set; }

        [SmartLinkDataField]
        public string AdviceMessagePrimaryLanguage { get; set; }

        [SmartLinkDataField]
        public string AdviceMessageSecondaryLanguage { get; set; }

        /// <summary>
        /// The tag lists only Add and Update, while most properties use the parameterless tag; the
        /// password is not tagged for Get.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Add | SmartLinkDataOperation.Update)]
        public string OperatorPassword { get; set; }

        [SmartLinkDataField]
        public string OperatorDomainName { get; set; }

        [SmartLinkDataField]
        public int? FKEmailNotificationSchedule { get; set; }

        /// <summary>
        /// Every bool? in this class carries SmartLinkBooleanOneZeroConverter through
        /// TypeConverter, and TypeDescriptor-based conversion picks that converter instead of the
        /// default bool converter.
        /// </summary>
        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? FKEmailNotificationScheduleAllowExtended { get; set; }

        [SmartLinkDataField]
        public int? FkOperatorConfig { get; set; }

        [SmartLinkDataField]
        public int? FkOperatorFilter { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? OperatorDisabled { get; set; }

        /// <summary>
        /// The enum is paired with SmartLinkEnumIntConverter for SystemLanguages; AdviceSelection
        /// below uses the same converter with its own enum.
        /// </summary>
        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkEnumIntConverter<Enumeration.SystemLanguages>))]
        public Enumeration.SystemLanguages OperatorLanguage { get; set; }

        [SmartLinkDataField]
        public int? AlternateLanguage { get; set; }

        /// <summary>
        /// OperatorLoginName and OperatorName both carry StringLengthValidation(50); Email carries
        /// 64.
        /// </summary>
        [SmartLinkDataField]
        [StringLengthValidation(50)]
        public string OperatorLoginName { get; set; }

        [SmartLinkDataField]
        [StringLengthValidation(50)]
        public string OperatorName { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? BypassFilter { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? DisplayHiddenCamera { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? AutoDisplayLiveVideo { get; set; }

        /// <summary>
        /// LastLoginDateTime, LastLoginPkData, AllValid, LastLoginWorkstation and PictureVersion
        /// are tagged for Get alone, yet initialize still assigns each of them a default.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LastLoginDateTime { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? LastLoginPkData { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? AutoAcknowledge { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? MultipleLogin { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? MultipleLoginWeb { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? AllValid { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? ChangePswNextLogon { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? DisableOnBadPsw { get; set; }

        /// <summary>
        /// The three DisableOnBadPsw values are typed string, int? and string, and they start as
        /// empty, 0 and empty.
        /// </summary>
        [SmartLinkDataField]
        public string DisableOnBadPswState { get; set; }

        [SmartLinkDataField]
        public int? DisableOnBadPswCount { get; set; }

        [SmartLinkDataField]
        public string DisableOnBadPswDate { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? DayBeforeResetPsw { get; set; }

        [SmartLinkDataField]
        public int? DayBeforeResetPswCount { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? UseExpirationDate { get; set; }

        [SmartLinkDataField]
        public string ExpirationDate { get; set; }

        [SmartLinkDataField]
        [StringLengthValidation(64)]
        public string Email { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? AllowWebLogin { get; set; }

        [SmartLinkDataField]
        public int? WebWelcomeEmail { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? MandatoryCardType { get; set; }

        [SmartLinkDataField]
        public int? FkDefaultCardType { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? MandatoryCardFilter { get; set; }

        [SmartLinkDataField]
        public int? FkDefaultCardFilter { get; set; }

        [SmartLinkDataField]
        public string EmailNotificationDestination { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? UseWebConnectionTimeout { get; set; }

        [SmartLinkDataField]
        public int? WebConnectionTimeout { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkEnumIntConverter<Enumeration.AdviceSelections>))]
        public Enumeration.AdviceSelections? AdviceSelection { get; set; }

        [SmartLinkDataField]
        public string AdviceExpiration { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LastLoginWorkstation { get; set; }

        [SmartLinkDataField]
        public string LDAPDomain { get; set; }

        [SmartLinkDataField]
        public string LDAPUniqueId { get; set; }

        [SmartLinkDataField]
        public string LDAPReference { get; set; }

        /// <summary>
        /// LDAPTemplate and LDAPFieldMapping are left out of initialize, so unlike LDAPDomain,
        /// LDAPUniqueId and LDAPReference they start as null.
        /// </summary>
        [SmartLinkDataField]
        public string LDAPTemplate { get; set; }

        [SmartLinkDataField]
        public string LDAPFieldMapping { get; set; }

        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? ReportUnderFilter { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? PictureVersion { get; set; }

        /// <summary>
        /// The attributes here come in reverse order from the other properties, which has no effect
        /// in C#; Protected is also left out of initialize and starts as null.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField]
        public bool? Protected { get; set; }
    }
}
