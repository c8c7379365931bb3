namespace Pelreria.Silverlight.Common3.SmartLinkService {
    /// <summary>
    /// Interface for client access to SmartLinkServiceContract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SmartLinkService.ISmartLinkServiceContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISmartLinkServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddModifyCard", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddModifyCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddModifyCardExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddModifyCard(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO cardDTO, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndAddModifyCard(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteCardByNumber", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteCardByNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteCardByNumberExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteCardByNumber(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO cardDTO, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndDeleteCardByNumber(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetLastAddedCard", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetLastAddedCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetLastAddedCardExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetLastAddedCard(string EncryptedWebKey, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetLastAddedCard(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCardInfoCSV", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCardInfoCSVResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCardInfoCSVExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCardInfoCSV(string EncryptedWebKey, System.Collections.Generic.List<string> ids, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetCardInfoCSV(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/TestService", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/TestServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/TestServiceExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginTestService(System.AsyncCallback callback, object asyncState);

        bool EndTestService(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddControllerToSite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddControllerToSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddControllerToSiteExceptionDetailFau" +
            "lt", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddControllerToSite(string EncryptedWebKey, int siteID, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO controllerDTO, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndAddControllerToSite(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyController", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyControllerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyControllerExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyController(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO controllerDTO, System.AsyncCallback callback, object asyncState);

        void EndModifyController(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyDoor", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyDoorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyDoorExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyDoor(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO doorDTO, System.AsyncCallback callback, object asyncState);

        void EndModifyDoor(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyRelay", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyRelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyRelayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyRelay(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO relayDTO, System.AsyncCallback callback, object asyncState);

        void EndModifyRelay(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyInput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyInputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyInput(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO inputDTO, System.AsyncCallback callback, object asyncState);

        void EndModifyInput(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyOutput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyOutputExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyOutput(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO outputDTO, System.AsyncCallback callback, object asyncState);

        void EndModifyOutput(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteDoor", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteDoorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteDoorExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteDoor(string EncryptedWebKey, int doorID, System.AsyncCallback callback, object asyncState);

        void EndDeleteDoor(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteRelay", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteRelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteRelayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteRelay(string EncryptedWebKey, int relayID, System.AsyncCallback callback, object asyncState);

        void EndDeleteRelay(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteInput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteInputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteInput(string EncryptedWebKey, int inputID, System.AsyncCallback callback, object asyncState);

        void EndDeleteInput(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteOutput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteOutputExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteOutput(string EncryptedWebKey, int outputID, System.AsyncCallback callback, object asyncState);

        void EndDeleteOutput(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetRelay", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetRelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetRelayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetRelay(string EncryptedWebKey, string relayID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetRelay(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetInput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetInputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetInput(string EncryptedWebKey, string inputID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetInput(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetOutput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetOutputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetOutput(string EncryptedWebKey, string outputID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetOutput(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetController", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetControllerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetControllerExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetController(string EncryptedWebKey, string controllerID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetController(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetReaderDriver", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetReaderDriverResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetReaderDriverExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetReaderDriver(string EncryptedWebKey, int controllerTypeID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetReaderDriver(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddSite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddSiteExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddSite(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO siteDTO, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndAddSite(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifySite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifySiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifySiteExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifySite(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO siteDTO, System.AsyncCallback callback, object asyncState);

        void EndModifySite(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetSite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetSiteExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetSite(string EncryptedWebKey, string siteID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetSite(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetDoor", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetDoorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetDoor(string EncryptedWebKey, string doorID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetDoor(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorById", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetDoorByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorByIdExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetDoorById(string EncryptedWebKey, string doorID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetDoorById(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorList", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetDoorListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorListExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetDoorList(string EncryptedWebKey, string ownerID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetDoorList(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetList", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetListExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetList(string EncryptedWebKey, string COMPONENTID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetList(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwner", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetListOwner(string EncryptedWebKey, string component, string ownerID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetListOwner(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExtended", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExtendedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExtendedExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetListOwnerExtended(string EncryptedWebKey, string component, string ownerID, System.Collections.Generic.List<string> extendedFields, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetListOwnerExtended(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyAccessLevel", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyAccessLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyAccessLevelExceptionDetail" +
            "Fault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyAccessLevel(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO accessLevelDTO, System.AsyncCallback callback, object asyncState);

        void EndModifyAccessLevel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddAccessLevel", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddAccessLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddAccessLevelExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddAccessLevel(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO accessLevelDTO, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndAddAccessLevel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetAccessLevel", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetAccessLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetAccessLevelExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetAccessLevel(string EncryptedWebKey, string accessLevelID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetAccessLevel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetHolidayByID", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetHolidayByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetHolidayByIDExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetHolidayByID(string EncryptedWebKey, string holidayID, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetHolidayByID(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyHoliday", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyHolidayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyHolidayExceptionDetail" +
            "Fault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyHoliday(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO holidayDTO, System.AsyncCallback callback, object asyncState);

        void EndModifyHoliday(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteHoliday", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteHolidayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteHolidayExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteHoliday(string EncryptedWebKey, int holidayID, System.AsyncCallback callback, object asyncState);

        void EndDeleteHoliday(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddHoliday", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddHolidayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddHolidayExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddHoliday(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO holidayDTO, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndAddHoliday(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomization", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationExceptionDetailFa" +
            "ult", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomization(string EncryptedWebKey, string customizationPath, System.AsyncCallback callback, object asyncState);

        Pelreria.Silverlight.Common3.SmartLinkService.Customization EndGetCustomization(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationHTMLContent", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationHTMLContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationHTMLContentExceptio" +
            "nDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationHTMLContent(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.CustomHTML html, string CustomizationFileDirectory, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<string> EndGetCustomizationHTMLContent(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationStyleContent", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationStyleContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationStyleContent" +
            "ExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationStyleContent(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.CustomStyle style, string CustomizationFileDirectory, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<string> EndGetCustomizationStyleContent(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationXMLContent", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationXMLContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationXMLContentExceptio" +
            "nDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationXMLContent(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.CustomXML xml, string customizationPath, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<string> EndGetCustomizationXMLContent(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationConfig", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationConfigExceptionD" +
            "etailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationConfig(string EncryptedWebKey, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName, System.AsyncCallback callback, object asyncState);

        Pelreria.Silverlight.Common3.SmartLinkService.CustomizationConfig EndGetCustomizationConfig(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyCustomization", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyCustomizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyCustomizationExceptionDetai" +
            "lFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyCustomization(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.Customization customizationToSave, string customizationPath, System.AsyncCallback callback, object asyncState);

        void EndModifyCustomization(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCultureInfoValues", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCultureInfoValuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCultureInfoValuesExceptionDetai" +
            "lFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCultureInfoValues(string EncryptedWebKey, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<string> EndGetCultureInfoValues(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ResetCustomizationToDefault", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ResetCustomizationToDefaultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ResetCustomizationToDefaultExceptionD" +
            "etailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginResetCustomizationToDefault(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.CustomizationConfig customizationConfig, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName, System.AsyncCallback callback, object asyncState);

        void EndResetCustomizationToDefault(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetApplicationResources", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetApplicationResourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetApplicationResourcesExceptionDe" +
            "tailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetApplicationResources(string cultureInfo, System.AsyncCallback callback, object asyncState);

        Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO EndGetApplicationResources(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetEvents", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetEventsExceptionDetailFault" +
            "", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetEvents(string EncryptedWebKey, bool Cumulative, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndGetEvents(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/RemoveAllEvents", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/RemoveAllEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/RemoveAllEventsExceptionDetailF" +
            "ault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginRemoveAllEvents(string EncryptedWebKey, System.AsyncCallback callback, object asyncState);

        void EndRemoveAllEvents(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/SelectMessageFilter", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/SelectMessageFilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/SelectMessageFilterExceptionDe" +
            "tailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginSelectMessageFilter(string EncryptedWebKey, string messageFilter, System.AsyncCallback callback, object asyncState);

        void EndSelectMessageFilter(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardCapturePicture", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/UploadCardCapturePictureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardCapturePictureExcep" +
            "tionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginUploadCardCapturePicture(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID, System.AsyncCallback callback, object asyncState);

        void EndUploadCardCapturePicture(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardPictureFromFile", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/UploadCardPictureFromFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardPictureFromFileExcept" +
            "ionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginUploadCardPictureFromFile(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID, string ContentType, System.AsyncCallback callback, object asyncState);

        void EndUploadCardPictureFromFile(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddCard", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddCardExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddCard(string EncryptedWebKey, Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO cardDTO, System.AsyncCallback callback, object asyncState);

        System.Collections.Generic.List<Pelreria.Silverlight.Common3.SmartLinkService.SmartLinkServiceDTO> EndAddCard(System.IAsyncResult result);
    }
}
