using System.Data;

namespace Pelreria.Data.Provider.Base
{
    /// <summary>
    /// Reply of a Service call: Detail is "OK" or the SmartLink error name, dataSet holds the reply
    /// rows as one table and byteArray the picture or signature bytes when there are any.
    /// </summary>
    public class ReturnSendData
    {
        public string Detail { get; set; }
        public DataSet dataSet { get; set; }
        public byte[] byteArray { get; set; }
    }

    /// <summary>
    /// The operator's credentials; WebKey is set by the caller from the login reply and is
    /// sent with every later call.
    /// </summary>
    public class UserLoginInfo
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string WebKey { get; set; }
    }
}
