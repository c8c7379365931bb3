/*
 * Declares the shapes of access level items, schedules with their intervals, and sites that
 * Service reads when it builds its commands.
 */
using System.Collections.Generic;

namespace Pelreria.Data.Provider.Interface
{
    public interface IAccessLevelItem
    {
        /// <summary>
        /// Service joins DoorReferenceID, ScheduleID and FloorGroupID with tabs into one ITEM value
        /// per item. AccessLevelID is not part of that value.
        /// </summary>
        string AccessLevelID { get; set; }
        string DoorReferenceID { get; set; }
        string ScheduleID { get; set; }
        string FloorGroupID { get; set; }
    }

    public interface ISchedule
    {
        string ScheduleID { get; set; }
        string SiteID { get; set; }
        string PrimaryName { get; set; }
        string SecondaryName { get; set; }
        bool Extended { get; set; }
        List<IScheduleInterval> Intervals { get; set; }
        bool AllValid { get; set; }
        /// <summary>
        /// IntervalCount is not among the fields Service sends for a schedule.
        /// </summary>
        int IntervalCount { get; set; }
    }

    public interface IScheduleInterval
    {
        /// <summary>
        /// Service sends each interval's fields suffixed with its 1-based position in Intervals.
        /// When an interval's ScheduleID is null, it falls back to the schedule's own.
        /// </summary>
        int IntervalIndex { get; set; }
        string ScheduleID { get; set; }
        int StartTime { get; set; }
        int EndTime { get; set; }
        bool Sunday { get; set; }
        bool Monday { get; set; }
        bool Tuesday { get; set; }
        bool Wednesday { get; set; }
        bool Thursday { get; set; }
        bool Friday { get; set; }
        bool Saturday { get; set; }
        bool Holiday1 { get; set; }
        bool Holiday2 { get; set; }
        bool Holiday3 { get; set; }
        bool Holiday4 { get; set; }
    }

    public interface ISite
    {
        string PKDATA { get; set; }
        string PrimaryName { get; set; }
        string SecondaryName { get; set; }
    }
}
