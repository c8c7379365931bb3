/*
 * Runs schedule and site requests against a remote service through the shared client returned by
 * ClientWrapper.GetInstance(). Each public method opens that client and starts an asynchronous
 * Begin call with a completion delegate. The delegate ends the call, closes the client, turns the
 * result into LightComponent lists, a Schedule or an id, and hands it to the caller's callback.
 * Only GetSitesAsync catches exceptions and reports them through ResponseArgs; the other methods
 * pass null ResponseArgs on success.
 */
using System;
using System.Collections.Generic;
using Pelreria.Silverlight.Common;
using Pelreria.Silverlight.Common.SmartLinkService;


namespace Pelreria.Silverlight.Schedule
{
    public class DataManager
    {
        /// <summary>
        /// Passed as the second argument of the list calls to choose which list the service
        /// returns; GSISITE is used for sites, SCHEDULE for schedules.
        /// </summary>
        private const string CO_SCHEDULE = "SCHEDULE";
        private const string CO_GSISITE = "GSISITE";


        /// <summary>
        /// On success the callback gets the built list and an OK ResponseArgs; if starting or
        /// ending the request throws, the client is closed and the callback gets null with the
        /// exception message.
        /// </summary>
        public void GetSitesAsync(string CurrentWebKey, System.Action<List<LightComponent>, ResponseArgs> callBack)
        {
            List<LightComponent> sites = new List<LightComponent>();
            AsyncCallback cb = new AsyncCallback((result) =>
            {
                // Runs on completion; a failed request closes the client and, as a failure to start
                // it does, gives the callback null with the exception message.
                List<SmartLinkServiceDTO> list;
                try
                {
                    list = ClientWrapper.GetInstance().Client.EndGetListOwner(result);
                }
                catch (Exception e)
                {
                    ClientWrapper.GetInstance().Close();
                    callBack(null, new ResponseArgs() { IsError = true, Message = e.Message });
                    return;
                }
                // The client is closed before the list is built, so an exception thrown by
                // BuildListFromDTO leaves the completion delegate without reaching callBack.
                ClientWrapper.GetInstance().Close();

                sites = BuildListFromDTO(list);
                ResponseArgs args = new ResponseArgs();
                args.IsError = false;
                args.Message = "OK";
                callBack(sites, args);

            });

            try
            {
                ClientWrapper.GetInstance().Open();
                // Sends the string "-1" in the position where GetSchedulesBySiteAsync sends the
                // site id.
                ClientWrapper.GetInstance().Client.BeginGetListOwner(CurrentWebKey, CO_GSISITE, "-1", cb, null);

            }
            catch (Exception e)
            {
                ClientWrapper.GetInstance().Close();

                ResponseArgs args = new ResponseArgs();
                args.IsError = true;
                args.Message = e.Message;
                callBack(null, args);
            }


        }
        /// <summary>
        /// Has no catch. An exception from Open or Begin reaches the caller directly, and one from
        /// End leaves the completion delegate after the finally closes the client, so callBack is
        /// not invoked.
        /// </summary>
        public void GetSchedulesBySiteAsync(int siteID, string CurrentWebKey, System.Action<List<LightComponent>, ResponseArgs> callBack)
        {
            List<LightComponent> schedules =new List<LightComponent>();
            AsyncCallback cb = new AsyncCallback((result) =>
            {
                List<SmartLinkServiceDTO> list;
                try
                {
                    list = ClientWrapper.GetInstance().Client.EndGetListOwner(result);
                }
                finally
                {
                    // The finally closes the client whether End returns or throws, keeping every
                    // Open paired with a Close.
                    ClientWrapper.GetInstance().Close();
                }

                schedules=BuildListFromDTO(list);
                callBack(schedules,null);

            });

            ClientWrapper.GetInstance().Open();
            ClientWrapper.GetInstance().Client.BeginGetListOwner(CurrentWebKey, CO_SCHEDULE, siteID.ToString(), cb, null);


        }

        /// <summary>
        /// Uses the extended list call with an empty third argument and an explicit column list. It
        /// reports errors the same way as GetSchedulesBySiteAsync.
        /// </summary>
        public void GetAllSchedules(string CurrentWebKey, System.Action<List<LightComponent>, ResponseArgs> callBack)
        {
            List<LightComponent> schedules = new List<LightComponent>();
            AsyncCallback cb = new AsyncCallback((result) =>
            {
                List<SmartLinkServiceDTO> list;
                try
                {
                    list = ClientWrapper.GetInstance().Client.EndGetListOwnerExtended(result);
                }
                finally
                {
                    ClientWrapper.GetInstance().Close();
                }

                schedules = BuildListFromDTO(list);
                callBack(schedules, null);

            });
             ClientWrapper.GetInstance().Open();
            // These three names are the optional columns BuildListFromDTO copies into GSI, Info1
            // and Info2 when they are present.
            List<string> columns = new List<string>();
            columns.Add("GSI");
            columns.Add("INFO1");
            columns.Add("INFO2");
          
            ClientWrapper.GetInstance().Client.BeginGetListOwnerExtended(CurrentWebKey, CO_SCHEDULE,string.Empty,columns,false, cb, null);


        }

