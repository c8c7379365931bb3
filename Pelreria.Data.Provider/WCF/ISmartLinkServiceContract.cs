/*
 * Declares the operations the front ends call and the shapes they exchange, and puts the
 * provider's SmartLinkServiceDTO into the service's data contract namespace. The library's reply
 * rows come back as List<SmartLinkServiceDTO>, one DTO per row. Operations that change data mostly
 * return void and report failure only as a fault. The customization operations exchange the
 * Customization and CustomizationConfig contracts, their item contracts and string arrays. WCF
 * takes the SOAP message element names from the parameter names, so renaming a parameter breaks
 * clients built against the old names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

// The provider's SmartLinkServiceDTO (namespace Pelreria.Data.Provider) travels in this service's data
// contract namespace, where the Silverlight proxy looks for it.
[assembly: ContractNamespace("http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF", ClrNamespace = "Pelreria.Data.Provider")]

namespace Pelreria.Data.Provider.WCF
{
    /// <summary>
    /// The SOAP contract the Silverlight front ends call (basicHttpBinding, actions
    /// http://tempuri.org/ISmartLinkServiceContract/&lt;Op&gt;). Every operation but TestService and
    /// GetApplicationResources takes the encrypted web key of the logged-in operator first.
    /// </summary>
    [ServiceContract]
    public interface ISmartLinkServiceContract
    {
        /// <summary>
        /// Adds a schedule built from the DTO's columns and answers with the reply rows. Here and
        /// in every list-returning operation, an empty list means an empty reply table, not an
        /// error, since errors arrive as faults.
        /// </summary>
        [OperationContract]
        List<SmartLinkServiceDTO> AddSchedule(string EncryptedWebKey, SmartLinkServiceDTO scheduleDTO);
        /// <summary>
        /// Ids travel as strings for triggers, schedules and most Get operations, but as int for
        /// DeleteDoor, DeleteRelay, DeleteInput, DeleteOutput and DeleteHoliday. A client must send
        /// the type declared here.
        /// </summary>
        [OperationContract]
        void DeleteEventTrigger(string EncryptedWebKey, string EventTriggerID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetEventTrigger(string EncryptedWebKey, string eventTriggerID);
        [OperationContract]
        void ModifyEventTrigger(string EncryptedWebKey, SmartLinkServiceDTO eventTriggerDTO);
        [OperationContract]
        List<SmartLinkServiceDTO> AddEventTrigger(string EncryptedWebKey, SmartLinkServiceDTO eventTriggerDTO);
        [OperationContract]
        List<SmartLinkServiceDTO> AddModifyCard(string EncryptedWebKey, SmartLinkServiceDTO cardDTO);
        /// <summary>
        /// Takes a whole card DTO rather than an id. The implementation turns its columns into a
        /// UserCard, so the card is identified only by columns that map onto UserCard properties.
        /// </summary>
        [OperationContract]
        List<SmartLinkServiceDTO> DeleteCardByNumber(string EncryptedWebKey, SmartLinkServiceDTO cardDTO);
        [OperationContract]
        List<SmartLinkServiceDTO> GetLastAddedCard(string EncryptedWebKey);
        /// <summary>
        /// The ids array is handed to the library unchanged.
        /// </summary>
        [OperationContract]
        List<SmartLinkServiceDTO> GetCardInfoCSV(string EncryptedWebKey, string[] ids);
        /// <summary>
        /// Needs no key and touches neither the library nor any file. A true answer only shows that
        /// the host and binding respond.
        /// </summary>
        [OperationContract]
        bool TestService();
        [OperationContract]
        List<SmartLinkServiceDTO> GetTimeZone(string EncryptedWebKey);
        [OperationContract]
        List<SmartLinkServiceDTO> AddControllerToSite(string EncryptedWebKey, int siteID, SmartLinkServiceDTO controllerDTO);
        [OperationContract]
        void ModifyController(string EncryptedWebKey, SmartLinkServiceDTO controllerDTO);
        [OperationContract]
        void ModifyDoor(string EncryptedWebKey, SmartLinkServiceDTO doorDTO);
        [OperationContract]
        void ModifyRelay(string EncryptedWebKey, SmartLinkServiceDTO relayDTO);
        [OperationContract]
        void ModifyInput(string EncryptedWebKey, SmartLinkServiceDTO inputDTO);
        [OperationContract]
        void ModifyOutput(string EncryptedWebKey, SmartLinkServiceDTO outputDTO);
        [OperationContract]
        void DeleteDoor(string EncryptedWebKey, int doorID);
        [OperationContract]
        void DeleteRelay(string EncryptedWebKey, int relayID);
        [OperationContract]
        void DeleteInput(string EncryptedWebKey, int inputID);
        [OperationContract]
        void DeleteOutput(string EncryptedWebKey, int outputID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetRelay(string EncryptedWebKey, string relayID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetInput(string EncryptedWebKey, string inputID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetOutput(string EncryptedWebKey, string outputID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetController(string EncryptedWebKey, string controllerID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetReaderDriver(string EncryptedWebKey, int controllerTypeID);
        [OperationContract]
        List<SmartLinkServiceDTO> AddSite(string EncryptedWebKey, SmartLinkServiceDTO siteDTO);
        /// <summary>
        /// Unlike the other Modify operations, this one answers with reply rows. The others return
        /// nothing and report failure only as a fault.
        /// </summary>
        [OperationContract]
        List<SmartLinkServiceDTO> ModifySite(string EncryptedWebKey, SmartLinkServiceDTO siteDTO);
        [OperationContract]
        List<SmartLinkServiceDTO> GetSite(string EncryptedWebKey, string siteID);
        [OperationContract]
        List<SmartLinkServiceDTO> SwitchAccount(string EncryptedWebKey, int accountID);
        [OperationContract]
        void DeleteSchedule(string EncryptedWebKey, string ScheduleID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetSchedule(string EncryptedWebKey, string scheduleID);
        [OperationContract]
        void ModifySchedule(string EncryptedWebKey, SmartLinkServiceDTO scheduleDTO);
        [OperationContract]
        List<SmartLinkServiceDTO> GetDoor(string EncryptedWebKey, string doorID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetDoorById(string EncryptedWebKey, string doorID);
        /// <summary>
        /// Gives the same reply as GetListOwner with component DOOR.
        /// </summary>
        [OperationContract]
        List<SmartLinkServiceDTO> GetDoorList(string EncryptedWebKey, string ownerID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetList(string EncryptedWebKey, string COMPONENTID);
        [OperationContract]
        List<SmartLinkServiceDTO> GetListOwner(string EncryptedWebKey, string component, string ownerID);
        /// <summary>
        /// extendedFields is positional. The implementation names each tab-separated value of
        /// EXTENDEDFIELD after the entry at the same index, so reordering this array renames the
        /// values.
        /// </summary>
        [OperationContract]
        List<SmartLinkServiceDTO> GetListOwnerExtended(string EncryptedWebKey, string component, string ownerID, string[] extendedFields, bool includesUndefined);
        [OperationContract]
        void ModifyAccessLevel(string EncryptedWebKey, SmartLinkServiceDTO accessLevelDTO);
        [OperationContract]
        List<SmartLinkServiceDTO> AddAccessLevel(string EncryptedWebKey, SmartLinkServiceDTO accessLevelDTO);
        [OperationContract]
        List<SmartLinkServiceDTO> GetAccessLevel(string EncryptedWebKey, string accessLevelID);
        /// <summary>
        /// The reply keys are in mixed case (PrimaryName, HolidayDate and others), unlike most
        /// replies, whose keys keep the library's upper-case column names.
        /// </summary>
        [OperationContract]
        List<SmartLinkServiceDTO> GetHolidayByID(string EncryptedWebKey, string holidayID);
        [OperationContract]
        void ModifyHoliday(string EncryptedWebKey, SmartLinkServiceDTO holidayDTO);
        [OperationContract]
        void DeleteHoliday(string EncryptedWebKey, int holidayID);
        [OperationContract]
        List<SmartLinkServiceDTO> AddHoliday(string EncryptedWebKey, SmartLinkServiceDTO holidayDTO);
        /// <summary>
        /// customizationPath and the directory arguments below are file paths on the server, used
        /// as sent to read or write customization files.
        /// </summary>
        [OperationContract]
        Customization GetCustomization(string EncryptedWebKey, string customizationPath);
        [OperationContract]
        string[] GetCustomizationHTMLContent(string EncryptedWebKey, CustomHTML html, string CustomizationFileDirectory);
        [OperationContract]
        string[] GetCustomizationStyleContent(string EncryptedWebKey, CustomStyle style, string CustomizationFileDirectory);
        [OperationContract]
        string[] GetCustomizationXMLContent(string EncryptedWebKey, CustomXML xml, string customizationPath);
        [OperationContract]
        CustomizationConfig GetCustomizationConfig(string EncryptedWebKey, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName);
        [OperationContract]
        void ModifyCustomization(string EncryptedWebKey, Customization customizationToSave, string customizationPath);
        [OperationContract]
        string[] GetCultureInfoValues(string EncryptedWebKey);
        [OperationContract]
        void ResetCustomizationToDefault(string EncryptedWebKey, CustomizationConfig customizationConfig, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName);
        /// <summary>
        /// cultureInfo is a culture name such as fr-FR. A name the platform does not know makes the
        /// CultureInfo constructor throw, and the client receives that as a fault.
        /// </summary>
        [OperationContract]
        SmartLinkServiceDTO GetApplicationResources(string cultureInfo);
        [OperationContract]
        List<SmartLinkServiceDTO> GetEvents(string EncryptedWebKey, bool Cumulative);
        [OperationContract]
        void RemoveAllEvents(string EncryptedWebKey);
        [OperationContract]
        void SelectMessageFilter(string EncryptedWebKey, string messageFilter);
        /// <summary>
        /// cardID must be a decimal integer string, because the implementation parses it with
        /// Int32.Parse. UploadCardPictureFromFile passes its cardID through unparsed.
        /// </summary>
        [OperationContract]
        void UploadCardCapturePicture(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID);
        [OperationContract]
        void UploadCardPictureFromFile(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID, string ContentType);
        [OperationContract]
        List<SmartLinkServiceDTO> AddCard(string EncryptedWebKey, SmartLinkServiceDTO cardDTO);
    }
}
