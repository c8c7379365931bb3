/*
 * Sends door and elevator commands, each as a parameter list that begins with WEBKEY and COMMAND
 * and is passed to SendCommandAndGetResult; every reply is discarded. Single-command methods
 * identify a door or door group and, for elevators, may add a floor group ID, a delay or a force
 * flag. Floor-wise methods take a comma-separated floor list and send a separate command per
 * entry, in list order, so N floors cost N commands. The door ID parameter is spelled DOORID in
 * some commands and DoorID in others, and each is sent exactly as written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Web.Configuration;

 
namespace Pelreria.SmartLinkSDK.DAL
{
    public partial class DataService
    {
        /// <summary>
        /// Locks the whole elevator door in one command, with no floor or floor-group parameter.
        /// </summary>
        public static void LockElevatorDoor(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "LOCKELEVATORDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" });
            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Locks floors one at a time: for "3,4", two LOCKELEVATORFLOORS commands go out, with
        /// FLOORID 3 and then 4.
        /// </summary>
        public static void LockElevatorDoorwise(string SessionKey, int componentID, string floorList)
        {
            // Entries are not trimmed or checked, so "3, 4" sends " 4" and a trailing comma sends
            // an empty FLOORID. An empty floorList still sends one command with an empty FLOORID,
            // and a null floorList throws NullReferenceException.
            string[] floorID = floorList.Split(',');

            // Count<string>() here equals the array's Length; if a send throws, the loop stops,
            // leaving earlier floors already sent and later ones unsent.
            for (int i = 0; i < floorID.Count<string>(); i++)
            {
                var floor = floorID[i];

                List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
                commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
                commandParams.Add(new SmartLinkCommandParam { Value = "LOCKELEVATORFLOORS", Name = "COMMAND" });
                commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" });
                commandParams.Add(new SmartLinkCommandParam { Value = floor, Name = "FLOORID" });

                SendCommandAndGetResult(commandParams);                
            }
            
        }

        /// <summary>
        /// Unlocks the elevator door for one floor group rather than a floor list.
        /// </summary>
        public static void UnlockElevatorDoor(string SessionKey, int componentID, int floorGroupID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "UNLOCKELEVATORDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" });
            commandParams.Add(new SmartLinkCommandParam { Value = floorGroupID.ToString(), Name = "FLOORGROUPID" });
            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Uses the same per-floor loop and splitting rules as the lock variant, sending
        /// UNLOCKELEVATORFLOORS.
        /// </summary>
        public static void UnlockElevatorFloorWise (string SessionKey, int componentID, string floorList)
        {
            string[] floorID = floorList.Split(',');

            for (int i = 0; i < floorID.Count<string>(); i++)
            {
                var floor = floorID[i];

                List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam> {
                    new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" },
                    new SmartLinkCommandParam { Value = "UNLOCKELEVATORFLOORS", Name = "COMMAND" },
                    new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" },
                    new SmartLinkCommandParam { Value = floor, Name = "FLOORID" }
               };

                SendCommandAndGetResult(commandParams);
            }
        }

        /// <summary>
        /// doorDelay is repeated unchanged in every per-floor command, so each listed floor gets
        /// the same delay.
        /// </summary>
        public static void UnlockTemporaryElevatorFloorWise (string SessionKey, int componentID, string floorList, int doorDelay)
        {
            string[] floorID = floorList.Split(',');

            for (int i = 0; i < floorID.Count<string>(); i++)
            {
                var floor = floorID[i];

                List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam> {
                    new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" },
                    new SmartLinkCommandParam { Value = "TEMPORARYUNLOCKELEVATORFLOORS", Name = "COMMAND" },
                    new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" },
                    new SmartLinkCommandParam { Value = floor, Name = "FLOORID" },
                    new SmartLinkCommandParam { Value = doorDelay.ToString(), Name = "DOORDELAY" }
                };

                SendCommandAndGetResult(commandParams);
            }
        }

        /// <summary>
        /// Grants one-time access per listed floor, with one ONETIMEACCESSELEVATORFLOORS command
        /// for each.
        /// </summary>
        public static void DoorElevatorOneTimeAccessFloorWise(string SessionKey, int componentID, string floorList)
        {
            string[] floorID = floorList.Split(',');

            for (int i = 0; i < floorID.Count<string>(); i++)
            {
                var floor = floorID[i];

                List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam> {
                    new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" },
                    new SmartLinkCommandParam { Value = "ONETIMEACCESSELEVATORFLOORS", Name = "COMMAND" },
                    new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" },
                    new SmartLinkCommandParam { Value = floor, Name = "FLOORID" }
                 };

                SendCommandAndGetResult(commandParams);
            }
        }

        /// <summary>
        /// Disables each listed floor with its own command; splitting rules match the other
        /// floor-wise methods.
        /// </summary>
        public static void DisableElevatorFloorWise(string SessionKey, int componentID, string floorList)
        {
            string[] floorID = floorList.Split(',');

            for (int i = 0; i < floorID.Count<string>(); i++)
            {
                var floor = floorID[i];

                List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam> {
                    new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" },
                    new SmartLinkCommandParam { Value = "DISABLEELEVATORFLOORS", Name = "COMMAND" },
                    new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" },
                    new SmartLinkCommandParam { Value = floor, Name = "FLOORID" }
                };

                SendCommandAndGetResult(commandParams);
            }
        }

        /// <summary>
        /// Temporary unlock of the whole door for a floor group; its COMMAND text differs in form
        /// from the floor-wise TEMPORARYUNLOCKELEVATORFLOORS, and each string is sent as written.
        /// </summary>
        public static void UnlockTemporaryElevatorDoor(string SessionKey, int componentID, int floorGroupID, int doorDelay)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "UNLOCKTEMPOELEVATORDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DOORID" });
            commandParams.Add(new SmartLinkCommandParam { Value = floorGroupID.ToString(), Name = "FLOORGROUPID" });
            commandParams.Add(new SmartLinkCommandParam { Value = doorDelay.ToString(), Name = "DOORDELAY" });
            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// The door ID goes out under the mixed-case name DoorID here, as in the one-time-access
        /// and elevator return methods below.
        /// </summary>
        public static void DoorReturnToSchedule(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "RETURNSCHEDULEDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DoorID" });

            SendCommandAndGetResult(commandParams);
        }

        public static void DoorOneTimeAccess(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "ONETIMEACCESSDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DoorID" });
            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Elevator one-time access targets a floor group; DoorElevatorOneTimeAccessFloorWise
        /// handles individual floors.
        /// </summary>
        public static void DoorElevatorOneTimeAccess(string SessionKey, int componentID, int floorGroupID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "ONETIMEACCESSELEVATORDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DoorID" });
            commandParams.Add(new SmartLinkCommandParam { Value = floorGroupID.ToString(), Name = "FLOORGROUPID" });
            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// One of two overloads: this one returns the whole elevator door to schedule in one
        /// command, and the next sends RETURNSCHEDULEELEVATORFLOORS once per listed floor.
        /// </summary>
        public static void ElevatorReturnToSchedule(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "RETURNSCHEDULEELEVATORDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DoorID" });
            SendCommandAndGetResult(commandParams);
        }

        public static void ElevatorReturnToSchedule(string SessionKey, int componentID, string floorList)
        {
            string[] floorID = floorList.Split(',');

            for (int i = 0; i < floorID.Count<string>(); i++)
            {
                var floor = floorID[i];

                List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam> {
                    new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" },
                    new SmartLinkCommandParam { Value = "RETURNSCHEDULEELEVATORFLOORS", Name = "COMMAND" },
                    new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DoorID" },
                    new SmartLinkCommandParam { Value = floor, Name = "FLOORID" }
                 };

                SendCommandAndGetResult(commandParams);
            }
        }

        /// <summary>
        /// Targets a door group, sent as DoorGroupID, not a single door.
        /// </summary>
        public static void ElevatorReturnToScheduleDoorGroup(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "RETURNSCHEDULEELEVATORDOORGROUP", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "DoorGroupID" });
            // forceSend is encoded as "1" or "0", the only two values this method sends.
            commandParams.Add(new SmartLinkCommandParam { Value = forceSend ? "1" : "0", Name = "ForceSend" });
            SendCommandAndGetResult (commandParams);
        }
    }
}
