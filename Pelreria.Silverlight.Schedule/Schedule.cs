/*
 * Holds an editable schedule on the client and converts it to and from the SmartLink service's
 * flat key/value DTO. Schedule owns a list of ScheduleInterval rows, each with start and end times
 * and flags for seven weekdays and four holiday types. The list is padded to 4 rows, or to 20 when
 * Extended is true, and AjustIntervals grows or trims it when Extended changes. Both classes raise
 * PropertyChanged only on real value changes and mark themselves dirty only while a handler is
 * attached. Helper methods set a whole row of day flags at once by 1-based interval index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Pelreria.Silverlight.Common.SmartLinkService;

namespace Pelreria.Silverlight.Schedule
{
    /// <summary>
    /// One time slot of a schedule. Every setter assigns and notifies only when the value differs,
    /// so assigning the same value raises no event and leaves IsDirty alone.
    /// </summary>
    public class ScheduleInterval : INotifyPropertyChanged
    {
        private Int32 intervalIndex;
        private String scheduleID;
        /// <summary>
        /// Set by OnPropertyChanged; nothing in this class clears it.
        /// </summary>
        public bool IsDirty { get; set; }

        private Int32 startTime;
        private Int32 endTime;
        private Boolean sunday;
        private Boolean monday;
        private Boolean tuesday;
        private Boolean wednesday;
        private Boolean thursday;
        private Boolean friday;
        private Boolean saturday;
        private Boolean holiday1;
        private Boolean holiday2;
        private Boolean holiday3;
        private Boolean holiday4;
        /// <summary>
        /// Copied from the owning schedule when the row is built. IsAllValid has no setter, so a
        /// later change to Schedule.AllValid never reaches existing rows.
        /// </summary>
        private Boolean isAllValid;

        /// <summary>
        /// Leaves every field at its default: times 0, all day flags false and ScheduleID null.
        /// </summary>
        public ScheduleInterval() { }
        public ScheduleInterval(Int32 intervalIndex, String scheduleID, Int32 startTime, Int32 endTime, Boolean sunday, Boolean monday, Boolean tuesday, Boolean wednesday, Boolean thursday, Boolean friday, Boolean saturday, Boolean holiday1, Boolean holiday2, Boolean holiday3, Boolean holiday4, Boolean isAllValid)
        {
            this.intervalIndex = intervalIndex;
            this.scheduleID = scheduleID;
            this.startTime = startTime;
            this.endTime = endTime;
            this.sunday = sunday;
            this.monday = monday;
            this.tuesday = tuesday;
            this.wednesday = wednesday;
            this.thursday = thursday;
            this.friday = friday;
            this.saturday = saturday;
            this.holiday1 = holiday1;
            this.holiday2 = holiday2;
            this.holiday3 = holiday3;
            this.holiday4 = holiday4;
            this.isAllValid = isAllValid;
        }


        public Int32 IntervalIndex
        {
            get
            {
                return this.intervalIndex;
            }
            set
            {
                if (this.intervalIndex != value)
                {
                    this.intervalIndex = value;
                    this.OnPropertyChanged("IntervalIndex");
                }
            }
        }

        /// <summary>
        /// The != test on strings compares content, so assigning an equal string raises no event.
        /// </summary>
        public String ScheduleID
        {
            get
            {
                return this.scheduleID;
            }
            set
            {
                if (this.scheduleID != value)
                {
                    this.scheduleID = value;
                    this.OnPropertyChanged("ScheduleID");
                }
            }
        }

        /// <summary>
        /// The setters accept any value, including a start later than the end; only
        /// ValidateIntervals compares StartTime with EndTime.
        /// </summary>
        public Int32 StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                if (this.startTime != value)
                {
                    this.startTime = value;
                    this.OnPropertyChanged("StartTime");
                }
            }
        }

        public Int32 EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                if (this.endTime != value)
                {
                    this.endTime = value;
                    this.OnPropertyChanged("EndTime");
                }
            }
        }

        public Boolean Sunday
        {
            get
            {
                return this.sunday;
            }
            set
            {
                if (this.sunday != value)
                {
                    this.sunday = value;
                    this.OnPropertyChanged("Sunday");
                }
            }
        }

        public Boolean Monday
        {
            get
            {
                return this.monday;
            }
            set
            {
                if (this.monday != value)
                {
                    this.monday = value;
                    this.OnPropertyChanged("Monday");
                }
            }
        }

        public Boolean Tuesday
        {
            get
            {
                return this.tuesday;
            }
            set
            {
                if (this.tuesday != value)
                {
                    this.tuesday = value;
                    this.OnPropertyChanged("Tuesday");
                }
            }
        }

        public Boolean Wednesday
        {
            get
            {
                return this.wednesday;
            }
            set
            {
                if (this.wednesday != value)
                {
                    this.wednesday = value;
                    this.OnPropertyChanged("Wednesday");
                }
            }
        }

        public Boolean Thursday
        {
            get
            {
                return this.thursday;
            }
            set
            {
                if (this.thursday != value)
                {
                    this.thursday = value;
                    this.OnPropertyChanged("Thursday");
                }
            }
        }
        public Boolean Friday
        {
            get
            {
                return this.friday;
            }
            set
            {
                if (this.friday != value)
                {
                    this.friday = value;
                    this.OnPropertyChanged("Friday");
                }
            }
        }

        public Boolean Saturday
        {
            get
            {
                return this.saturday;
            }
            set
            {
                if (this.saturday != value)
                {
                    this.saturday = value;
                    this.OnPropertyChanged("Saturday");
                }
            }
        }

        /// <summary>
        /// The four holiday flags are read, written and serialized like the weekday flags.
        /// ApplyToAllDays is the only method here that sets them true.
        /// </summary>
        public Boolean Holiday1
        {
            get
            {
                return this.holiday1;
            }
            set
            {
                if (this.holiday1 != value)
                {
                    this.holiday1 = value;
                    this.OnPropertyChanged("Holiday1");
                }
            }
        }

        public Boolean Holiday2
        {
            get
            {
                return this.holiday2;
            }
            set
            {
                if (this.holiday2 != value)
                {
                    this.holiday2 = value;
                    this.OnPropertyChanged("Holiday2");
                }
            }
        }

        public Boolean Holiday3
        {
            get
            {
                return this.holiday3;
            }
            set
            {
                if (this.holiday3 != value)
                {
                    this.holiday3 = value;
                    this.OnPropertyChanged("Holiday3");
                }
            }
        }

        public Boolean Holiday4
        {
            get
            {
                return this.holiday4;
            }
            set
            {
                if (this.holiday4 != value)
                {
                    this.holiday4 = value;
                    this.OnPropertyChanged("Holiday4");
                }
            }
        }

        /// <summary>
        /// Raises no PropertyChanged, since the backing field changes only in the constructor.
        /// </summary>
        public Boolean IsAllValid
        {
            get
            {
                return this.isAllValid;
            }
        }

        /// <summary>
        /// Always the negation of IsAllValid.
        /// </summary>
        public Boolean IsNotAllValid
        {
            get
            {
                return !this.isAllValid;
            }
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// IsDirty is set only when a handler is attached. Values assigned before any subscriber
        /// exists, such as through the object initializers in Schedule.AjustIntervals, leave the
        /// row clean.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.IsDirty = true;
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        
    }

    /// <summary>
    /// A named schedule with its gateway site, its interval rows and the flags that decide how many
    /// rows it keeps.
    /// </summary>
    public class Schedule : INotifyPropertyChanged
    {
        /// <summary>
        /// Target row counts for the interval list: 4 normally and 20 when Extended is true.
        /// </summary>
        private const Int32 NUMBER_OF_INTERVALS_NORMAL = 4;
        private const Int32 NUMBER_OF_INTERVALS_EXTENDED = 20;
        /// <summary>
        /// Set only by OnPropertyChanged, and only while a handler is attached. Edits inside the
        /// Intervals rows do not change it.
        /// </summary>
        public bool IsDirty { get; private set; }

        private String scheduleID;
        private String gatewaySiteID;

        private String primaryName;
        private String secondaryName;


        private Boolean allValid;
        private Boolean extended;

        public String ScheduleID
        {
            get
            {
                return this.scheduleID;
            }
            set
            {
                if (this.scheduleID != value)
                {
                    this.scheduleID = value;
                    this.OnPropertyChanged("ScheduleID");
                }
            }
        }

        public String GatewaySiteID
        {
            get
            {
                return this.gatewaySiteID;
            }
            set
            {
                if (this.gatewaySiteID != value)
                {
                    this.gatewaySiteID = value;
                    this.OnPropertyChanged("GatewaySiteID");
                }
            }
        }

        public String PrimaryName
        {
            get
            {
                return this.primaryName;
            }
            set
            {
                if (this.primaryName != value)
                {
                    this.primaryName = value;
                    this.OnPropertyChanged("PrimaryName");
                }
            }
        }

        public String SecondaryName
        {
            get
            {
                return this.secondaryName;
            }
            set
            {
                if (this.secondaryName != value)
                {
                    this.secondaryName = value;
                    this.OnPropertyChanged("SecondaryName");
                }
            }
        }

        /// <summary>
        /// Changing Extended raises no PropertyChanged and does not set IsDirty. It only resizes
        /// Intervals through AjustIntervals, which requires Intervals to be non-null.
        /// </summary>
        public Boolean Extended
        {
            get
            {
                return this.extended;
            }
            set
            {
                if (this.extended != value)
                {
                    this.extended = value;
                    this.AjustIntervals();
                }
            }
        }

        /// <summary>
        /// The ApplyTo and RemoveFrom methods reach a row at position IntervalIndex - 1. This
        /// relies on the rows staying in index order, starting from 1.
        /// </summary>
        public List<ScheduleInterval> Intervals {get;set;}

        public Boolean AllValid
        {
            get
            {
                return this.allValid;
            }
            set
            {
                if (this.allValid != value)
                {
                    this.allValid = value;
                    this.OnPropertyChanged("AllValid");
                }
            }
        }


        /// <summary>
        /// Leaves Intervals null. Clone fills every field itself after calling this constructor.
        /// </summary>
        public Schedule(){}

        /// <summary>
        /// Builds an empty schedule with ID "-1". Fields are set directly, so no events fire.
        /// AjustIntervals then sees an empty list and adds 4 or 20 blank rows, numbered from 1,
        /// each carrying that ID.
        /// </summary>
        public Schedule(Boolean extended)
        {
            this.scheduleID = "-1";
            this.Intervals = new List<ScheduleInterval>();
            this.extended = extended;

            this.AjustIntervals();
        }
        /// <summary>
        /// Reads only the first DTO in the list. Its Columns use upper-case keys, and per-row keys
        /// are suffixed with the 1-based position, such as STARTTIME1 or MONDAY3. ALLVALID and
        /// EXTENDED count as true only when equal to "1". Each day flag counts as true only when
        /// equal to "True", and any other text reads as false.
        /// </summary>
        public Schedule(List<SmartLinkServiceDTO> dto)
        {
            this.scheduleID = dto[0].Columns["SCHEDULEID"];
            this.allValid = dto[0].Columns["ALLVALID"] == "1" ? true : false;

            this.primaryName = dto[0].Columns["PRIMARYNAME"];
            this.secondaryName = dto[0].Columns["SECONDARYNAME"];

            this.Intervals = new List<ScheduleInterval>();
            this.extended = dto[0].Columns["EXTENDED"] == "1" ? true : false;

            // A missing key makes the dictionary indexer throw KeyNotFoundException, and
            // non-numeric text makes Int32.Parse throw FormatException.
            Int32 intervalCount = Int32.Parse(dto[0].Columns["INTERVALCOUNT"]);
            for (Int32 i = 1; i <= intervalCount; i++)
            {
                
                Int32 intervalIndex = Int32.Parse(dto[0].Columns["INTERVALINDEX" + i.ToString()]);
                Int32 startTime = Int32.Parse(dto[0].Columns["STARTTIME" + i.ToString()]);
                Int32 endTime = Int32.Parse(dto[0].Columns["ENDTIME" + i.ToString()]);
                Boolean sunday = dto[0].Columns["SUNDAY" + i.ToString()] == "True" ? true : false;
                Boolean monday = dto[0].Columns["MONDAY" + i.ToString()] == "True" ? true : false;
                Boolean tuesday = dto[0].Columns["TUESDAY" + i.ToString()] == "True" ? true : false;
                Boolean wednesday = dto[0].Columns["WEDNESDAY" + i.ToString()] == "True" ? true : false;
                Boolean thursday = dto[0].Columns["THURSDAY" + i.ToString()] == "True" ? true : false;
                Boolean friday = dto[0].Columns["FRIDAY" + i.ToString()] == "True" ? true : false;
                Boolean saturday = dto[0].Columns["SATURDAY" + i.ToString()] == "True" ? true : false;
                Boolean holiday1 = dto[0].Columns["HOLIDAY1" + i.ToString()] == "True" ? true : false;
                Boolean holiday2 = dto[0].Columns["HOLIDAY2" + i.ToString()] == "True" ? true : false;
                Boolean holiday3 = dto[0].Columns["HOLIDAY3" + i.ToString()] == "True" ? true : false;
                Boolean holiday4 = dto[0].Columns["HOLIDAY4" + i.ToString()] == "True" ? true : false;

                // Each row receives this schedule's ID and AllValid value at creation.
                ScheduleInterval interval = new ScheduleInterval(intervalIndex, scheduleID, startTime, endTime, sunday, monday, tuesday, wednesday, thursday, friday, saturday, holiday1, holiday2, holiday3, holiday4,allValid);
                this.Intervals.Add(interval);
            }
            // Pads with blank rows up to the target count. For example, an extended schedule with
            // INTERVALCOUNT 3 gives a remainder of 17, which adds rows 4 through 20. If the DTO
            // holds more rows than the target, the remainder is negative and nothing is added or
            // removed.
            Int32 remainder = this.extended ? NUMBER_OF_INTERVALS_EXTENDED - intervalCount : NUMBER_OF_INTERVALS_NORMAL - intervalCount;

            for (Int32 i = 0; i < remainder; i++)
            {
                // The index continues the numbering after the loaded rows, at intervalCount + 1,
                // intervalCount + 2, and so on.
                ScheduleInterval interval = new ScheduleInterval(i + intervalCount + 1, scheduleID, 0, 0, false, false, false, false, false, false, false, false, false, false, false, allValid);
                this.Intervals.Add(interval);
            }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.IsDirty = true;
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion


        /// <summary>
        /// Flattens the schedule into one DTO. The keys use mixed case, such as ScheduleID,
        /// IntervalsCount and StartTime1, and every flag is written as "1" or "0". Every row is
        /// written, including blank padding rows. For example, an extended schedule loaded with 3
        /// used rows writes IntervalsCount 20.
        /// </summary>
        public SmartLinkServiceDTO ToSmartLinkDTO()
        {
            SmartLinkServiceDTO returnValue = new SmartLinkServiceDTO();

            returnValue.Columns = new Dictionary<string, string>();
            returnValue.Columns.Add("ScheduleID", this.ScheduleID);
            returnValue.Columns.Add("GatewaySiteID", this.GatewaySiteID);
            returnValue.Columns.Add("PrimaryName", this.PrimaryName);
            returnValue.Columns.Add("SecondaryName", this.SecondaryName);
            returnValue.Columns.Add("Extended", this.Extended ? "1" : "0");
            returnValue.Columns.Add("AllValid", this.AllValid ? "1" : "0");

            // The suffix counter starts at 1, so the first row's keys end in 1 whatever its
            // IntervalIndex is. The counter also keeps keys unique, which matters because
            // Dictionary.Add throws on a repeated key.
            int? i = 1;
            returnValue.Columns.Add("IntervalsCount", this.Intervals.Count.ToString());
            foreach (ScheduleInterval interval in this.Intervals)
            {
                returnValue.Columns.Add("IntervalIndex" + i.ToString(), interval.IntervalIndex.ToString());
                returnValue.Columns.Add("ScheduleID" + i.ToString(), interval.ScheduleID);
                returnValue.Columns.Add("StartTime" + i.ToString(), interval.StartTime.ToString());
                returnValue.Columns.Add("EndTime" + i.ToString(), interval.EndTime.ToString());
                returnValue.Columns.Add("Sunday" + i.ToString(), interval.Sunday ? "1":"0");
                returnValue.Columns.Add("Monday" + i.ToString(), interval.Monday ? "1" : "0");
                returnValue.Columns.Add("Tuesday" + i.ToString(), interval.Tuesday ? "1" : "0");
                returnValue.Columns.Add("Wednesday" + i.ToString(), interval.Wednesday ? "1" : "0");
                returnValue.Columns.Add("Thursday" + i.ToString(), interval.Thursday ? "1" : "0");
                returnValue.Columns.Add("Friday" + i.ToString(), interval.Friday ? "1" : "0");
                returnValue.Columns.Add("Saturday" + i.ToString(), interval.Saturday ? "1" : "0");
                returnValue.Columns.Add("Holiday1" + i.ToString(), interval.Holiday1 ? "1" : "0");
                returnValue.Columns.Add("Holiday2" + i.ToString(), interval.Holiday2 ? "1" : "0");
                returnValue.Columns.Add("Holiday3" + i.ToString(), interval.Holiday3 ? "1" : "0");
                returnValue.Columns.Add("Holiday4" + i.ToString(), interval.Holiday4 ? "1" : "0");
                i += 1;
            }

            return returnValue;
        }

        /// <summary>
        /// Builds a copy with ID "-1" and new ScheduleInterval objects, so edits to the copy's rows
        /// leave this schedule untouched. Fields are assigned directly, so the copy starts with
        /// IsDirty false and raises no events. Each copied row keeps its own IntervalIndex and its
        /// original ScheduleID.
        /// </summary>
        public Schedule Clone()
        {
            Schedule returnValue = new Schedule();
            returnValue.scheduleID = "-1";
            returnValue.gatewaySiteID = this.gatewaySiteID;
            returnValue.extended = this.extended;
            returnValue.allValid = this.allValid;
            returnValue.primaryName = this.primaryName;
            returnValue.secondaryName = this.secondaryName;
            
            returnValue.Intervals = new List<ScheduleInterval>();


            foreach (ScheduleInterval interval in this.Intervals)
            {
                ScheduleInterval tempInterval = new ScheduleInterval(interval.IntervalIndex,
                    interval.ScheduleID,
                    interval.StartTime,
                    interval.EndTime,
                    interval.Sunday,
                    interval.Monday,
                    interval.Tuesday,
                    interval.Wednesday,
                    interval.Thursday,
                    interval.Friday,
                    interval.Saturday,
                    interval.Holiday1,
                    interval.Holiday2,
                    interval.Holiday3,
                    interval.Holiday4,
                    returnValue.allValid
                    );
                returnValue.Intervals.Add(tempInterval);

            }

            return returnValue;
        }



        /// <summary>
        /// Marks the row at position intervalIndex - 1 as active on all seven days and all four
        /// holiday types. intervalIndex is 1-based: passing 1 changes Intervals[0], while 0 or a
        /// value above Intervals.Count throws ArgumentOutOfRangeException. Each setter raises
        /// PropertyChanged only for flags that actually change.
        /// </summary>
        public void ApplyToAllDays(Int32 intervalIndex)
        {
            this.Intervals[intervalIndex - 1].Sunday = true;
            this.Intervals[intervalIndex - 1].Monday = true;
            this.Intervals[intervalIndex - 1].Tuesday = true;
            this.Intervals[intervalIndex - 1].Wednesday = true;
            this.Intervals[intervalIndex - 1].Thursday = true;
            this.Intervals[intervalIndex - 1].Friday = true;
            this.Intervals[intervalIndex - 1].Saturday = true;
            this.Intervals[intervalIndex - 1].Holiday1 = true;
            this.Intervals[intervalIndex - 1].Holiday2 = true;
            this.Intervals[intervalIndex - 1].Holiday3 = true;
            this.Intervals[intervalIndex - 1].Holiday4 = true;
        }
        /// <summary>
        /// Uses the same 1-based lookup. Sets the seven weekday flags true and the four holiday
        /// flags false.
        /// </summary>
        public void ApplyToAllDaysExceptHolidays(Int32 intervalIndex)
        {
            this.Intervals[intervalIndex - 1].Sunday = true;
            this.Intervals[intervalIndex - 1].Monday = true;
            this.Intervals[intervalIndex - 1].Tuesday = true;
            this.Intervals[intervalIndex - 1].Wednesday = true;
            this.Intervals[intervalIndex - 1].Thursday = true;
            this.Intervals[intervalIndex - 1].Friday = true;
            this.Intervals[intervalIndex - 1].Saturday = true;
            this.Intervals[intervalIndex - 1].Holiday1 = false;
            this.Intervals[intervalIndex - 1].Holiday2 = false;
            this.Intervals[intervalIndex - 1].Holiday3 = false;
            this.Intervals[intervalIndex - 1].Holiday4 = false;
        }
        /// <summary>
        /// Sets Monday through Friday true, and sets Sunday, Saturday and every holiday flag false.
        /// </summary>
        public void ApplyToWeekDays(Int32 intervalIndex)
        {
            this.Intervals[intervalIndex-1].Sunday = false;
            this.Intervals[intervalIndex-1].Monday = true;
            this.Intervals[intervalIndex-1].Tuesday = true;
            this.Intervals[intervalIndex - 1].Wednesday = true;
            this.Intervals[intervalIndex - 1].Thursday = true;
            this.Intervals[intervalIndex - 1].Friday = true;
            this.Intervals[intervalIndex - 1].Saturday = false;
            this.Intervals[intervalIndex - 1].Holiday1 = false;
            this.Intervals[intervalIndex - 1].Holiday2 = false;
            this.Intervals[intervalIndex - 1].Holiday3 = false;
            this.Intervals[intervalIndex - 1].Holiday4 = false;
        }
        /// <summary>
        /// Clears every day and holiday flag of the row and leaves its start and end times
        /// unchanged.
        /// </summary>
        public void RemoveFromAllWeekDays(Int32 intervalIndex)
        {
            this.Intervals[intervalIndex - 1].Sunday = false;
            this.Intervals[intervalIndex-1].Monday = false;
            this.Intervals[intervalIndex-1].Tuesday = false;
            this.Intervals[intervalIndex-1].Wednesday = false;
            this.Intervals[intervalIndex-1].Thursday = false;
            this.Intervals[intervalIndex-1].Friday = false;
            this.Intervals[intervalIndex - 1].Saturday = false;
            this.Intervals[intervalIndex - 1].Holiday1 = false;
            this.Intervals[intervalIndex - 1].Holiday2 = false;
            this.Intervals[intervalIndex - 1].Holiday3 = false;
            this.Intervals[intervalIndex - 1].Holiday4 = false;
        }

        /// <summary>
        /// Returns false at the first row whose StartTime is greater than its EndTime. Equal times
        /// pass: start 900 with end 800 fails, while 800 with 800 passes, so blank rows at 0 and 0
        /// are valid. Day flags are not checked.
        /// </summary>
        public bool ValidateIntervals()
        {
            var returnValue = true;
            foreach (var interval in Intervals)
            {
                if (interval.StartTime > interval.EndTime)
                {
                    returnValue = false;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Resizes Intervals to match the current Extended value. An empty list gets the full count
        /// of blank rows, numbered from 1. With Extended true and exactly 4 rows, 16 rows numbered
        /// 5 to 20 are appended. With Extended false and exactly 20 rows, positions 4 to 19 are
        /// removed, discarding their settings. Any other row count is left unchanged.
        /// </summary>
        private void AjustIntervals()
        {
            if (this.Intervals.Count == 0)
            {
                Int32 numberOfIntervals = (this.Extended) ? NUMBER_OF_INTERVALS_EXTENDED : NUMBER_OF_INTERVALS_NORMAL;

                // The object initializer assigns values before any handler exists, so the new rows
                // start with IsDirty false.
                for (Int32 i = 1; i <= numberOfIntervals; i++)
                    this.Intervals.Add(new ScheduleInterval() { IntervalIndex = i, ScheduleID = this.ScheduleID });

            }
            else
            {
                if (this.Extended)
                {
                    if (this.Intervals.Count == NUMBER_OF_INTERVALS_NORMAL)
                        for (Int32 i = 0; i < (NUMBER_OF_INTERVALS_EXTENDED - NUMBER_OF_INTERVALS_NORMAL); i++)
                            this.Intervals.Add(new ScheduleInterval() { IntervalIndex = i + NUMBER_OF_INTERVALS_NORMAL + 1, ScheduleID = this.ScheduleID });
                }
                else
                {
                    if (this.Intervals.Count == NUMBER_OF_INTERVALS_EXTENDED)
                    {
                        this.Intervals.RemoveRange(NUMBER_OF_INTERVALS_NORMAL, NUMBER_OF_INTERVALS_EXTENDED - NUMBER_OF_INTERVALS_NORMAL);
                    }
                }
            }
        }



    }
}
