/*
 * Plain data holders whose members are all strings or a list, with no logic. SystemCounts pairs an
 * account ID with per-category tallies, each kept as text rather than a number, so callers must
 * parse them before doing arithmetic. ActionSchedulers wraps a list of ActionScheduler entries.
 * Each entry describes a scheduled action with up to eight linked components, start and end dates
 * and times, delay, recurrence settings, time zone and an operator reference.
 */
using System;
using System.Collections.Generic;

namespace Pelreria.SmartLinkSDK
{
    public class SystemCounts
    {
        public string AccountID { get; set; }
        public string ClusterCount { get; set; }
        public string SiteCount { get; set; }
        public string ControllerCount { get; set; }
        public string DoorCount { get; set; }
        public string CardCount { get; set; }
        public string PanelCount { get; set; }
        public string OperatorCount { get; set; }
        public string ReportCount { get; set; }
        public string AccessLevelCount { get; set; }
        public string ScheduleCount { get; set; }
        public string GoPassCount { get; set; }
        public string ActionSchedulerCount { get; set; }
    }

    public class ActionSchedulers
    {
        /// <summary>
        /// A public field rather than a property, with no initializer, so it stays null until
        /// assigned; check it before iterating.
        /// </summary>
        public List<ActionScheduler> ActionScheduler;
    }

    public class ActionScheduler
    {
        public string ActionSchedulerID { get; set; }
        public string PrimaryName { get; set; }
        public string Description { get; set; }
        public string SecondaryName { get; set; }
        public string GroupDescription { get; set; }
        public string ScheduleAction { get; set; }
        /// <summary>
        /// Eight fixed slots instead of a collection; any slot that is not set stays null.
        /// </summary>
        public string FKActionComponent1 { get; set; }
        public string FKActionComponent2 { get; set; }
        public string FKActionComponent3 { get; set; }
        public string FKActionComponent4 { get; set; }
        public string FKActionComponent5 { get; set; }
        public string FKActionComponent6 { get; set; }
        public string FKActionComponent7 { get; set; }
        public string FKActionComponent8 { get; set; }
        /// <summary>
        /// Date and time are split into separate strings, and no format is enforced here.
        /// </summary>
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string Delay { get; set; }
        public string Recurring { get; set; }
        public string RecurringType { get; set; }
        public string RecurringCount { get; set; }
        public string TimeZone { get; set; }
        public string DeleteWhenExpired { get; set; }
        public string FKActionOperator { get; set; }
        public string OperatorName { get; set; }
    }
}
