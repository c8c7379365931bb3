/*
 * Wraps four event-trigger service operations (list, add, modify and delete) in the asynchronous
 * Begin/End pattern. Each method first builds a completion closure, then opens the ClientWrapper
 * singleton and starts the Begin call with that closure. The closure ends the call, closes the
 * client, turns the reply into a result and passes it to the caller's delegate. List replies
 * become LightComponent items through BuildListFromDTO, and add replies are reduced to the new
 * trigger's ID. No Dispatcher is used here, so the caller's delegate runs in the service
 * completion context.
 */
namespace Pelreria.Silverlight.EventTrigger
{
    using System;
    using System.Collections.Generic;
    using Pelreria.Silverlight.Common;
    using Pelreria.Silverlight.Common.SmartLinkService;
    

    /// <summary>
    /// Every call opens the shared ClientWrapper and closes it in its own callback, so overlapping
    /// calls share one client.
    /// </summary>
    public class DataManager
    {
        public void GetEventTriggers(string CurrentWebKey, Action<List<LightComponent>> callBack)            
        {
            List<LightComponent> eventTriggers = new List<LightComponent>();

            AsyncCallback Callback =
                delegate(IAsyncResult result)
                {
                    // If the End call throws, the client is still closed; the caller's callback is
                    // skipped and the exception goes on to the application.
                    List<SmartLinkServiceDTO> getResult;
                    try
                    {
                        // End is called on the same singleton client that started the request, so
                        // the client must still be open when the reply arrives.
                        getResult = ClientWrapper.GetInstance().Client.EndGetListOwner(result);
                    }
                    finally
                    {
                        ClientWrapper.GetInstance().Close();
                    }

                    eventTriggers = BuildListFromDTO(getResult);                    
                    // The caller receives the freshly built list, and the list created at the top
                    // of the method is replaced first.
                    callBack.Invoke(eventTriggers);
                };

            // Open comes before Begin, because the Begin call goes through the shared client.
            ClientWrapper.GetInstance().Open();
            // The trigger list is requested from the owner-list operation with the table key
            // "EVENTTRIGGER" and the owner argument "0".
            ClientWrapper.GetInstance().Client.BeginGetListOwner(CurrentWebKey, "EVENTTRIGGER", "0", Callback, null);
        }

        public void AddEventTrigger(string CurrentWebKey, EventTrigger eventTrigger, Action<int?> callback)
        {
            AsyncCallback Callback =
                delegate(IAsyncResult result)
                {
                    List<SmartLinkServiceDTO> addResult;
                    try
                    {
                        addResult = ClientWrapper.GetInstance().Client.EndAddEventTrigger(result);
                    }
                    finally
                    {
                        ClientWrapper.GetInstance().Close();
                    }

                    int value = 0;
                    // The caller always gets a value, never null. A non-numeric ID yields 0, and
                    // an empty result list throws on [0].
                    int.TryParse(addResult[0].Columns["EVENTTRIGGERID"], out value);

                    callback.Invoke(value);
                };

            ClientWrapper.GetInstance().Open();
            // The trigger is converted to a service DTO before the request is sent.
            ClientWrapper.GetInstance().Client.BeginAddEventTrigger(CurrentWebKey, eventTrigger.ToSmartLinkDTO(), Callback, null);
        }

        public void UpdateEventTrigger(string CurrentWebKey, EventTrigger eventTrigger, Action callback)
        {
            AsyncCallback Callback =
                delegate(IAsyncResult result)
                {
                    try
                    {
                        ClientWrapper.GetInstance().Client.EndModifyEventTrigger(result);
                    }
                    finally
                    {
                        ClientWrapper.GetInstance().Close();
                    }

                    // The caller gets no data, only a signal that the modify has finished, and it
                    // is not called if End throws.
                    callback.Invoke();
                };

            ClientWrapper.GetInstance().Open();
            ClientWrapper.GetInstance().Client.BeginModifyEventTrigger(CurrentWebKey, eventTrigger.ToSmartLinkDTO(), Callback, null);
        }

        public void DeleteEventTrigger(string CurrentWebKey, string ID, Action callback)
        {
            AsyncCallback Callback =
                delegate(IAsyncResult result)
                {
                    try
                    {
                        ClientWrapper.GetInstance().Client.EndDeleteEventTrigger(result);
                    }
                    finally
                    {
                        ClientWrapper.GetInstance().Close();
                    }

                    callback.Invoke();
                };

            ClientWrapper.GetInstance().Open();
            // The ID string is passed through to the service unchanged.
            ClientWrapper.GetInstance().Client.BeginDeleteEventTrigger(CurrentWebKey, ID, Callback, null);
        }

        private List<LightComponent> BuildListFromDTO(List<SmartLinkServiceDTO> listDTO)
        {
            List<LightComponent> EventTriggers = new List<LightComponent>();
            LightComponent eventTrigger;

            // An empty reply gives an empty list, and a null reply throws here.
            foreach (SmartLinkServiceDTO r in listDTO)            
            {
                // Each row yields a new item, and only Description and ID are filled in.
                eventTrigger = new LightComponent();
                eventTrigger.Description = r.Columns["DESCRIPTION"];
                // Items take their ID from PKDATA, while EventTrigger reads TriggerID. A missing
                // or non-numeric PKDATA throws and loses the whole list.
                eventTrigger.ID = int.Parse(r.Columns["PKDATA"]);

                EventTriggers.Add(eventTrigger);
            }

            return EventTriggers;
        }         
    }
}
