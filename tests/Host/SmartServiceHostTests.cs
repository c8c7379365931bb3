/*
 * Drives the REST and PDF jobs of the SmartService host started by HostFixture, and separately
 * tests the host's start and shutdown. Most tests use the fixture's Send and Get helpers with the
 * session key from its TCP login, building query strings by hand. Some create records through the
 * fixture's SmartLink frame call first and then read them over REST. The PDF test posts JSON
 * directly and inflates the returned document's compressed streams to search its text.
 * SmartServiceHostStartTests builds its own HostFixture so it can press Enter on that process and
 * watch both ports close.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Linq;
using Pelreria.Encrypt;
using Xunit;

namespace Backend.Tests.Host
{
    /// <summary>
    /// The REST jobs of the running SmartService host, through the native stand-in.
    /// </summary>
    public class SmartServiceHostTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture host;
        private readonly string key;

        public SmartServiceHostTests(HostFixture host)
        {
            this.host = host;
            key = host.WebKey;
            // Every test needs a logged-in session; a null key means the host never printed its
            // SDK host line.
            Assert.NotNull(key);
        }

        /// <summary>
        /// Posts a DVR with brand 2 and returns the DVRID element of the reply.
        /// </summary>
        private string AddDVR(string description)
        {
            // The DVRID sent is skipped: SmartLink gives the id.
            return (string)host.Send("POST", "AddDVR?sdKey=" + key + "&id=", "<DVR><DVRID>99</DVRID><Description>" + description + "</Description><Brand>2</Brand></DVR>").Element("DVRID");
        }

        [Fact]
        public void DVRIsAddedReadUpdatedAndDeleted()
        {
            string id = AddDVR("Lobby");
            Assert.NotEqual("99", id);
            Assert.Equal("Lobby", (string)host.Get("GetDVR?sdKey=" + key + "&id=" + id).Element("Description"));

            // The update body has no Brand; the read below still shows 2, so fields left out of an
            // update keep their stored values.
            host.Send("PUT", "UpdateDVR?sdKey=" + key + "&id=" + id, "<DVR><DVRID>" + id + "</DVRID><Description>Hall</Description></DVR>");
            XElement read = host.Get("GetDVR?sdKey=" + key + "&id=" + id);
            Assert.Equal("Hall", (string)read.Element("Description"));
            Assert.Equal("2", (string)read.Element("Brand"));

            Assert.Equal(id, (string)host.Send("DELETE", "DeleteDVR?sdKey=" + key + "&id=" + id, null).Element("DVRID"));
            // A deleted DVR still gets a reply element from GetDVR, only without a Description.
            Assert.Null(host.Get("GetDVR?sdKey=" + key + "&id=" + id).Element("Description"));
        }

        [Fact]
        public void CameraIsUpdatedReadForDisplayAndDeleted()
        {
            // No add precedes this update of camera 71; the display read then returns the three
            // fields set here.
            host.Send("PUT", "UpdateCamera?sdKey=" + key + "&id=71", "<Camera><CameraID>71</CameraID><Description>Gate</Description><DVRID>5</DVRID></Camera>");
            XElement camera = host.Get("GetDisplayCamera?sdKey=" + key + "&id=71&version=");
            Assert.Equal(new[] { "71", "Gate", "5" }, new[] { "CameraID", "Description", "DVRID" }.Select(name => (string)camera.Element(name)));

            Assert.Equal("71", (string)host.Send("DELETE", "DeleteCamera?sdKey=" + key + "&id=71", null).Element("CameraID"));
            // Once deleted, GetDisplayCamera replies without a CameraID instead of raising an HTTP
            // error.
            Assert.Null(host.Get("GetDisplayCamera?sdKey=" + key + "&id=71&version=").Element("CameraID"));
        }

        [Fact]
        public void DVRCameraDetailsGatherTheCamerasOfEachDVRWithTheirPresets()
        {
            string id = AddDVR("Parking");
            // Camera 81 is tied to the new DVR by its DVRID and carries two presets and one
            // sequence, which GetDVRCameraDetails nests under the DVR's Cameras element.
            host.Send("PUT", "UpdateCamera?sdKey=" + key + "&id=81", "<Camera><CameraID>81</CameraID><DVRID>" + id + "</DVRID>"
                + "<Presets><Preset><PresetIndex>3</PresetIndex><PresetDescription>Ramp</PresetDescription></Preset>"
                + "<Preset><PresetIndex>4</PresetIndex><PresetDescription>Gate: north</PresetDescription></Preset></Presets>"
                + "<Sequences><Sequence><SequenceIndex>1</SequenceIndex><SequenceDescription>Tour</SequenceDescription></Sequence></Sequences></Camera>");

            XElement camera = host.Get("GetDVRCameraDetails?sdKey=" + key + "&id=" + id + "&version=").Element("Cameras").Element("CameraDetails");
            Assert.Equal("81", (string)camera.Element("CameraID"));
            // Element picks the first Preset, index 3; Last below picks the second one.
            Assert.Equal("3", (string)camera.Element("Presets").Element("Preset").Element("PresetIndex"));
            Assert.Equal("Ramp", (string)camera.Element("Presets").Element("Preset").Element("PresetDescription"));
            // A colon inside a description stays in it.
            Assert.Equal("Gate: north", (string)camera.Element("Presets").Elements("Preset").Last().Element("PresetDescription"));
            Assert.Equal("Tour", (string)camera.Element("Sequences").Element("Sequence").Element("SequenceDescription"));

            // The identifier is a text encrypted with the session key itself, URL-encoded to fit
            // in the query string.
            string identifier = WebUtility.UrlEncode(new EncryptUtil().Encrypt("operator-7", key));
            XElement all = host.Get("GetAllDVRCameraDetails?sdKey=" + key + "&brand=&version=&identifier=" + identifier);
            // Single finds the new DVR among every DVR the shared host holds and fails if its id
            // appears more than once.
            XElement dvr = all.Elements("DVRDetails").Single(d => (string)d.Element("DVRID") == id);
            Assert.Equal("81", (string)dvr.Element("Cameras").Element("CameraDetails").Element("CameraID"));
            // An identifier that does not decrypt with the session's key is a fault.
            Assert.Throws<WebException>(() => host.Get("GetAllDVRCameraDetails?sdKey=" + key + "&brand=&version=&identifier=bm90LWl0"));
        }

        [Fact]
        public void VideoViewPositionsAreGatheredUnderViews()
        {
            // POSITION and CAMERAID repeat in the frame; each POSITION pairs with the CAMERAID
            // after it, giving views 1:7 and 2:9.
            string id = HostFixture.Field(host.SmartLink("WEBKEY=" + key, "COMMAND=ADDVIDEOVIEW", "DESCRIPTION=Entrance",
                "POSITION=1", "CAMERAID=7", "POSITION=2", "CAMERAID=9"), "VIDEOVIEWID");

            XElement[] views = host.Get("GetDisplayVideoView?sdKey=" + key + "&id=" + id + "&version=").Element("Views").Elements("DisplayView").ToArray();
            Assert.Equal(new[] { "1:7", "2:9" }, views.Select(v => (string)v.Element("Position") + ":" + (string)v.Element("CameraID")));
        }

        [Fact]
        public void EventVideoPlaybackNumbersItsCamerasFromZero()
        {
            // Two CAMERANUMBER pairs, 4 then 9, come back as cameras at positions 0 and 1,
            // numbered from zero in the order sent.
            string id = HostFixture.Field(host.SmartLink("WEBKEY=" + key, "COMMAND=ADDEVENTVIDEOPLAYBACK", "STARTDATE=2024-03-01 10:00:00",
                "ENDDATE=2024-03-01 10:05:00", "VENDOR=Pelco", "CAMERANUMBER=4", "CAMERANUMBER=9"), "EVENTVIDEOPLAYBACKID");

            XElement playback = host.Get("GetEventVideoPlayback?sdKey=" + key + "&id=" + id + "&version=").Element("VideoPlaybacks").Element("VideoPlayback");
            Assert.Equal("Pelco", (string)playback.Element("Vendor"));
            Assert.Equal(new[] { "0:4", "1:9" }, playback.Element("Cameras").Elements("Camera").Select(c => (string)c.Element("Position") + ":" + (string)c.Element("CameraNumber")));
        }

        [Fact]
        public void PolicyFilesAreServedAtTheBaseAddress()
        {
            using (WebClient client = new WebClient())
            {
                // The access policy is parsed as an element and the cross-domain file as a
                // document; both are fetched from the base address, outside the /SmartService/
                // path.
                Assert.Equal("access-policy", XElement.Parse(client.DownloadString(host.BaseAddress + "/clientaccesspolicy.xml")).Name.LocalName);
                Assert.Equal("cross-domain-policy", XDocument.Parse(client.DownloadString(host.BaseAddress + "/crossdomain.xml")).Root.Name.LocalName);
            }
        }

        [Fact]
        public void AnUnknownWebKeyIsAnsweredWithTheStandardFaultTexts()
        {
            // An unknown key is not an HTTP error here: GetDVR answers with a StandardFault body
            // holding texts in two languages and error code 62 inside Message.
            XElement fault = host.Get("GetDVR?sdKey=NOTAKEY&id=1");
            Assert.Equal("StandardFault", fault.Name.LocalName);
            Assert.Equal("Unknown web key", (string)fault.Element("FirstLanguageErrorDescription"));
            Assert.Equal("Cle web inconnue", (string)fault.Element("SecondLanguageErrorDescription"));
            Assert.Contains("Error Code = 62", (string)fault.Element("Message"));
        }
    
        [Fact]
        public void PdfHoldsTheDescriptionAndEveryItem()
        {
            // The reply is XML whose element value is the base64 text of the PDF bytes.
            byte[] pdf = Convert.FromBase64String(XElement.Parse(PostPdf("{\"pdfDataAndDescription\":{\"Description\":\"Lobby access\",\"Data\":["
                + "{\"DoorDescription\":\"Front door\",\"ScheduleDescription\":\"Always\"},{\"DoorDescription\":\"Back door\",\"ScheduleDescription\":\"Nights\"}]}}")).Value);

            string text = PdfText(pdf);
            // The first four bytes must be the PDF header; each expected string is then looked for
            // in parentheses, the literal-string form PDF content uses.
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            foreach (string shown in new[] { "Lobby access", "Front door", "Always", "Back door", "Nights" })
                Assert.Contains("(" + shown + ")", text);
            // No items: the fault (a plain 500 under Mono).
            WebException fault = Assert.Throws<WebException>(() => PostPdf("{\"pdfDataAndDescription\":{\"Description\":\"Lobby access\",\"Data\":[]}}"));
            // The response of the failed request is cast to read its HTTP status.
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)fault.Response).StatusCode);
        }

        /// <summary>
        /// Posts JSON to the pdf service at the base address, outside the REST path, and returns
        /// the raw reply text for the caller to parse.
        /// </summary>
        private string PostPdf(string json)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(host.BaseAddress + "/SmartServicepdf/GetPdf?sdKey=" + key, json);
            }
        }

        /// <summary>
        /// The PDF with its compressed streams inflated, as Latin-1 text.
        /// </summary>
        private static string PdfText(byte[] pdf)
        {
            // Code page 28591 is Latin-1, which maps each byte to one char, so character indexes
            // in raw are byte offsets in pdf.
            string raw = Encoding.GetEncoding(28591).GetString(pdf);
            StringBuilder text = new StringBuilder(raw);
            // Matches each stream dictionary declaring FlateDecode, up to the stream keyword and
            // its line end.
            foreach (Match stream in Regex.Matches(raw, "/FlateDecode[^>]*>>\\s*stream\r?\n"))
            {
                // The extra 2 skips the two-byte zlib header, since DeflateStream reads raw
                // deflate data; a match ending at offset 100 starts inflating at 102 and runs up
                // to the next endstream.
                int start = stream.Index + stream.Length + 2;
                using (DeflateStream inflate = new DeflateStream(new MemoryStream(pdf, start, raw.IndexOf("endstream", start) - start), CompressionMode.Decompress))
                using (StreamReader reader = new StreamReader(inflate, Encoding.GetEncoding(28591)))
                    text.Append(reader.ReadToEnd());
            }
            // The result is the raw file followed by every inflated stream, so text found in
            // either counts.
            return text.ToString();
        }
    }

    /// <summary>
    /// Not a class fixture: it starts its own host process, so ending it leaves the shared host
    /// running.
    /// </summary>
    public class SmartServiceHostStartTests
    {
        [Fact]
        public void HostOpensBothEndpointsAndEnterClosesThem()
        {
            HostFixture host = new HostFixture();
            string output = host.Output.ToString();
            Assert.Contains(host.BaseAddress + "/SmartService is up and waiting for request.", output);
            Assert.Contains("SDK host is waiting for request on port " + host.TcpPort + ".", output);
            Assert.NotNull(host.WebKey);

            // An empty line on standard input is the host's signal to close.
            host.Process.StandardInput.WriteLine();
            // Enter closes both endpoints. (Mono at times lingers in its own exit after Main has
            // returned; Dispose ends the process then.)
            Assert.True(SpinWait.SpinUntil(() => Refused(() => new WebClient().DownloadString(host.BaseAddress + "/crossdomain.xml"))
                && Refused(() => new TcpClient("localhost", host.TcpPort).Close()), 20000));
            // Dispose does nothing if the process has exited; otherwise it waits up to 20 seconds
            // and then kills it.
            host.Dispose();
        }

        /// <summary>
        /// True only when the attempt fails with a web or socket error; success gives false, and
        /// any other exception propagates and fails the test.
        /// </summary>
        private static bool Refused(Action connect)
        {
            try { connect(); return false; }
            catch (Exception e) when (e is WebException || e is SocketException) { return true; }
        }
    }
}
