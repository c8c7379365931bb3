/*
 * Maps the flat string column dictionary of a SmartLinkServiceDTO into schedule and event-trigger
 * objects. Header fields are copied only when their key exists, and a flag counts as true only for
 * the exact string "1". The schedule constructor then expands numbered column groups into
 * ScheduleInterval objects: 20 groups for extended schedules, 4 otherwise.
 */
using System;
using System.Collections.Generic;
using Pelreria.Data.Provider.Interface;
namespace Pelreria.Data.Provider.Base
{
    public class Schedule : ReturnSendData, Interface.ISchedule
    {
        public Schedule()
        {
        }

        /// <summary>
        /// Schedule Constructor
        /// Load the details of the schedule and its intervals from DataTransferObject(DTO)
        /// </summary>
       public Schedule(SmartLinkServiceDTO scheduleDTO)
        {
            // Absent header keys leave properties at their defaults, meaning null strings and
            // false flags.
            if (scheduleDTO.Columns.ContainsKey("ScheduleID"))
            {
                this.ScheduleID = scheduleDTO.Columns["ScheduleID"];
            }
            if (scheduleDTO.Columns.ContainsKey("GatewaySiteID"))
            {
                this.SiteID = scheduleDTO.Columns["GatewaySiteID"];
            }

            if (scheduleDTO.Columns.ContainsKey("PrimaryName"))
            {
                this.PrimaryName = scheduleDTO.Columns["PrimaryName"];
            }
            if (scheduleDTO.Columns.ContainsKey("SecondaryName"))
            {
                this.SecondaryName = scheduleDTO.Columns["SecondaryName"];
            }
            // Extended has to be read before the interval loop because it decides how many
            // numbered groups are required.
            if (scheduleDTO.Columns.ContainsKey("Extended"))
            {
                // Any value other than "1", such as "0", "true" or an empty string, yields false.
                this.Extended = scheduleDTO.Columns["Extended"] == "1" ? true : false;
            }
            if (scheduleDTO.Columns.ContainsKey("AllValid"))
            {
                this.AllValid = scheduleDTO.Columns["AllValid"] == "1" ? true : false;
            }
            // With Extended false, only groups 1 to 4 are read, so columns such as IntervalIndex5
            // are ignored even when present.
            int maxLengthOfIntervalsCount_1 = this.Extended ? 20 : 4;
            this.Intervals = new List<IScheduleInterval>();
            // Unlike the header, every numbered key is required. A missing key throws
            // KeyNotFoundException, and a non-numeric index or time makes int.Parse throw, failing
            // the whole constructor.
            for (int i = 1; i <= maxLengthOfIntervalsCount_1; i++)
            {
                ScheduleInterval interval = new ScheduleInterval();
                // The group number is appended to each key name, so group 3 reads IntervalIndex3
                // and StartTime3. Holiday keys concatenate too: Holiday2 for group 12 is read from
                // Holiday212.
                interval.IntervalIndex = int.Parse(scheduleDTO.Columns["IntervalIndex" + i.ToString()]);
                interval.ScheduleID = scheduleDTO.Columns["ScheduleID" + i.ToString()];
                interval.StartTime = int.Parse(scheduleDTO.Columns["StartTime" + i.ToString()]);
                interval.EndTime = int.Parse(scheduleDTO.Columns["EndTime" + i.ToString()]);
                interval.Monday =  scheduleDTO.Columns["Monday" + i.ToString()] == "1" ? true : false;
                interval.Tuesday = scheduleDTO.Columns["Tuesday" + i.ToString()] == "1" ? true : false;
                interval.Wednesday = scheduleDTO.Columns["Wednesday" + i.ToString()] == "1" ? true : false;
                interval.Thursday = scheduleDTO.Columns["Thursday" + i.ToString()] == "1" ? true : false;
                interval.Friday = scheduleDTO.Columns["Friday" + i.ToString()] == "1" ? true : false;
                interval.Saturday = scheduleDTO.Columns["Saturday" + i.ToString()] == "1" ? true : false;
                interval.Sunday = scheduleDTO.Columns["Sunday" + i.ToString()] == "1" ? true : false;
                interval.Holiday1 = scheduleDTO.Columns["Holiday1" + i.ToString()] == "1" ? true : false;
                interval.Holiday2 = scheduleDTO.Columns["Holiday2" + i.ToString()] == "1" ? true : false;
                interval.Holiday3 = scheduleDTO.Columns["Holiday3" + i.ToString()] == "1" ? true : false;
                interval.Holiday4 = scheduleDTO.Columns["Holiday4" + i.ToString()] == "1" ? true : false;
                
                this.Intervals.Add(interval);
            }
        }
        #region ISchedule Members

        public string ScheduleID { get; set; }

        public string SiteID { get; set; }

        public string PrimaryName { get; set; }

        public string SecondaryName { get; set; }

        public bool Extended { get; set; }

        public List<IScheduleInterval> Intervals { get; set; }

        public bool AllValid { get; set; }

        /// <summary>
        /// The DTO constructor never sets IntervalCount, so it stays 0 however many intervals were
        /// built.
        /// </summary>
        public Int32 IntervalCount { get; set; }	

        #endregion
    }
    #region EventTrigger class
    public class EventTrigger
    {
        public EventTrigger() { }

        /// <summary>
        /// Reads only optional header keys. The ID comes from the TriggerID column, and
        /// DisableTrigger is true only for "1".
        /// </summary>
        public EventTrigger(SmartLinkServiceDTO dto)
        {
            if (dto.Columns.ContainsKey("TriggerID"))
            {
                this.ID = dto.Columns["TriggerID"];
            }
            if (dto.Columns.ContainsKey("PrimaryName"))
            {
                this.PrimaryName = dto.Columns["PrimaryName"];
            }
            if (dto.Columns.ContainsKey("SecondaryName"))
            {
                this.SecondaryName = dto.Columns["SecondaryName"];
            }
            if (dto.Columns.ContainsKey("DisableTrigger"))
            {
                this.DisableTrigger = dto.Columns["DisableTrigger"] == "1" ? true : false;
            }
        }

        public string ID { get; set; }
        public string PrimaryName { get; set; }
        public string SecondaryName { get; set; }
        public bool DisableTrigger { get; set; }
    }
       
    #endregion EventTrigger class
}
