/*
 * Sends commands to SmartLink through two transports. One is parameter lists, built by
 * CommandBuilder and sent by DataService or SmartLinkCall; the other is JObjects sent by
 * JSmartLink. Login supplies the WEBKEY that later commands carry, both here and in ModelTests.
 * Replies come back as a CommandResult whose ResultCode these tests expect to be 0 on success, and
 * its JSON or binary part is read from it afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Pelreria.SmartLinkSDK;
using Pelreria.SmartLinkSDK.DAL;
using Xunit;

namespace Backend.Tests.SmartLinkSDK
{
    /// <summary>
    /// SmartLinkCall and JSmartLink against the native SmartLink stand-in (stubs/SmartSDKDll).
    /// </summary>
    public class TransportTests
    {
        internal static string Login()
        {
            List<SmartLinkCommandParam> login = new List<SmartLinkCommandParam>();
            login.Add(new SmartLinkCommandParam("WEBKEY", ""));
            login.Add(new SmartLinkCommandParam("COMMAND", "LOGIN"));
            login.Add(new SmartLinkCommandParam("USERNAME", "tester"));
            login.Add(new SmartLinkCommandParam("PASSWORD", "secret"));
            // LOGIN goes out with an empty WEBKEY, and the reply is turned into rows. Single
            // requires exactly one row, and the new WEBKEY is taken from it.
            return ((SmartLinkDataValue)DataService.BuildDictionnary(DataService.SendCommandAndGetResult(login)).Single()["WEBKEY"]).Value;
        }

        [Fact]
        public void JSmartLinkAddsADvrThatGetDvrReturns()
        {
            string key = Login();
            JSmartLink js = new JSmartLink();
            // As SmartService.AddDVR builds it: the key, the command, then the body's fields upper-cased.
            JObject add = new JObject();
            add.Add(new JProperty("WEBKEY", key));
            add.Add(new JProperty("COMMAND", "ADDDVR"));
            add.Add(new JProperty("DESCRIPTION", "Lobby east"));
            add.Add(new JProperty("BRAND", "1"));
            CommandResult added = js.SendCommandToSmartLink(add, false);
            // The ADDDVR reply's JSON is read as a DVR only to learn the DVRID it was given, which
            // the GETDVR request then names.
            DVR dvr = js.CommandResultJOResultToObject<DVR>(added.JSONString);

            JObject get = new JObject();
            get.Add(new JProperty("WEBKEY", key));
            get.Add(new JProperty("COMMAND", "GETDVR"));
            get.Add(new JProperty("DVRID", dvr.DVRID));
            DVR read = js.CommandResultJOResultToObject<DVR>(js.SendCommandToSmartLink(get, false).JSONString);

            Assert.Equal(0, added.ResultCode);
            Assert.False(string.IsNullOrEmpty(dvr.DVRID));
            Assert.Equal("Lobby east", read.Description);
            Assert.Equal(Pelreria.Enumeration.DVRBrands.Panasonic, read.Brand);
        }

        [Fact]
        public void UnknownWebKeyComesBackAsFriendlyStandardFault()
        {
            JSmartLink js = new JSmartLink();
            JObject get = new JObject();
            get.Add(new JProperty("WEBKEY", "NOSUCHKEY"));
            get.Add(new JProperty("COMMAND", "GETDVR"));
            CommandResult result = js.SendCommandToSmartLink(get, false);
            // There is no login here: the made-up key gives result code 62. The friendly-error
            // stream is XML whose Message joins the error name and that code.
            XElement fault = XElement.Load(js.CommandResultFriendlyErrorToXMLStream(result));

            Assert.Equal(62, result.ResultCode);
            Assert.Equal("SMARTLINK_UNKNOWN_WEB_ID. Error Code = 62", (string)fault.Element("Message"));
            Assert.False(string.IsNullOrEmpty((string)fault.Element("FirstLanguageErrorDescription")));
        }

        [Fact]
        public void CardPictureSetThroughSmartLinkCallComesBackAsBytes()
        {
            string key = Login();
            byte[] picture = { 0xFF, 0xD8, 0x00, 0x03, 0x1C, 0x7F, 0xFF, 0xD9 };
            List<SmartLinkCommandParam> set = new List<SmartLinkCommandParam>();
            set.Add(new SmartLinkCommandParam("WEBKEY", key));
            set.Add(new SmartLinkCommandParam("COMMAND", "SETCARDPICTURE"));
            set.Add(new SmartLinkCommandParam("CARDID", "9001"));
            // PICTURELENGTH announces the byte count, 8 here, and the bytes travel as a separate
            // stream beside the command text.
            set.Add(new SmartLinkCommandParam("PICTURELENGTH", picture.Length.ToString()));
            set.Add(new SmartLinkCommandParam("PICTURETYPE", "image/jpeg"));
            CommandResult stored = new SmartLinkCall().SendDataToSmartWebDLL(CommandBuilder.BuildCommand(set), new MemoryStream(picture));

            // Reads the picture back through DataService by CARDID 9001 with the same key, so
            // ImageBuffer must equal the stored bytes and PictureType must equal the given type.
            CommandResult read = DataService.GetBinaryData(key, "9001", "GETCARDPICTURE", "CARDID", "", null);

            Assert.Equal(0, stored.ResultCode);
            Assert.Equal(picture, read.ImageBuffer);
            Assert.Equal("image/jpeg", read.PictureType);
        }
    }
}
