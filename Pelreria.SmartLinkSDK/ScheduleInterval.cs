/*
 * Describes one interval of a schedule: a start and end time held as integers, one flag per
 * weekday and four holiday flags, each marked as a SmartLink data field, with the day and holiday
 * flags passed through the attached TypeConverter. Each setter except IntervalID's compares the
 * new value first and calls the inherited OnPropertyChanged only when the value really changes.
 * The constructor runs Initialize, so every instance starts with times of 0 and all flags false.
 * SaveAs builds a separate copy that mixes direct field writes, which raise no notifications, with
 * property writes, which can.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Describes a schedule interval
    /// </summary>
    [XmlRoot(Namespace = "")]
    public class ScheduleInterval : DataComponent
    {

        /// <summary>
        /// _IntervalID is not touched by Initialize, so it keeps the int default of 0 until
        /// IntervalID is set.
        /// </summary>
        private int _IntervalID;
        /// <summary>
        /// _Description has no property in this class; SaveAs is the only place that reads it,
        /// copying it into the new instance.
        /// </summary>
        private string _Description;
        private int _StartTime;
        private int _EndTime;
        private bool _Sunday;
        private bool _Monday;
        private bool _Tuesday;
        private bool _Wednesday;
        private bool _Thursday;
        private bool _Friday;
        private bool _Saturday;
        private bool _Holiday1;
        private bool _Holiday2;
        private bool _Holiday3;
        private bool _Holiday4;

        /// <summary>
        /// Constructor.
        /// Initializes a new instance of the ScheduleInterval class.
        /// </summary>
        public ScheduleInterval() { Initialize(); }

        /// <summary>
        /// Writes the backing fields directly, so construction raises no property-change
        /// notifications even though the values are the same ones the setters would accept.
        /// </summary>
        private void Initialize()
        {
            _StartTime = 0;
            _EndTime = 0;
            _Sunday = false;
            _Monday = false;
            _Tuesday = false;
            _Wednesday = false;
            _Thursday = false;
            _Friday = false;
            _Saturday = false;
            _Holiday1 = false;
            _Holiday2 = false;
            _Holiday3 = false;
            _Holiday4 = false;
        }

        /// <summary>
        /// Gets or sets the interval id
        /// </summary>
        [Attributes.SmartLinkDataField("Interval")]
        public int IntervalID
        {
            // Mapped to the data field name "Interval" instead of the property name.
            get { return _IntervalID; }
            // Unlike the other setters, this one has no equality check, so assigning the same
            // value twice raises "IntervalID" twice.
            set { _IntervalID = value; this.OnPropertyChanged("IntervalID"); }
        }

        /// <summary>
        /// StartTime
        /// </summary>
        [Attributes.SmartLinkDataField]
        public int StartTime
        {
            get { return _StartTime; }
            // The equality guard means assigning 0 to a fresh instance raises nothing, while
            // assigning 900 raises "StartTime" once.
            set { if (_StartTime != value) { _StartTime = value; this.OnPropertyChanged("StartTime"); } }
        }

        /// <summary>
        /// EndTime
        /// </summary>
        [Attributes.SmartLinkDataField]
        public int EndTime
        {
            get { return _EndTime; }
            // EndTime is stored independently of StartTime; nothing here checks that it is later
            // than the start.
            set { if (_EndTime != value) { _EndTime = value; this.OnPropertyChanged("EndTime"); } }
        }

        /// <summary>
        /// Sunday
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Sunday
        {
            get { return _Sunday; }
            // Setting Sunday to true on a fresh instance raises "Sunday"; setting it to false
            // raises nothing, because Initialize already made it false.
            set { if (_Sunday != value) { _Sunday = value; this.OnPropertyChanged("Sunday"); } }
        }

        /// <summary>
        /// Monday
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Monday
        {
            get { return _Monday; }
            set { if (_Monday != value) { _Monday = value; this.OnPropertyChanged("Monday"); } }
        }

        /// <summary>
        /// Tuesday
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Tuesday
        {
            get { return _Tuesday; }
            set { if (_Tuesday != value) { _Tuesday = value; this.OnPropertyChanged("Tuesday"); } }
        }

        /// <summary>
        /// Wednesday
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Wednesday
        {
            get { return _Wednesday; }
            set { if (_Wednesday != value) { _Wednesday = value; this.OnPropertyChanged("Wednesday"); } }
        }

        /// <summary>
        /// Thursday
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Thursday
        {
            get { return _Thursday; }
            set { if (_Thursday != value) { _Thursday = value; this.OnPropertyChanged("Thursday"); } }
        }

        /// <summary>
        /// Friday
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Friday
        {
            get { return _Friday; }
            set { if (_Friday != value) { _Friday = value; this.OnPropertyChanged("Friday"); } }
        }

        /// <summary>
        /// Saturday
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Saturday
        {
            get { return _Saturday; }
            set { if (_Saturday != value) { _Saturday = value; this.OnPropertyChanged("Saturday"); } }
        }

        /// <summary>
        /// Holiday1
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Holiday1
        {
            get { return _Holiday1; }
            // The four holiday flags follow the same guarded pattern as the weekday flags and also
            // start false.
            set { if (_Holiday1 != value) { _Holiday1 = value; this.OnPropertyChanged("Holiday1"); } }
        }

        /// <summary>
        /// Holiday2
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Holiday2
        {
            get { return _Holiday2; }
            set { if (_Holiday2 != value) { _Holiday2 = value; this.OnPropertyChanged("Holiday2"); } }
        }

        /// <summary>
        /// Holiday3
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Holiday3
        {
            get { return _Holiday3; }
            set { if (_Holiday3 != value) { _Holiday3 = value; this.OnPropertyChanged("Holiday3"); } }
        }

        /// <summary>
        /// Holiday4
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool Holiday4
        {
            get { return _Holiday4; }
            set { if (_Holiday4 != value) { _Holiday4 = value; this.OnPropertyChanged("Holiday4"); } }
        }

        /// <summary>
        /// Create a new instance of ScheduleInterval that is based this one, but doesn't have
        /// any relationship to this one.
        /// </summary>
        /// <returns>ScheduleInterval</returns>
        internal ScheduleInterval SaveAs()
        {
            // The copy starts from the constructor, so all times are 0 and all flags false before
            // anything is copied.
            ScheduleInterval aNewScheduleInterval = new ScheduleInterval();

            // These direct field writes change the copy silently, with no OnPropertyChanged calls.
            aNewScheduleInterval._Description = this._Description;
            aNewScheduleInterval._EndTime = this._EndTime;
            aNewScheduleInterval._Friday = this._Friday;
            aNewScheduleInterval._Holiday1 = this._Holiday1;
            aNewScheduleInterval._Holiday2 = this._Holiday2;
            aNewScheduleInterval._Holiday3 = this._Holiday3;
            aNewScheduleInterval._Holiday4 = this._Holiday4;
            // From here on the values go through the setters, so the copy raises a notification
            // only where the copied value differs from its starting state. For example, Monday
            // true raises "Monday", and Monday false raises nothing.
            aNewScheduleInterval.Monday = this.Monday;
            aNewScheduleInterval.Tuesday = this._Tuesday;
            aNewScheduleInterval.Wednesday = this.Wednesday;
            aNewScheduleInterval.Thursday = this.Thursday;
            // _Friday was already copied above, so this setter sees an equal value and raises no
            // notification.
            aNewScheduleInterval.Friday = this.Friday;
            aNewScheduleInterval.Saturday = this.Saturday;
            aNewScheduleInterval.StartTime = this.StartTime;
            aNewScheduleInterval.Sunday = this.Sunday;

            // IntervalID is not among the copied members, so the returned instance keeps an
            // IntervalID of 0. The copied members are ints, bools and a string, so later changes
            // to either instance do not show up in the other.
            return aNewScheduleInterval;
        }

    } // ScheduleInterval
}
