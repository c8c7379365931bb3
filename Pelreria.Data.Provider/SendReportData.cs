namespace Pelreria.Data.Provider
{
    /// <summary>
    /// A report to mail: the recipient, subject and text, and the report file as bytes.
    /// </summary>
    public class SendReportData
    {
        public string EMail { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public string FileName { get; set; }
        public byte[] Report { get; set; }
    }
}
