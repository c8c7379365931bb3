/*
 * Declares KTES, a data component that only holds values: every property is a plain auto-property,
 * and nothing in the class validates, converts or links one value to another. What other code
 * should do with each value is recorded in attributes on the property. SmartLinkDataField marks
 * each member and sometimes names an operation. InRange declares numeric bounds, and TypeConverter
 * names the converter that TypeDescriptor returns for the property. XmlRoot and Serializable let
 * the same object go through XmlSerializer, which uses public read/write properties, and through
 * runtime serialization, which uses the generated backing fields. Neither route calls any code in
 * this class.
 */
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// XmlRoot sets only Namespace, so the root element takes its name from the class and is
    /// unqualified. Renaming the class or any property changes the XML element names. Serializable
    /// covers the backing field of every auto-property, so a new property of a non-serializable
    /// type would break runtime serialization of the whole object.
    /// </summary>
    [SmartLinkComponentType(ComponentTypes.KTES)]
    [XmlRoot(Namespace = "")]
    [System.Serializable]
    public class KTES : DataComponent
    {
        /// <summary>
        /// SiteID is the only member tagged with the Add operation. Every other member uses either
        /// the parameterless attribute or the Get operation. Because it is int?, a new object holds
        /// null rather than 0, so an unset site can be told apart from an explicit 0.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public int? SiteID
        {
            get;
            set;
        }

        /// <summary>
        /// This is one of eight members tagged Get: ParentId, FirmwareVersion, Define, SIACode and
        /// the four FK...AllowExtended flags. The rest of the class uses the parameterless form.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ParentId
        {
            get;
            set;
        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string FirmwareVersion
        {
            get;
            set;
        }

        /// <summary>
        /// InRange is metadata only. The setter stores any int, so 300 is kept as it is even though
        /// it lies outside the declared bounds 0 and 255. The same holds for every InRange member
        /// in the class.
        /// </summary>
        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? BackLightDelay
        {
            get;
            set;
        }

        /// <summary>
        /// This member is a string, while the similarly named FKCardPostalLockActive further down
        /// is int?. The two are separate properties and nothing here keeps them consistent.
        /// </summary>
        [SmartLinkDataField]
        public string CardNumberPostalLockActive
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// This is the first of eight CtRelay members. Their suffixes (ACPower, BufferFull,
        /// CtrlOtherDefect, HeaterKitActive, LockPowerDefect, LowBattery, PostalLock, TamperAlarm)
        /// recur as int? FKRelay members and as AlarmPriorityCalls? PgRelay members, so a suffix
        /// added to one group has no counterpart in the others unless it is added there too. Every
        /// enum member in the class names SmartLinkEnumIntConverter for its own enum type, which
        /// TypeDescriptor returns in place of the default nullable-enum converter.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayACPower
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayBufferFull
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayCtrlOtherDefect
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayHeaterKitActive
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayLockPowerDefect
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayLowBattery
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayPostalLock
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? CtRelayTamperAlarm
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string CustomLanguage
        {
            get;
            set;
        }

        /// <summary>
        /// The property shares its name with its enum type, which C# allows. In typeof and in the
        /// property type, DefaultLanguage resolves to the enum, and the same holds for TenantOption
        /// and TimeBase. The enum here differs from KTESLanguages, used by the MessageLanguage
        /// members, so values of one cannot be assigned to the other without a cast.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<DefaultLanguage>))]
        public DefaultLanguage? DefaultLanguage
        {
            get;
            set;
        }

        /// <summary>
        /// The attributes are in the reverse order from most members, which carries no meaning.
        /// Define is read-tagged like the AllowExtended flags but has no schedule partner.
        /// </summary>
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public bool? Define
        {
            get;
            set;
        }

        /// <summary>
        /// A bool? has three states: null for not set, true and false. Every bool? member names
        /// SmartLinkBooleanOneZeroConverter. XmlSerializer ignores TypeConverter attributes, so
        /// that converter only affects code that goes through TypeDescriptor.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisableController
        {
            get;
            set;
        }

        /// <summary>
        /// The eight DisplayDelay members use the two-digit suffixes 11 to 14 and 21 to 24. The
        /// Message strings below repeat these two digits and add a third from 1 to 4, giving 2 × 4
        /// × 4 = 32 strings.
        /// </summary>
        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay11
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay12
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay13
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay14
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay21
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay22
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay23
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? DisplayDelay24
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? EnabledLanguages
        {
            get;
            set;
        }

        /// <summary>
        /// This member declares the same bounds, 2 and 16, as RingNumber. Each is declared alone,
        /// and nothing here relates the two values.
        /// </summary>
        [SmartLinkDataField]
        [InRange(2, 16)]
        public int? ExtendedRingNumber
        {
            get;
            set;
        }

        /// <summary>
        /// The lower bound here is 10, not 0, so a value such as 5 is outside the declared range,
        /// while 10 and 255 are both at its ends. The setter still stores 5.
        /// </summary>
        [SmartLinkDataField]
        [InRange(10, 255)]
        public int? FailsoftDelay
        {
            get;
            set;
        }

        /// <summary>
        /// The bounds 5 and 255 are shared with ProgModeTimeoutDelay and ProgPinTimeoutDelay.
        /// </summary>
        [SmartLinkDataField]
        [InRange(5, 255)]
        public int? FindUserTimeoutDelay
        {
            get;
            set;
        }

        /// <summary>
        /// Four int? schedule members (FKACSchedule, FKPostalLockSchedule, FKSchedulePagerCall,
        /// FKTamperSchedule) are each followed by a bool? ...AllowExtended partner. Every partner
        /// is tagged Get, while the schedule member uses the parameterless attribute.
        /// </summary>
        [SmartLinkDataField]
        public int? FKACSchedule
        {
            get;
            set;
        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? FKACScheduleAllowExtended
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKCardPostalLockActive
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKPostalLockContact
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKPostalLockSchedule
        {
            get;
            set;
        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? FKPostalLockScheduleAllowExtended
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the CtRelay and PgRelay groups, the FKRelay members are plain int? with no
        /// converter attribute, so TypeDescriptor supplies the standard nullable int converter.
        /// They use the same eight suffixes in the same order.
        /// </summary>
        [SmartLinkDataField]
        public int? FKRelayACPower
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKRelayBufferFull
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKRelayCtrlOtherDefect
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKRelayHeaterKitActive
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKRelayLockPowerDefect
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKRelayLowBattery
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKRelayPostalLock
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKRelayTamperAlarm
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKSchedulePagerCall
        {
            get;
            set;
        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? FKSchedulePagerCallAllowExtended
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKTamperSchedule
        {
            get;
            set;
        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? FKTamperScheduleAllowExtended
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? FKTenantGroup
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? Graphic
        {
            get;
            set;
        }

        /// <summary>
        /// Like every bool? here, this member defaults to null, not false, until it is assigned.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? HidePINNumber
        {
            get;
            set;
        }

        /// <summary>
        /// The three KeyAcc/KeyAux members are strings with no converter or range attribute, so any
        /// text, including null or empty, is stored as it is.
        /// </summary>
        [SmartLinkDataField]
        public string KeyAccDeniedByTenant
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string KeyAccGrantedByTenant
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string KeyAuxRelayByTenant
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? LineMonitoring
        {
            get;
            set;
        }

        /// <summary>
        /// LineType uses the LineTypes enum through the same converter pattern as the other enum
        /// members.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<LineTypes>))]
        public LineTypes? LineType
        {
            get;
            set;
        }

        /// <summary>
        /// This member shares the bounds 0 and 255 with BackLightDelay and the eight DisplayDelay
        /// members.
        /// </summary>
        [SmartLinkDataField]
        [InRange(0, 255)]
        public int? NextCharacterDelay
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? NoExtendedSchedule
        {
            get;
            set;
        }

        /// <summary>
        /// The digits follow the grid described at DisplayDelay11; the first message is 111 and the
        /// last is 244. No Message string is tied to any other member in this class.
        /// </summary>
        [SmartLinkDataField]
        public string Message111
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message112
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message113
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message114
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message121
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message122
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message123
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message124
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message131
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message132
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message133
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message134
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message141
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message142
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message143
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message144
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message211
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message212
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message213
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message214
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message221
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message222
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message223
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message224
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message231
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message232
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message233
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message234
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message241
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message242
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message243
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string Message244
        {
            get;
            set;
        }

        /// <summary>
        /// The four MessageEnabled flags and the four MessageLanguage members are numbered 1 to 4,
        /// the same range as the last digit of the Message suffixes.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? MessageEnabled1
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? MessageEnabled2
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? MessageEnabled3
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? MessageEnabled4
        {
            get;
            set;
        }

        /// <summary>
        /// The MessageLanguage members use KTESLanguages, not the DefaultLanguage enum.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<KTESLanguages>))]
        public KTESLanguages? MessageLanguage1
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<KTESLanguages>))]
        public KTESLanguages? MessageLanguage2
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<KTESLanguages>))]
        public KTESLanguages? MessageLanguage3
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<KTESLanguages>))]
        public KTESLanguages? MessageLanguage4
        {
            get;
            set;
        }

        /// <summary>
        /// These are twenty-six numbered strings, not a collection. Code that walks them by number
        /// has to map a number such as 7 to the name PagerEventId7, with 1 and 26 as the only valid
        /// ends.
        /// </summary>
        [SmartLinkDataField]
        public string PagerEventId1
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId2
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId3
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId4
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId5
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId6
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId7
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId8
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId9
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId10
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId11
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId12
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId13
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId14
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId15
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId16
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId17
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId18
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId19
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId20
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId21
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId22
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId23
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId24
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId25
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerEventId26
        {
            get;
            set;
        }

        /// <summary>
        /// PagerPhoneNumber and PagerUnitId are free strings with no format or length attribute.
        /// </summary>
        [SmartLinkDataField]
        public string PagerPhoneNumber
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? PagerReporting
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PagerUnitId
        {
            get;
            set;
        }

        /// <summary>
        /// The PgRelay members use the same AlarmPriorityCalls enum and converter as the CtRelay
        /// group, with the same eight suffixes.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayACPower
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayBufferFull
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayCtrlOtherDefect
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayHeaterKitActive
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayLockPowerDefect
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayLowBattery
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayPostalLock
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<AlarmPriorityCalls>))]
        public AlarmPriorityCalls? PgRelayTamperAlarm
        {
            get;
            set;
        }

        /// <summary>
        /// PostalLockSelection is a nullable enum with its own converter. Like the others, it is
        /// null until assigned.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<PostalLockSelections>))]
        public PostalLockSelections? PostalLockSelection
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string PrimaryName
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(5, 255)]
        public int? ProgModeTimeoutDelay
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(5, 255)]
        public int? ProgPinTimeoutDelay
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string ReaderDriverName
        {
            get;
            set;
        }

        /// <summary>
        /// ResistorType uses InputResistorTypes through the shared enum converter pattern.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<InputResistorTypes>))]
        public InputResistorTypes? ResistorType
        {
            get;
            set;
        }

        /// <summary>
        /// See ExtendedRingNumber for the shared bounds 2 and 16.
        /// </summary>
        [SmartLinkDataField]
        [InRange(2, 16)]
        public int? RingNumber
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public string SecondaryName
        {
            get;
            set;
        }

        /// <summary>
        /// SerialNumber uses the parameterless tag, unlike FirmwareVersion and SIACode, which are
        /// tagged Get.
        /// </summary>
        [SmartLinkDataField]
        public string SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// SIACode is the last of the eight Get-tagged members.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string SIACode
        {
            get;
            set;
        }

        /// <summary>
        /// The three Talk members share the bounds 10 and 3600, and each is declared alone. For
        /// example, TalkRemainWarningTime 600 with TalkTime 300 passes both individual bounds.
        /// </summary>
        [SmartLinkDataField]
        [InRange(10, 3600)]
        public int? TalkExtendedTime
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(10, 3600)]
        public int? TalkRemainWarningTime
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [InRange(10, 3600)]
        public int? TalkTime
        {
            get;
            set;
        }

        /// <summary>
        /// TelRegionalSetting is one of only two value-type members that are not nullable, the
        /// other being TenantOption. A new object therefore already holds
        /// default(RegionalSettings), the value 0, and this member cannot express "not set".
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<RegionalSettings>))]
        public RegionalSettings TelRegionalSetting
        {
            get;
            set;
        }

        /// <summary>
        /// Like TelRegionalSetting, TenantOption is not nullable and starts at
        /// default(TenantOption). Its name also matches its type, as with DefaultLanguage.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<TenantOption>))]
        public TenantOption TenantOption
        {
            get;
            set;
        }

        /// <summary>
        /// TimeBase is nullable, unlike the two enum members just above it.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<TimeBase>))]
        public TimeBase? TimeBase
        {
            get;
            set;
        }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UseAllTenantsFromList
        {
            get;
            set;
        }

        /// <summary>
        /// The four UserRight members are the only long? fields in the class, so values above
        /// 2147483647 fit here.
        /// </summary>
        [SmartLinkDataField]
        public long? UserRight1
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public long? UserRight2
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public long? UserRight3
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public long? UserRight4
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? VideoView
        {
            get;
            set;
        }

        /// <summary>
        /// The display format is typed by the WiegandFormat enum, while WiegandOutputFormat at the
        /// end is a plain int? without a converter, so the two cannot be assigned to each other
        /// without a cast.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<WiegandFormat>))]
        public WiegandFormat? WiegandDisplayFormat
        {
            get;
            set;
        }

        /// <summary>
        /// WiegandInterfaceEnabled is a three-state bool? like the other flags, and it is null on a
        /// new object.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? WiegandInterfaceEnabled
        {
            get;
            set;
        }

        [SmartLinkDataField]
        public int? WiegandOutputFormat
        {
            get;
            set;
        }
    }
}
