namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Response Event to send back to the Source from the SDK
    /// </summary>
    public class ResponseArgs
    {
        /// <summary>
        /// Indicate there have been an error in the sent command
        /// </summary>
        public bool IsError { get; set; }
        /// <summary>
        /// A Response message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// The SDKey of the owner who initiated the a SendResponce()
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// The SDKey of the owner who initiated the a SendResponce()
        /// </summary>
        public int? OwnerID { get; set; }
        /// <summary>
        /// Basic constructor
        /// </summary>
        public ResponseArgs()
        {
            IsError = false;
            Message = "";
            ID = null;
            OwnerID = null;
        }
    }
}
