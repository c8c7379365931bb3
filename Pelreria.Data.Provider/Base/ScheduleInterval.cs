/*
 * Represents one time window of a schedule, with integer start and end times and flags for seven
 * weekdays and four holiday types. Both constructors produce an inactive interval with zero times
 * and all flags false. The index is 1 unless the index overload supplies another value.
 */
namespace Pelreria.Data.Provider.Base
{
    public class ScheduleInterval:Interface.IScheduleInterval
    {

        /// <summary>
        /// Construct ScheduleInterval based on the index, with no times and no days set.
        /// </summary>
        /// <param name="intervalIndex">Interval index.</param>
        public ScheduleInterval(int intervalIndex)
            : this()
        {
            // This runs after the chained parameterless constructor, so it replaces that
            // constructor's default index of 1.
            this.IntervalIndex = intervalIndex;
        }
        public ScheduleInterval()
        {
            // Schedule's DTO constructor overwrites each value set here with parsed column data,
            // apart from nothing left unset.
            this.IntervalIndex = 1;
            this.StartTime = 0;
            this.EndTime = 0;
            this.Sunday = false ;
            this.Monday = false;
            this.Tuesday = false;
            this.Wednesday = false;
            this.Thursday = false;
            this.Friday = false;
            this.Saturday = false;
            this.Holiday1 = false ;
            this.Holiday2 = false;
            this.Holiday3 =false ;
            this.Holiday4  =false;
        }
        #region IScheduleInterval  Members
        public int IntervalIndex { get; set; }
        /// <summary>
        /// ScheduleID is a string and is left null by both constructors.
        /// </summary>
        public string ScheduleID { get; set; }
        public int StartTime { get; set; }
        public int EndTime{get;set;}
        public bool Sunday {get;set;}
        public bool Monday {get;set;}
        public bool Tuesday {get;set;}
        public bool Wednesday {get;set;}
        public bool Thursday {get;set;}
        public bool Friday {get;set;}
        public bool Saturday {get;set;}
        public bool Holiday1 {get;set;}
        public bool Holiday2 {get;set;}
        public bool Holiday3 {get;set;}
        public bool Holiday4 {get;set;}
        #endregion
    }
}
