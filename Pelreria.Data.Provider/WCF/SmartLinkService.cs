/*
 * Turns each SOAP call into one library call and back. The key is decrypted into a fresh
 * UserLoginInfo on every call through User. Request DTOs become entities through To<T> or through
 * an entity's own DTO constructor. Replies go through Rows when the operation returns rows and
 * through Check when it returns nothing, and both raise the library's error before any data is
 * read. GetSchedule's reply is flattened by hand in ScheduleDTO instead. The customization
 * operations work on files through CustomizationManager and map its items to the contract classes
 * with Items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Pelreria.Data.Provider.Base;
using Pelreria.Data.Provider.Interface;
using Pelreria.Encrypt;
using Custom = Pelreria.Data.Provider.Base.Customization;

namespace Pelreria.Data.Provider.WCF
{
    /// <summary>
    /// The SOAP service of the Silverlight front ends, served by WebStation as SmartLinkService.svc.
    /// Each operation decrypts the web key, makes the SmartDllConnections or CustomizationManager
    /// call of the same purpose and returns the reply rows as SmartLinkServiceDTOs; a SmartLink
    /// error comes back as the fault of the exception ExceptionHelper throws for it.
    /// </summary>
    public class SmartLinkService : ISmartLinkServiceContract
    {
        /// <summary>
        /// This is the only field, and every operation of this instance goes through it. Each call
        /// passes its own login, so no operator state is kept here.
        /// </summary>
        private SmartDllConnections connections = new SmartDllConnections();

        #region Helpers

        /// <summary>
        /// The operator's login with the web key that WebStation's Encryptor put in the page,
        /// decrypted with EncryptUtil and the same EncryptionKey setting.
        /// </summary>
        private static UserLoginInfo User(string EncryptedWebKey)
        {
            // Nothing is cached: every operation decrypts the key again, so the EncryptionKey
            // setting must match the one used to encrypt the key on every call.
            return new UserLoginInfo() { WebKey = new EncryptUtil().Decrypt(EncryptedWebKey, ConfigurationManager.AppSettings["EncryptionKey"]) };
        }

        /// <summary>
        /// The reply rows, one DTO each with the columns the row holds; an error reply throws. The
        /// library names columns in upper case: one that matches a name given, whatever the case,
        /// takes that name, as the front end reads it.
        /// </summary>
        private static List<SmartLinkServiceDTO> Rows(ReturnSendData result, params string[] names)
        {
            // This must come first, so that an error reply becomes an exception here before
            // Tables[0] is read.
            ExceptionHelper.HandleResultException(result);
            // Only the first table is read, and no rows gives an empty list. DBNull cells are left
            // out, so their key is missing rather than empty. Other values go through ToString,
            // which formats dates and numbers in the thread's current culture. Example: with names
            // PrimaryName, a column PRIMARYNAME becomes the key PrimaryName, while HOLIDAYDATE
            // keeps its upper-case name.
            return result.dataSet.Tables[0].Rows.Cast<DataRow>().Select(row => new SmartLinkServiceDTO()
            {
                Columns = row.Table.Columns.Cast<DataColumn>().Where(c => row[c] != DBNull.Value)
                    .ToDictionary(c => names.FirstOrDefault(n => n.Equals(c.ColumnName, StringComparison.OrdinalIgnoreCase)) ?? c.ColumnName, c => row[c].ToString())
            }).ToList();
        }

        /// <summary>
        /// For operations that return nothing: raises the reply's error, if any, and otherwise
        /// drops the reply.
        /// </summary>
        private static void Check(ReturnSendData result)
        {
            ExceptionHelper.HandleResultException(result);
        }

        /// <summary>
        /// An entity from a DTO: each column sets the property of its name (any case); an unknown
        /// ...ID column is the entity's own id (PKDATA), as SiteID is for Site.
        /// </summary>
        private static T To<T>(SmartLinkServiceDTO dto) where T : new()
        {
            // T needs a public parameterless constructor. Properties with no matching column keep
            // their defaults.
            T item = new T();
            foreach (KeyValuePair<string, string> column in dto.Columns)
            {
                // Example: for the key doorid, a property DoorID matches despite the case. The
                // PKDATA fallback is tried only when no property of the key's name exists, and if
                // T has no PKDATA either, the column is dropped. Several unmatched ...ID keys all
                // write PKDATA, and the one enumerated last wins.
                PropertyInfo property = typeof(T).GetProperty(column.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                    ?? (column.Key.EndsWith("ID", StringComparison.OrdinalIgnoreCase) ? typeof(T).GetProperty("PKDATA") : null);
                // Only string and int properties are set; others are skipped without error. For an
                // int, the text goes through Convert.ChangeType, so 12 becomes 12, but an empty or
                // non-numeric value throws FormatException and fails the whole call.
                if (property != null && (property.PropertyType == typeof(string) || property.PropertyType == typeof(int)))
                    property.SetValue(item, Convert.ChangeType(column.Value, property.PropertyType), null);
            }
            return item;
        }

        /// <summary>
        /// The schedule with the upper-case keys the Schedule front end reads: flags of the schedule as
        /// "1"/"0", day flags of each interval as "True"/"False", intervals numbered from 1.
        /// </summary>
        private static SmartLinkServiceDTO ScheduleDTO(Schedule schedule)
        {
            // A null list is treated as empty, which gives INTERVALCOUNT 0 and no interval keys.
            List<IScheduleInterval> intervals = schedule.Intervals ?? new List<IScheduleInterval>();
            Dictionary<string, string> columns = new Dictionary<string, string>()
            {
                { "SCHEDULEID", schedule.ScheduleID }, { "GATEWAYSITEID", schedule.SiteID },
                { "PRIMARYNAME", schedule.PrimaryName }, { "SECONDARYNAME", schedule.SecondaryName },
                { "ALLVALID", Util.CastBoolToSmartLinkBool(schedule.AllValid) }, { "EXTENDED", Util.CastBoolToSmartLinkBool(schedule.Extended) },
                { "INTERVALCOUNT", intervals.Count.ToString() }
            };
            // The suffix is the position in the list, not IntervalIndex. The second interval's
            // start goes under STARTTIME2 whatever its IntervalIndex holds.
            for (int i = 1; i <= intervals.Count; i++)
            {
                IScheduleInterval interval = intervals[i - 1];
                // These values are kept in the same order as the names below. A value moved in one
                // array and not the other lands under the wrong key.
                string[] values = { interval.IntervalIndex.ToString(), interval.StartTime.ToString(), interval.EndTime.ToString(),
                    interval.Sunday.ToString(), interval.Monday.ToString(), interval.Tuesday.ToString(), interval.Wednesday.ToString(), interval.Thursday.ToString(),
                    interval.Friday.ToString(), interval.Saturday.ToString(), interval.Holiday1.ToString(), interval.Holiday2.ToString(), interval.Holiday3.ToString(), interval.Holiday4.ToString() };
                string[] names = { "INTERVALINDEX", "STARTTIME", "ENDTIME", "SUNDAY", "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY", "HOLIDAY1", "HOLIDAY2", "HOLIDAY3", "HOLIDAY4" };
                // Example: for i = 3, FRIDAY becomes FRIDAY3.
                for (int n = 0; n < names.Length; n++)
                    columns[names[n] + i] = values[n];
            }
            return new SmartLinkServiceDTO() { Columns = columns };
        }

        /// <summary>
        /// Each item is cast to ISaveToFileContent for its file name, and one that does not
        /// implement it throws InvalidCastException. The int ID is sent as its decimal string.
        /// </summary>
        private static T[] Items<T>(IEnumerable<Custom.ICustomizable> items) where T : CustomItem, new()
        {
            return items.Select(i => new T() { ID = i.ID.ToString(), DefaultFileName = ((Custom.ISaveToFileContent)i).FileName }).ToArray();
        }

        #endregion

        #region Schedules, event triggers, access levels, holidays

        /// <summary>
        /// Schedules, event triggers and sites are built by their own DTO constructors. Access
        /// levels, cards, doors, relays, inputs, outputs and controllers go through To&lt;T&gt;.
        /// </summary>
        public List<SmartLinkServiceDTO> AddSchedule(string EncryptedWebKey, SmartLinkServiceDTO scheduleDTO)
        {
            return Rows(connections.AddSchedule(User(EncryptedWebKey), new Schedule(scheduleDTO)));
        }

        public void ModifySchedule(string EncryptedWebKey, SmartLinkServiceDTO scheduleDTO)
        {
            Check(connections.ModifySchedule(User(EncryptedWebKey), new Schedule(scheduleDTO)));
        }

        public void DeleteSchedule(string EncryptedWebKey, string ScheduleID)
        {
            Check(connections.DeleteSchedule(User(EncryptedWebKey), ScheduleID));
        }

        public List<SmartLinkServiceDTO> GetSchedule(string EncryptedWebKey, string scheduleID)
        {
            Schedule schedule = connections.GetSchedule(User(EncryptedWebKey), scheduleID);
            // The Schedule itself carries the reply status, so it is checked before ScheduleDTO
            // reads it. Its intervals need numbered keys, which Rows cannot produce.
            Check(schedule);
            return new List<SmartLinkServiceDTO>() { ScheduleDTO(schedule) };
        }

        public List<SmartLinkServiceDTO> AddEventTrigger(string EncryptedWebKey, SmartLinkServiceDTO eventTriggerDTO)
        {
            return Rows(connections.AddEventTrigger(User(EncryptedWebKey), new EventTrigger(eventTriggerDTO)));
        }

        public void ModifyEventTrigger(string EncryptedWebKey, SmartLinkServiceDTO eventTriggerDTO)
        {
            Check(connections.ModifyEventTrigger(User(EncryptedWebKey), new EventTrigger(eventTriggerDTO)));
        }

        public List<SmartLinkServiceDTO> GetEventTrigger(string EncryptedWebKey, string eventTriggerID)
        {
            return Rows(connections.GetEventTrigger(User(EncryptedWebKey), eventTriggerID));
        }

        public void DeleteEventTrigger(string EncryptedWebKey, string EventTriggerID)
        {
            Check(connections.DeleteEventTrigger(User(EncryptedWebKey), EventTriggerID));
        }

        public List<SmartLinkServiceDTO> AddAccessLevel(string EncryptedWebKey, SmartLinkServiceDTO accessLevelDTO)
        {
            return Rows(connections.AddAccessLevel(User(EncryptedWebKey), To<AccessLevel>(accessLevelDTO)));
        }

        public void ModifyAccessLevel(string EncryptedWebKey, SmartLinkServiceDTO accessLevelDTO)
        {
            Check(connections.ModifyAccessLevel(User(EncryptedWebKey), To<AccessLevel>(accessLevelDTO)));
        }

        public List<SmartLinkServiceDTO> GetAccessLevel(string EncryptedWebKey, string accessLevelID)
        {
            return Rows(connections.GetAccessLevel(User(EncryptedWebKey), accessLevelID));
        }

        public List<SmartLinkServiceDTO> AddHoliday(string EncryptedWebKey, SmartLinkServiceDTO holidayDTO)
        {
            // The holiday DTO goes to the library as it is, with no entity built from it, and
            // ModifyHoliday does the same.
            return Rows(connections.AddHoliday(User(EncryptedWebKey), holidayDTO));
        }

        public void ModifyHoliday(string EncryptedWebKey, SmartLinkServiceDTO holidayDTO)
        {
            Check(connections.ModifyHoliday(User(EncryptedWebKey), holidayDTO));
        }

        /// <summary>
        /// The holiday with the keys the Holidays front end writes and reads back.
        /// </summary>
        public List<SmartLinkServiceDTO> GetHolidayByID(string EncryptedWebKey, string holidayID)
        {
            // Example: a column HOLIDAYDATE comes back as HolidayDate. Columns not named in this
            // list keep the library's upper-case names.
            return Rows(connections.GetHolidayByID(User(EncryptedWebKey), holidayID), "PrimaryName", "SecondaryName", "HolidayDate", "HolidayRange", "HolidayRecurring");
        }

        public void DeleteHoliday(string EncryptedWebKey, int holidayID)
        {
            Check(connections.DeleteHoliday(User(EncryptedWebKey), holidayID));
        }

        #endregion

        #region Cards

        public List<SmartLinkServiceDTO> AddCard(string EncryptedWebKey, SmartLinkServiceDTO cardDTO)
        {
            return Rows(connections.AddCard(User(EncryptedWebKey), To<UserCard>(cardDTO)));
        }

        public List<SmartLinkServiceDTO> AddModifyCard(string EncryptedWebKey, SmartLinkServiceDTO cardDTO)
        {
            return Rows(connections.AddModifyCard(User(EncryptedWebKey), To<UserCard>(cardDTO)));
        }

        public List<SmartLinkServiceDTO> DeleteCardByNumber(string EncryptedWebKey, SmartLinkServiceDTO cardDTO)
        {
            return Rows(connections.DeleteCardByNumber(User(EncryptedWebKey), To<UserCard>(cardDTO)));
        }

        public List<SmartLinkServiceDTO> GetLastAddedCard(string EncryptedWebKey)
        {
            return Rows(connections.GetLastAddedCard(User(EncryptedWebKey)));
        }

        public List<SmartLinkServiceDTO> GetCardInfoCSV(string EncryptedWebKey, string[] ids)
        {
            return Rows(connections.GetCardInfoCSV(User(EncryptedWebKey), ids));
        }

        /// <summary>
        /// The signature captured on the card form.
        /// </summary>
        public void UploadCardCapturePicture(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID)
        {
            // Arguments are evaluated left to right, so the key is decrypted before cardID is
            // parsed. A non-numeric cardID throws FormatException, and nothing reaches the
            // library. The content type is fixed to image/jpeg. imageData goes by ref, so the
            // library may replace the local array.
            Check(connections.SetCardSignature(User(EncryptedWebKey), Int32.Parse(cardID), imageLength, ref imageData, "image/jpeg"));
        }

        public void UploadCardPictureFromFile(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID, string ContentType)
        {
            // Unlike the signature upload, cardID is not parsed: it goes as the card's PKDATA
            // string, and the client's ContentType is passed on.
            Check(connections.SetCardPicture(User(EncryptedWebKey), new UserCard() { PKDATA = cardID }, imageLength, ref imageData, ContentType));
        }

        #endregion

        #region Doors, relays, inputs, outputs, controllers, sites

        public List<SmartLinkServiceDTO> GetDoor(string EncryptedWebKey, string doorID)
        {
            return Rows(connections.GetDoor(User(EncryptedWebKey), doorID));
        }

        public List<SmartLinkServiceDTO> GetDoorById(string EncryptedWebKey, string doorID)
        {
            return Rows(connections.GetDoorById(User(EncryptedWebKey), doorID));
        }

        public List<SmartLinkServiceDTO> GetDoorList(string EncryptedWebKey, string ownerID)
        {
            // A door list is the owner list with component DOOR.
            return Rows(connections.GetListOwner(User(EncryptedWebKey), "DOOR", ownerID));
        }

        public void ModifyDoor(string EncryptedWebKey, SmartLinkServiceDTO doorDTO)
        {
            Check(connections.ModifyDoor(User(EncryptedWebKey), To<Door>(doorDTO)));
        }

        public void DeleteDoor(string EncryptedWebKey, int doorID)
        {
            Check(connections.DeleteDoor(User(EncryptedWebKey), doorID));
        }

        public List<SmartLinkServiceDTO> GetRelay(string EncryptedWebKey, string relayID)
        {
            return Rows(connections.GetRelay(User(EncryptedWebKey), relayID));
        }

        public void ModifyRelay(string EncryptedWebKey, SmartLinkServiceDTO relayDTO)
        {
            Check(connections.ModifyRelay(User(EncryptedWebKey), To<Relay>(relayDTO)));
        }

        public void DeleteRelay(string EncryptedWebKey, int relayID)
        {
            Check(connections.DeleteRelay(User(EncryptedWebKey), relayID));
        }

        public List<SmartLinkServiceDTO> GetInput(string EncryptedWebKey, string inputID)
        {
            return Rows(connections.GetInput(User(EncryptedWebKey), inputID));
        }

        public void ModifyInput(string EncryptedWebKey, SmartLinkServiceDTO inputDTO)
        {
            Check(connections.ModifyInput(User(EncryptedWebKey), To<Input>(inputDTO)));
        }

        public void DeleteInput(string EncryptedWebKey, int inputID)
        {
            Check(connections.DeleteInput(User(EncryptedWebKey), inputID));
        }

        public List<SmartLinkServiceDTO> GetOutput(string EncryptedWebKey, string outputID)
        {
            return Rows(connections.GetOutput(User(EncryptedWebKey), outputID));
        }

        public void ModifyOutput(string EncryptedWebKey, SmartLinkServiceDTO outputDTO)
        {
            Check(connections.ModifyOutput(User(EncryptedWebKey), To<Output>(outputDTO)));
        }

        public void DeleteOutput(string EncryptedWebKey, int outputID)
        {
            Check(connections.DeleteOutput(User(EncryptedWebKey), outputID));
        }

        public List<SmartLinkServiceDTO> GetController(string EncryptedWebKey, string controllerID)
        {
            return Rows(connections.GetController(User(EncryptedWebKey), controllerID));
        }

        public void ModifyController(string EncryptedWebKey, SmartLinkServiceDTO controllerDTO)
        {
            Check(connections.ModifyController(User(EncryptedWebKey), To<Controller>(controllerDTO)));
        }

        public List<SmartLinkServiceDTO> AddControllerToSite(string EncryptedWebKey, int siteID, SmartLinkServiceDTO controllerDTO)
        {
            // The site comes from the separate siteID argument, while the DTO's columns become the
            // Controller through To<T>.
            return Rows(connections.AddControllerToSite(User(EncryptedWebKey), siteID, To<Controller>(controllerDTO)));
        }

        public List<SmartLinkServiceDTO> GetReaderDriver(string EncryptedWebKey, int controllerTypeID)
        {
            return Rows(connections.GetReaderDriver(User(EncryptedWebKey), controllerTypeID));
        }

        public List<SmartLinkServiceDTO> AddSite(string EncryptedWebKey, SmartLinkServiceDTO siteDTO)
        {
            return Rows(connections.AddSite(User(EncryptedWebKey), new Site(siteDTO)));
        }

        public List<SmartLinkServiceDTO> ModifySite(string EncryptedWebKey, SmartLinkServiceDTO siteDTO)
        {
            // This is the only modify operation that answers with reply rows.
            return Rows(connections.ModifySite(User(EncryptedWebKey), new Site(siteDTO)));
        }

        public List<SmartLinkServiceDTO> GetSite(string EncryptedWebKey, string siteID)
        {
            return Rows(connections.GetSite(User(EncryptedWebKey), siteID));
        }

        #endregion

        #region Lists, accounts, events

        public List<SmartLinkServiceDTO> GetList(string EncryptedWebKey, string COMPONENTID)
        {
            return Rows(connections.GetList(User(EncryptedWebKey), COMPONENTID));
        }

        public List<SmartLinkServiceDTO> GetListOwner(string EncryptedWebKey, string component, string ownerID)
        {
            return Rows(connections.GetListOwner(User(EncryptedWebKey), component, ownerID));
        }

        /// <summary>
        /// The list with each extended field under its name, as the front ends read it; the library
        /// answers them tab-separated in EXTENDEDFIELD, in the order asked.
        /// </summary>
        public List<SmartLinkServiceDTO> GetListOwnerExtended(string EncryptedWebKey, string component, string ownerID, string[] extendedFields, bool includesUndefined)
        {
            List<SmartLinkServiceDTO> rows = Rows(connections.GetListOwner(User(EncryptedWebKey), component, ownerID, extendedFields, includesUndefined));
            // Rows without EXTENDEDFIELD are left as they are, including rows whose cell was
            // DBNull and was therefore dropped by Rows. A null extendedFields leaves every row
            // unchanged.
            foreach (SmartLinkServiceDTO row in rows.Where(r => extendedFields != null && r.Columns.ContainsKey("EXTENDEDFIELD")))
            {
                string[] values = row.Columns["EXTENDEDFIELD"].Split('\t');
                // Example: fields Email and Phone with EXTENDEDFIELD x, tab, y give Email = x and
                // Phone = y. Extra values are ignored, and a field with no value gets no key. An
                // existing column of the same name is overwritten, and EXTENDEDFIELD itself stays
                // in the row.
                for (int i = 0; i < extendedFields.Length && i < values.Length; i++)
                    row.Columns[extendedFields[i]] = values[i];
            }
            return rows;
        }

        public List<SmartLinkServiceDTO> SwitchAccount(string EncryptedWebKey, int accountID)
        {
            return Rows(connections.SwitchAccount(User(EncryptedWebKey), accountID));
        }

        public List<SmartLinkServiceDTO> GetTimeZone(string EncryptedWebKey)
        {
            return Rows(connections.GetTimeZone(User(EncryptedWebKey)));
        }

        /// <summary>
        /// The events SmartLink holds for the operator; Cumulative is not passed on, as the
        /// library's event read has no such choice.
        /// </summary>
        public List<SmartLinkServiceDTO> GetEvents(string EncryptedWebKey, bool Cumulative)
        {
            return Rows(connections.GetEvents(User(EncryptedWebKey)));
        }

        /// <summary>
        /// Reads the pending events and drops them.
        /// </summary>
        public void RemoveAllEvents(string EncryptedWebKey)
        {
            // This uses the same library call as GetEvents. The reply is only checked for an error
            // and then discarded.
            Check(connections.GetEvents(User(EncryptedWebKey)));
        }

        public void SelectMessageFilter(string EncryptedWebKey, string messageFilter)
        {
            Check(connections.SelectMessageFilter(User(EncryptedWebKey), messageFilter));
        }

        public bool TestService()
        {
            // There is no key and no library call, so true here only shows that the host and
            // binding answer.
            return true;
        }

        #endregion

        #region Customization and resources

        public Customization GetCustomization(string EncryptedWebKey, string customizationPath)
        {
            Custom.Customization customization = new Custom.CustomizationManager().LoadCustomizationFromFile(customizationPath, false);
            // Each contract list is filled by OfType on the loaded items, so an item of another
            // kind appears in none of the three lists.
            return new Customization()
            {
                HTMLList = Items<CustomHTML>(customization.CustomItems.OfType<Custom.CustomHTML>()),
                StyleList = Items<CustomStyle>(customization.CustomItems.OfType<Custom.CustomStyle>()),
                XMLList = Items<CustomXML>(customization.CustomItems.OfType<Custom.CustomXML>())
            };
        }

        public string[] GetCustomizationHTMLContent(string EncryptedWebKey, CustomHTML html, string CustomizationFileDirectory)
        {
            // html.ID must parse as an int, or FormatException is thrown. The item is rebuilt from
            // the contract fields alone and reads its content from the directory sent.
            return new Custom.CustomHTML() { ID = Int32.Parse(html.ID), FileName = html.DefaultFileName }.GetContent(CustomizationFileDirectory);
        }

        public string[] GetCustomizationStyleContent(string EncryptedWebKey, CustomStyle style, string CustomizationFileDirectory)
        {
            // The same as the HTML content read: style.ID must parse as an int, and the content
            // comes from the directory sent.
            return new Custom.CustomStyle() { ID = Int32.Parse(style.ID), FileName = style.DefaultFileName }.GetContent(CustomizationFileDirectory);
        }

        public string[] GetCustomizationXMLContent(string EncryptedWebKey, CustomXML xml, string customizationPath)
        {
            // The same again for XML, except that the location argument is customizationPath.
            return new Custom.CustomXML() { ID = Int32.Parse(xml.ID), FileName = xml.DefaultFileName }.GetContent(customizationPath);
        }

        /// <summary>
        /// Loads the operator's configuration (made from the default when there is none) and lists
        /// the items of its current customization, UserCustomizationDirectory\name\name.xml.
        /// </summary>
        public CustomizationConfig GetCustomizationConfig(string EncryptedWebKey, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName)
        {
            Custom.CustomizationManager manager = new Custom.CustomizationManager();
            string name = manager.LoadCustomizationConfigurationFromFile(UserCustomizationDirectory, DefaultCustomizationDirectory, CustomizationConfigFileName).CurrentCustomizationName;
            // Example: directory C:\Cust\ and name Blue give C:\Cust\Blue\Blue.xml. TrimEnd keeps
            // a trailing backslash from doubling.
            Custom.Customization customization = manager.LoadCustomizationFromFile(UserCustomizationDirectory.TrimEnd('\\') + "\\" + name + "\\" + name + ".xml", false);
            return new CustomizationConfig()
            {
                HTMLList = Items<CustomizationConfigHTML>(customization.CustomItems.OfType<Custom.CustomHTML>()),
                StyleList = Items<CustomizationConfigStyle>(customization.CustomItems.OfType<Custom.CustomStyle>()),
                XMLList = Items<CustomizationConfigXML>(customization.CustomItems.OfType<Custom.CustomXML>())
            };
        }

        /// <summary>
        /// Gives the customization file's HTML, style sheet and XML items the file names sent, by id,
        /// and saves it in place.
        /// </summary>
        public void ModifyCustomization(string EncryptedWebKey, Customization customizationToSave, string customizationPath)
        {
            Custom.CustomizationManager manager = new Custom.CustomizationManager();
            Custom.Customization customization = manager.LoadCustomizationFromFile(customizationPath, false);
            // Null lists are skipped. A sent item changes a file item only when the ID strings
            // match exactly and the simple class names match, which pairs the contract CustomHTML
            // with the library CustomHTML. Renaming either class, or sending 07 for 7, silently
            // changes nothing.
            foreach (CustomItem item in new CustomItem[][] { customizationToSave.HTMLList, customizationToSave.StyleList, customizationToSave.XMLList }.Where(l => l != null).SelectMany(l => l))
                foreach (Custom.ISaveToFileContent saved in customization.CustomItems.Where(i => i.ID.ToString() == item.ID && i.GetType().Name == item.GetType().Name).OfType<Custom.ISaveToFileContent>())
                    saved.FileName = item.DefaultFileName;
            // The customization is written back over the file it was read from, under its own
            // name.
            manager.SaveCustomizationToFile(customization, customizationPath, customization.Name);
        }

        public void ResetCustomizationToDefault(string EncryptedWebKey, CustomizationConfig customizationConfig, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName)
        {
            Custom.CustomizationManager manager = new Custom.CustomizationManager();
            // The configuration passed to the reset is loaded from the same three arguments.
            manager.ResetCustomizationToDefault(manager.LoadCustomizationConfigurationFromFile(UserCustomizationDirectory, DefaultCustomizationDirectory, CustomizationConfigFileName),
                UserCustomizationDirectory, DefaultCustomizationDirectory, CustomizationConfigFileName);
        }

        public string[] GetCultureInfoValues(string EncryptedWebKey)
        {
            // Only specific cultures such as en-US are listed, not neutral ones such as en.
            // OrderBy uses the current culture's string comparison.
            return CultureInfo.GetCultures(CultureTypes.SpecificCultures).Select(c => c.Name).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// The application's strings in the culture asked, from the resources WebStation's Global
        /// gives the provider.
        /// </summary>
        public SmartLinkServiceDTO GetApplicationResources(string cultureInfo)
        {
            // The culture is created first, so an unknown culture name throws before any resource
            // is read.
            CultureInfo culture = new CultureInfo(cultureInfo);
            ResourceManager manager = ResourceProvider.CurrentResourceManager;
            // Keys come from the invariant resource set, and non-string entries are skipped. Each
            // value is then looked up in the requested culture. GetString falls back through
            // parent cultures, so fr-CA tries fr-CA, then fr, then the invariant value.
            return new SmartLinkServiceDTO()
            {
                Columns = manager.GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<DictionaryEntry>().Where(e => e.Value is string)
                    .ToDictionary(e => (string)e.Key, e => manager.GetString((string)e.Key, culture))
            };
        }

        #endregion
    }
}