        /// <summary>
        /// Deletes by CurrentSchedule.ScheduleID and gives the callback null when End completes
        /// without throwing; no result is returned.
        /// </summary>
        public void DeleteSchedule(string CurrentWebKey,Schedule CurrentSchedule, System.Action<ResponseArgs> callback)
        {
            AsyncCallback callBack = new AsyncCallback((result) =>
            {
                 try
                 {
                     ClientWrapper.GetInstance().Client.EndDeleteSchedule(result);
                 }
                 finally
                 {
                     ClientWrapper.GetInstance().Close();
                 }
                callback(null);
            });
            ClientWrapper.GetInstance().Open();
           ClientWrapper.GetInstance().Client.BeginDeleteSchedule(CurrentWebKey,  CurrentSchedule.ScheduleID, callBack, null);


        }
        /// <summary>
        /// Sends the schedule converted by ToSmartLinkDTO and calls back with null once
        /// EndModifySchedule returns.
        /// </summary>
        public void UpdateSchedule(string CurrentWebKey,Schedule schedule, System.Action<ResponseArgs> callBack)
        {
            
            AsyncCallback cb = new AsyncCallback((result) =>
                {
                    try
                    {
                        ClientWrapper.GetInstance().Client.EndModifySchedule(result);
                    }
                    finally
                    {
                        ClientWrapper.GetInstance().Close();
                    }
                    callBack(null);
                });
            ClientWrapper.GetInstance().Open();
            ClientWrapper.GetInstance().Client.BeginModifySchedule(CurrentWebKey, schedule.ToSmartLinkDTO(), cb, null);

        }

        /// <summary>
        /// Adds the converted schedule and reports the new id that the service returns in the first
        /// row.
        /// </summary>
        public void AddSchedule(string CurrentWebKey, Schedule schedule, System.Action<int?,ResponseArgs> callback)
        {
            
            AsyncCallback cb = new AsyncCallback((result) =>
                {
                    List<SmartLinkServiceDTO> sch;
                    try
                    {
                        sch = ClientWrapper.GetInstance().Client.EndAddSchedule(result);
                    }
                    finally
                    {
                        ClientWrapper.GetInstance().Close();
                    }
                    // If the SCHEDULEID text is not an integer, TryParse sets scheduleID to 0 and
                    // the callback receives 0; for "42" it receives 42. Reading sch[0] requires
                    // the service to return at least one row.
                    var scheduleID = 0;
                    int.TryParse(sch[0].Columns["SCHEDULEID"], out scheduleID);
                    callback(scheduleID,null);
                });
            ClientWrapper.GetInstance().Open();
            ClientWrapper.GetInstance().Client.BeginAddSchedule(CurrentWebKey, schedule.ToSmartLinkDTO(), cb, null);
        }


        /// <summary>
        /// Builds a Schedule by passing the whole returned DTO list to its constructor.
        /// </summary>
        public void GetSchedule(string CurrentWebKey,string ScheduleID, Action<Schedule, ResponseArgs> callback)
        {
            AsyncCallback cb = new AsyncCallback((result) =>
                {
                    List<SmartLinkServiceDTO> schedule;
                    try
                    {
                        schedule = ClientWrapper.GetInstance().Client.EndGetSchedule(result);
                    }
                    finally
                    {
                        ClientWrapper.GetInstance().Close();
                    }
                    Schedule s = new Schedule(schedule);
                    callback(s, null);
                });

            ClientWrapper.GetInstance().Open();
            ClientWrapper.GetInstance().Client.BeginGetSchedule(CurrentWebKey, ScheduleID, cb, null);
        }

        #region Private Methods
        /// <summary>
        /// Produces one LightComponent per DTO, in input order, and an empty list for empty input.
        /// Every DTO must carry DESCRIPTION and PKDATA. PKDATA goes through int.Parse, so "17"
        /// becomes ID 17, while non-numeric text throws a FormatException out of the completion
        /// delegate.
        /// </summary>
        private List<LightComponent> BuildListFromDTO(List<SmartLinkServiceDTO> listDTO)
        {
            List<LightComponent> list = new List<LightComponent>();
            LightComponent s;
             foreach (SmartLinkServiceDTO item in listDTO)
             {
                s = new LightComponent();
                s.Description = item.Columns["DESCRIPTION"];
                s.ID = int.Parse(item.Columns["PKDATA"]);
                // GSI, INFO1 and INFO2 appear only when the columns were requested, as in
                // GetAllSchedules. When they are absent, these properties keep their defaults.
                if (item.Columns.ContainsKey("GSI"))
                 {
                     s.GSI = item.Columns["GSI"];

                 }
                 if (item.Columns.ContainsKey("INFO1"))
                 {
                     s.Info1 = item.Columns["INFO1"];
                 }
                 if (item.Columns.ContainsKey("INFO2"))
                 {
                     s.Info2 = item.Columns["INFO2"];
                 }
                  list.Add(s);
             }
                
             return list;
        }
        #endregion
    }
}
