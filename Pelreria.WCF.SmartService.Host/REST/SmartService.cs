/*
 * Exposes camera, DVR, display and playback operations of the REST service by turning each request
 * into a JSON command for SmartLink and turning the reply into an XML stream. Each command method
 * follows the same path: build a JObject with WEBKEY and COMMAND plus its own keys, send it
 * through a new JSmartLink, then return either the friendly error stream when ResultCode is
 * nonzero or the result as a typed object serialized to XML. Several getters first rewrite
 * SmartLink's flat JSON text, cutting it at key prefixes such as "POSITION, "DVRID, "CAMERAID and
 * "STARTDATE, so that repeated keys are nested into the arrays the typed objects expect.
 * FormatDVRCameraDetails and ObjectToXMLStreamVideoDetails serve the two DVR camera detail
 * getters. In every command method, an exception is handed to the JSmartLink fault helper together
 * with the method name and Log.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pelreria.SmartLinkSDK;
using System.ServiceModel.Activation;

using log4net;
namespace Pelreria.WCF.REST
{
	public partial class SmartService : IPolicyRetriever, ISmartService
	{
		/// <summary>
		/// Data (XML) = This contains the list of fields required for the camera edit, which are also returned by the GetDVR method. Usually all these fields are REQUIRED
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRID"></param>
		/// <param name="XML"></param>
		/// <returns></returns>
		public Stream UpdateCamera(string STRSessionKey, string STRID, XmlElement XML)
		{
			// Only one of the two result branches assigns this; if an exception reaches the catch
			// block, nothing assigns it.
			Stream History = null;
			try
			{
				//build the json to send to SmartLink
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				// WEBKEY carries the caller's session key and COMMAND selects the SmartLink
				// operation; every command method sets these two keys first and then adds its own.
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "MODIFYCAMERA"));
				// The posted root element itself is discarded; only its direct child nodes become
				// command fields. Each child must be an element, because the foreach cast throws
				// on a text or comment node and the request then ends in the catch block.
				var data = System.Xml.Linq.XDocument.Parse(XML.OuterXml).Root.Nodes();
				foreach (XElement element in data)
				{
                    // The container name is matched without regard to case, but the PresetIndex
                    // and PresetDescription child names below must match exactly.
                    if (element.Name.ToString().ToLower() == "presets")
                    {
                        var presetNodeList = (element.Nodes());
                        foreach (XElement presetElement in presetNodeList)
                        {
                            // A preset entry without a PresetIndex child is skipped silently.
                            var indexNode = presetElement.Element("PresetIndex");
                            if (indexNode != null)
                            {
                                // Each preset becomes one flat key: PresetIndex 3 with description
                                // Gate gives "PRESET3":"Gate". Two presets with the same index
                                // produce the same key, and JObject.Add throws on the duplicate.
                                var presetIndexValue = "PRESET" + indexNode.Value;
                                var descriptionNode = presetElement.Element("PresetDescription");
                                // A missing description still sends the key, with an empty string
                                // as its value.
                                var presetDescriptionValue = "";
                                if (descriptionNode != null)
                                    presetDescriptionValue = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(descriptionNode.Value));
                                InPutJSONObject.Add(new JProperty(presetIndexValue, presetDescriptionValue));
                            }
                        }
                    }
                    else if (element.Name.ToString().ToLower() == "sequences")
                    {
                        var sequenceNodeList = (element.Nodes());
                        foreach (XElement sequenceElement in sequenceNodeList)
                        {
                            // Sequences follow the preset rule: SequenceIndex 2 with description
                            // Loop gives "SEQUENCE2":"Loop", and entries without an index are
                            // dropped.
                            var indexNode = sequenceElement.Element("SequenceIndex");
                            if (indexNode != null)
                            {
                                var sequenceIndexValue = "SEQUENCE" + indexNode.Value;
                                var descriptionNode = sequenceElement.Element("SequenceDescription");
                                var sequenceDescriptionValue = "";
                                if (descriptionNode != null)
                                    sequenceDescriptionValue = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(descriptionNode.Value));
                                InPutJSONObject.Add(new JProperty(sequenceIndexValue, sequenceDescriptionValue));
                            }
                        }
                    }
                    else
                    {
                        // Any other field is sent under its upper-cased element name, so
                        // <Name>Lobby</Name> becomes "NAME":"Lobby"; empty values are sent as
                        // empty strings.
                        InPutJSONObject.Add(new JProperty(element.Name.ToString().ToUpper(), System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(element.Value))));
                    }
                }
				// A new JSmartLink is created for each request, and the instance that sent the
				// command also builds the reply stream.
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				// A nonzero ResultCode means the command did not succeed, so the reply is the
				// friendly error as XML instead of a Camera.
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					// On success, the camera that SmartLink returns is parsed from CR.JSONString
					// and written under a Camera root, with empty nodes dropped.
					Camera c = js.CommandResultJOResultToObject<Camera>(CR.JSONString);
					History = js.ObjectToXMLStreamRemoveEmptyNodes(c, "Camera");
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				// MethodBase.GetCurrentMethod().Name supplies the operation name that goes with
				// the exception and Log.
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex,Log);
			}
			return History;
		}
		/// <summary>
		/// This deletes a DVR camera.
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <returns></returns>
		public Stream DeleteCamera(string STRSessionKey, string STRID)
		{
			Stream History = null;
			try
			{
				//build the json to send to SmartLink
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "DELETECAMERA"));
				// Only the id from the route is sent; this method reads no body.
				InPutJSONObject.Add(new JProperty("CAMERAID", STRID));
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					// The success reply is built locally from the requested id rather than from
					// SmartLink's result, so after empty nodes are removed it holds only CameraID.
					Camera u = new Camera();
					u.CameraID= STRID;
					History = js.ObjectToXMLStreamRemoveEmptyNodes(u, "Camera");
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex,Log);
			}
			return History;
		}
		/// <summary>
		/// Returns DVR(s).- Returning with meta-data.
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRID"></param>
		/// <returns>DVR (XML)= Database records of the DVRs.</returns>
		public Stream GetDVR(string STRSessionKey, string STRID)
		{
			Stream History = null;
			try
			{
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "GETDVR"));
				// With no id, the DVRID key is left out entirely, so SmartLink receives only
				// WEBKEY and COMMAND.
				if (!string.IsNullOrEmpty(STRID))
				{
					InPutJSONObject.Add(new JProperty("DVRID", STRID));
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					string STRCommandJSON = CR.JSONString;
					DVR DVRd = js.CommandResultJOResultToObject<DVR>(STRCommandJSON);
					// CR.ResultBuffer is passed along with the object, as it is to
					// ObjectToXMLStreamVideoDetails, where it decides which empty nodes are kept.
					History = js.ObjectToXMLStream(DVRd, "DVR", CR.ResultBuffer);
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex, Log);
			}
			return History;
		}
		/// <summary>
		/// This adds a DVR. The resulting DVR record is returned in the output.
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRID"></param>
		/// <param name="XML"></param>
		/// <returns></returns>
		public Stream AddDVR(string STRSessionKey, string STRID, XmlElement XML)
		{
			Stream History = null;
			try
			{
				//build the json to send to SmartLink
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "ADDDVR"));
				// As in UpdateCamera, only the root's direct children are read, and each must be
				// an element.
				var data = System.Xml.Linq.XDocument.Parse(XML.OuterXml).Root.Nodes();
				foreach (XElement element in data)
				{
					// skip empty fields and the DVR id
					if (element.Value != null && element.Value != "" && element.Name.ToString().ToLower() != "dvrid")
					{
						// Names are upper-cased as elsewhere, so <Name>Site A</Name> becomes
						// "NAME":"Site A"; the dvrid test ignores case, so DvrId or DVRID is
						// dropped as well.
						InPutJSONObject.Add(new JProperty(element.Name.ToString().ToUpper(), System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(element.Value))));
					}
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					// The caller gets back the DVR record that SmartLink returns, not the posted
					// fields.
					DVR u = js.CommandResultJOResultToObject<DVR>(CR.JSONString);
					History = js.ObjectToXMLStreamRemoveEmptyNodes(u, "DVR");
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex, Log);
			}
			return History;
		}
		/// <summary>
		/// This updates a DVR.
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRID"></param>
		/// <param name="XML"></param>
		/// <returns></returns>
		public Stream UpdateDVR(string STRSessionKey, string STRID, XmlElement XML)
		{
			Stream History = null;
			try
			{
				//build the json to send to SmartLink
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "MODIFYDVR"));
				var data = System.Xml.Linq.XDocument.Parse(XML.OuterXml).Root.Nodes();
				foreach (XElement element in data)
				{
					// Unlike AddDVR, every child is sent, including empty values and DVRID.
					// Presets and sequences get no special handling, and a repeated element name
					// makes JObject.Add throw.
					InPutJSONObject.Add(new JProperty(element.Name.ToString().ToUpper(), System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(element.Value))));
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					DVR u = js.CommandResultJOResultToObject<DVR>(CR.JSONString);
					History = js.ObjectToXMLStreamRemoveEmptyNodes(u, "DVR");
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex, Log);
			}
			return History;
		}
		/// <summary>
		/// This deletes a DVR.
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <returns></returns>
		public Stream DeleteDVR(string STRSessionKey, string STRID)
		{
			Stream History = null;
			try
			{
				//build the json to send to SmartLink
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "DELETEDVR"));
				// STRID is sent as given, even when it is null or empty.
				InPutJSONObject.Add(new JProperty("DVRID", STRID));
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					// As in DeleteCamera, the reply echoes the requested id inside an otherwise
					// empty DVR.
					DVR u = new DVR();
					u.DVRID = STRID;
					History = js.ObjectToXMLStreamRemoveEmptyNodes(u, "DVR");
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex, Log);
			}
			return History;
		}
		/// <summary>
		/// Get Camera(s):
		/// - Returning with meta-data.
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRID"></param>
		/// <param name="STRVersion"></param>
		/// <returns>Cameras (XML)= Database records of the DisplayCamera.</returns>
		public Stream GetDisplayCamera(string STRSessionKey, string STRID, string STRVersion)
		{
			Stream History = null;
			try
			{
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "GETDISPLAYCAMERA"));
				// CAMERAID and VERSION are each added only when non-empty, so either filter can be
				// omitted on its own.
				if (!string.IsNullOrEmpty(STRID))
				{
					InPutJSONObject.Add(new JProperty("CAMERAID", STRID));
				}
 				if (!string.IsNullOrEmpty(STRVersion))
				{
					InPutJSONObject.Add(new JProperty("VERSION", STRVersion));
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					string STRCommandJSON = CR.JSONString;
					DisplayCamera DisplayCamerad = js.CommandResultJOResultToObject<DisplayCamera>(STRCommandJSON);
					History = js.ObjectToXMLStream(DisplayCamerad, "DisplayCamera", CR.ResultBuffer);
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex,Log);
			}
			return History;
		}
		/// <summary>
		/// Get DisplayVideoView:
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRID"></param>
		/// <param name="STRVersion"></param>
		/// <returns>DisplayVideoViews (XML)= Database records of the Display Video Views.</returns>
		public Stream GetDisplayVideoView(string STRSessionKey, string STRID, string STRVersion)
		{
			Stream History = null;
			try
			{
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "GETDISPLAYVIDEOVIEW"));
				if (!string.IsNullOrEmpty(STRID))
				{
					// The id is sent under VIDEOVIEWID; an empty id or version leaves that key
					// out.
					InPutJSONObject.Add(new JProperty("VIDEOVIEWID", STRID));
				}
 				if (!string.IsNullOrEmpty(STRVersion))
				{
					InPutJSONObject.Add(new JProperty("VERSION", STRVersion));
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					string STRCommandJSON = CR.JSONString;
					//data from smartlink has few different ways of returning post positions from SmartLink side, this is to align the rest API with a standard   
					if (!string.IsNullOrEmpty(STRCommandJSON))
					{
						// TrimEnd removes every trailing brace, not only the object's closing one;
						// exactly one is added back at the end.
						STRCommandJSON = STRCommandJSON.TrimEnd('}');
						// The flat object is cut before each POSITION key:
						// {"VIDEOVIEWID":"3","POSITION1":"7","POSITION2":"8"} gives
						// {"VIDEOVIEWID":"3", then 1":"7", and 2":"8".
						var POS = STRCommandJSON.Split(new[] { "\"POSITION" }, StringSplitOptions.None);
						// The text before the first POSITION key stays as the top-level fields,
						// and its trailing comma lets the Views key follow.
						STRCommandJSON = POS[0];
						if (POS.Length > 1)
						{
							STRCommandJSON = STRCommandJSON + "\"Views\":{ \"DisplayView\": [";
							// Each piece gets its prefix back and is wrapped in its own object;
							// any other key that follows a POSITION key ends up inside that entry.
							for(int i = 1; i<POS.Length;i++)
								STRCommandJSON = STRCommandJSON + "{\"POSITION" + POS[i].TrimEnd(',') + "},";
							STRCommandJSON = STRCommandJSON.TrimEnd(',');
							STRCommandJSON = STRCommandJSON + "]}";
						}
						// For the example, the result is {"VIDEOVIEWID":"3","Views":{
						// "DisplayView": [{"POSITION1":"7"},{"POSITION2":"8"}]}}. With no POSITION
						// key, the text comes back with its trailing braces collapsed to one.
						STRCommandJSON = STRCommandJSON + "}";
					}
					DisplayVideoView DisplayVideoViewd = js.CommandResultJOResultToObject<DisplayVideoView>(STRCommandJSON);
					History = js.ObjectToXMLStream(DisplayVideoViewd, "DisplayVideoView", CR.ResultBuffer);
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex,Log);
			}
			return History;
		}

		/// <summary>
		/// Get Camera Details for a DVR,
		/// Sample Input: {"WEBKEY":"<SESSIONKEY>","COMMAND":"GETDVRCAMERADETAILS","DVRID":"1","VERSION":0} or {"WEBKEY":"<SESSIONKEY>","COMMAND":"GETDVRCAMERADETAILS","DVRID":"0"}
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRID"></param>
		/// <param name="STRVersion"></param>
		/// <returns>DVRDetails (XML)= Details of the DVR and its Cameras.</returns>
		public Stream GetDVRCameraDetails(string STRSessionKey, string STRID, string STRVersion)
		{
			Stream History = null;
			try
			{
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "GETDVRCAMERADETAILS"));
				// An empty or missing id is sent as DVRID "0" rather than left out, unlike GetDVR.
				if (string.IsNullOrEmpty(STRID))
				{
					InPutJSONObject.Add(new JProperty("DVRID", "0"));
				}
				else
				{
					InPutJSONObject.Add(new JProperty("DVRID", STRID));
				}
				if (!string.IsNullOrEmpty(STRVersion))
				{
					InPutJSONObject.Add(new JProperty("VERSION", STRVersion));
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					string STRCommandJSON = CR.JSONString;
					// The flat reply is nested by FormatDVRCameraDetails before it is parsed into
					// DVRDetails.
					STRCommandJSON = FormatDVRCameraDetails(STRCommandJSON);
					DVRDetails DVRDetailsd = js.CommandResultJOResultToObject<DVRDetails>(STRCommandJSON);
					// This uses the local ObjectToXMLStreamVideoDetails rather than the JSmartLink
					// writer, so empty Presets and Sequences elements are kept.
					History = ObjectToXMLStreamVideoDetails(DVRDetailsd, "DVRDetails", CR.ResultBuffer);
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex,Log);
			}
			return History;
		}
		/// <summary>
		/// Get Camera Details for all DVRs,
		/// Sample Input: {"WEBKEY":"<SESSIONKEY>","COMMAND":"GETALLDVRCAMERADETAILS","BRAND":"PELCO","VERSION":0}
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRBrand"></param>
		/// <param name="STRVersion"></param>
		/// <param name="identifier"></param>
		/// <returns>DVRDetailsList (XML)= Details of the DVRs and their Cameras.</returns>
		public Stream GetAllDVRCameraDetails(string STRSessionKey, string STRBrand, string STRVersion, string identifier)
		{
			Stream History = null;
			try
			{
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "GETALLDVRCAMERADETAILS"));
				if (!string.IsNullOrEmpty(STRBrand))
				{
					InPutJSONObject.Add(new JProperty("BRAND", STRBrand));
				}
				if (!string.IsNullOrEmpty(STRVersion))
				{
					InPutJSONObject.Add(new JProperty("VERSION", STRVersion));
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					string STRCommandJSON = CR.JSONString;

					if (!string.IsNullOrEmpty(STRCommandJSON))
					{
						// The outer braces are stripped so the text can be cut into one piece per
						// DVR; a whole run of leading or trailing braces is removed.
						STRCommandJSON = STRCommandJSON.TrimStart('{');
						STRCommandJSON = STRCommandJSON.TrimEnd('}');

						// Because the text now begins with "DVRID, the first piece is empty and is
						// skipped below. Each later piece holds one DVR and all its cameras, up to
						// the next DVRID key.
						var items = STRCommandJSON.Split(new[] { "\"DVRID" }, StringSplitOptions.None);
						STRCommandJSON = " { \"DVRDetails\" : [ ";
						foreach (var item in items)
						{
							if (!string.IsNullOrEmpty(item))
							{
								// Each piece is rebuilt as a standalone object without its
								// separating comma, then nested. For example,
								// {"DVRID":"1","CAMERAID":"5"} becomes {"DVRID":"1","Cameras":{
								// "CameraDetails": [{ "CAMERAID":"5","Presets":{ "Preset":
								// []},"Sequences":{ "Sequence": []}}]}}.
								var formattedJson = FormatDVRCameraDetails("{\"DVRID" + item.TrimEnd(',') + "}");
								STRCommandJSON = STRCommandJSON + formattedJson + ",";
							}
						}
						STRCommandJSON = STRCommandJSON.TrimEnd(',');
						// When the reply holds no DVRID key, the result is an empty list: {
						// "DVRDetails" : [ ]}.
						STRCommandJSON = STRCommandJSON + "]}";
					}

					// The identifier argument is decrypted with a value the helper derives from
					// the session key. The result is stored in the helper's type-level
					// DataIdentifier, which all requests share, before the list is converted and
					// serialized.
					var decryptedSTRSessionKey = EncryptionDecryptionHelper.Decrypt(identifier, EncryptionDecryptionHelper.GetTempIdentifier(STRSessionKey));
					EncryptionDecryptionHelper.DataIdentifier = decryptedSTRSessionKey;

					DVRDetailsList DVRCameraDetailsd = js.CommandResultJOResultToObject<DVRDetailsList>(STRCommandJSON);
					History = ObjectToXMLStreamVideoDetails(DVRCameraDetailsd, "DVRDetailsList", CR.ResultBuffer);
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex, Log);
			}
			return History;
		}

		/// <summary>
		/// Serializes Obj to JSON with Json.NET, converts that JSON to XML under STRRootName,
		/// removes empty leaf elements, and returns the document as a UTF-8 MemoryStream positioned
		/// at its start.
		/// </summary>
		public Stream ObjectToXMLStreamVideoDetails(object Obj, string STRRootName, System.Text.StringBuilder SBSmartLinkCommand)
		{
			Stream HistoryStream = null;
			try
			{
				#region Remove empty nodes	
				var EmptyNodeFilter = "\u001C" + SBSmartLinkCommand.ToString().ToLower();
				XDocument XD = System.Xml.Linq.XDocument.Parse(JsonConvert.DeserializeXmlNode(JsonConvert.SerializeObject(Obj), STRRootName).OuterXml);
				// ToList takes a snapshot, so elements can be removed while the loop runs.
				foreach (var xe in XD.Root.Descendants().ToList())
				{
					// Only leaves are tested; a parent that becomes empty after its children are
					// removed is not checked again.
					if (xe.HasElements == false)
					{
						if (xe.Value == null || xe.Value == "")
						{
							// Empty presets and sequences leaves are never removed, so a camera
							// with no entries still shows those elements.
							if ((!EmptyNodeFilter.Contains("\u001C" + xe.Name.ToString().ToLower() + "=")) &&
								(xe.Name.ToString().ToLower() != "presets") &&
								(xe.Name.ToString().ToLower() != "sequences"))
								xe.Remove();
						}
					}
				}
				#endregion Remove empty nodes	
				// XD.ToString() writes the elements without an XML declaration.
				HistoryStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(XD.ToString()));
			}
			catch (Exception)
			{
				throw;
			}
			// Any exception from a step is passed on to the caller.
			return HistoryStream;
		}

		/// <summary>
		/// Rewrites one flat DVR object so that each run of fields starting at a CAMERAID key
		/// becomes an entry in Cameras.CameraDetails, with that camera's PRESETn and SEQUENCEn keys
		/// moved into Presets and Sequences arrays. Every field after the first CAMERAID key
		/// belongs to a camera, not to the DVR.
		/// </summary>
		private static string FormatDVRCameraDetails(string STRJO)
		{
			STRJO = STRJO.TrimEnd('}');
			// items[0] keeps the DVR's own fields with a trailing comma; each later item is one
			// camera's text without its "CAMERAID prefix.
			var items = STRJO.Split(new[] {"\"CAMERAID"}, StringSplitOptions.None);
			STRJO= items[0];
			if (items.Length>1)
			{
				STRJO = STRJO + "\"Cameras\":{ \"CameraDetails\": [";
				for (int i = 1; i < items.Length; i++)
				{
					// Worked case: ":"5","PRESET1":"Door","PRESETCOUNT":"1","SEQUENCE2":"Loop"
					// becomes { "CAMERAID":"5",... and then splits into four pairs.
					items[i] = "{ \"CAMERAID" + items[i].TrimEnd(',');
					var presetstr = "\"Presets\":{ \"Preset\": [";
					var sequencestr = "\"Sequences\":{ \"Sequence\": [";
					// Commas split the pairs, since a comma inside a value comes encoded as &#44;,
					// and each pair is split at its first colon.
					var pairs = items[i].Split(new[] { ',' });
					// Pairs that are neither indexed presets nor indexed sequences, including
					// PRESETCOUNT and SEQUENCECOUNT, are copied into the camera object in their
					// original order.
					foreach(var strpair in pairs)
					{
						//Avoid the Preset Counts being added
						if(!strpair.Contains("\"PRESETCOUNT")&& (strpair.StartsWith("\"PRESET")))
						{
							// "PRESET1":"Door" splits at its first colon into "PRESET1 and "Door".
							// Removing "PRESET leaves 1", whose closing quote completes the index,
							// giving {"PRESETINDEX":"1","PRESETDESCRIPTION":"Door"}.
							var temp = strpair.Split(new[] { ':' }, 2);
							temp[0] = temp[0].Replace("\"PRESET", "");
							presetstr = presetstr + "{\"PRESETINDEX\":\"" + temp[0] + ",\"PRESETDESCRIPTION\":" + temp[1] + "},";
						}
						else if (!strpair.Contains("\"SEQUENCECOUNT") && (strpair.StartsWith("\"SEQUENCE")))
						{
							// "SEQUENCE2":"Loop" is handled the same way and gives
							// {"SEQUENCEINDEX":"2","SEQUENCEDESCRIPTION":"Loop"}.
							var temp = strpair.Split(new[] { ':' }, 2);
							temp[0] = temp[0].Replace("\"SEQUENCE", "");
							sequencestr = sequencestr + "{\"SEQUENCEINDEX\":\"" + temp[0] + ",\"SEQUENCEDESCRIPTION\":" + temp[1] + "},";
						}
						else
							STRJO = STRJO + strpair + ",";
					}
					// An empty list still closes as an empty array, so every camera gets both
					// Presets and Sequences.
					presetstr = presetstr.TrimEnd(',') + "]}";
					sequencestr = sequencestr.TrimEnd(',') + "]}";
					STRJO = STRJO + presetstr;
					STRJO = STRJO + "," + sequencestr;
					// The worked case closes as { "CAMERAID":"5","PRESETCOUNT":"1","Presets":{
					// "Preset": [...]},"Sequences":{ "Sequence": [...]}}.
					STRJO = STRJO + "},";
				}
				STRJO = STRJO.TrimEnd(',');
				// This closes the CameraDetails array and the Cameras object; the next step closes
				// the DVR object.
				STRJO = STRJO + "]}";
			}
			// Without any CAMERAID key, the input comes back with its trailing braces collapsed to
			// one.
			STRJO = STRJO + "}";

			return STRJO;
		}

		/// <summary>
		/// Get Event Video playback
		/// </summary>
		/// <param name="STRSessionKey"></param>
		/// <param name="STRVideoID"></param>
		/// <param name="STRVersion"></param>
		/// <returns></returns>
		public Stream GetEventVideoPlayback(string STRSessionKey, string STRVideoID, string STRVersion)
		{
			Stream History = null;
			try
			{
				//Create JSON for command and Send it to SmartLink.
				var InPutJSONObject = new JObject();
				InPutJSONObject.Add(new JProperty("WEBKEY", STRSessionKey));
				InPutJSONObject.Add(new JProperty("COMMAND", "GETEVENTVIDEOPLAYBACK"));
				// An empty id is sent as VIDEORECORDID "0", as GetDVRCameraDetails does with
				// DVRID.
				if (string.IsNullOrEmpty(STRVideoID))
				{
					InPutJSONObject.Add(new JProperty("VIDEORECORDID", "0"));
				}
				else
				{
					InPutJSONObject.Add(new JProperty("VIDEORECORDID", STRVideoID));
				}
				if (!string.IsNullOrEmpty(STRVersion))
				{
					InPutJSONObject.Add(new JProperty("VERSION", STRVersion));
				}
				JSmartLink js = new JSmartLink();
				CommandResult CR = js.SendCommandToSmartLink(InPutJSONObject, false);
				if (CR.ResultCode != 0)
				{
					History = js.CommandResultFriendlyErrorToXMLStream(CR);
				}
				else
				{
					string STRCommandJSON = CR.JSONString;
					//data from smartlink has few different ways of returning post positions from SmartLink side, this is to align the rest API with a standard   
					if (!string.IsNullOrEmpty(STRCommandJSON))
					{
						STRCommandJSON = STRCommandJSON.TrimEnd('}');
						// Each piece after the first is one playback, running from its STARTDATE
						// key to the next. For example,
						// {"EVENTID":"9","STARTDATE":"d1","CAMERANUMBER1":"4","CAMERANUMBER2":"6"}
						// gives {"EVENTID":"9", and
						// ":"d1","CAMERANUMBER1":"4","CAMERANUMBER2":"6".
						var Playbacks = STRCommandJSON.Split(new[] { "\"STARTDATE" }, StringSplitOptions.None);
						STRCommandJSON = Playbacks[0];
						if (Playbacks.Length > 1)
						{
							STRCommandJSON = STRCommandJSON + "\"VideoPlaybacks\":{ \"VideoPlayback\": [";
							for (int i = 1; i < Playbacks.Length; i++)
							{
								Playbacks[i] = "{ \"STARTDATE" + Playbacks[i].TrimEnd(',');
								var cameraList = "\"Cameras\":{ \"Camera\": [";
								var pairs = Playbacks[i].Split(new[] { ',' });
								// POSITION numbers the cameras in the order they appear within one
								// playback, and it starts again at 0 for each playback.
								var index = 0;
								foreach (var strpair in pairs)
								{
									// The key's own number is dropped: CAMERANUMBER1 and
									// CAMERANUMBER2 become entries with POSITION 0 and 1 that hold
									// their values.
									if (strpair.StartsWith("\"CAMERANUMBER"))
									{
										var temp = strpair.Split(new[] { ':' });
										cameraList = cameraList + "{\"POSITION\":\"" + index.ToString() + "\",\"CAMERANUMBER\":" + temp[1] + "},";
										index++;
									}
									else
										STRCommandJSON = STRCommandJSON + strpair + ",";
								}
								cameraList = cameraList.TrimEnd(',') + "]}";
								// The non-camera pairs were appended already, so the camera list
								// follows them: { "STARTDATE":"d1","Cameras":{ "Camera":
								// [{"POSITION":"0","CAMERANUMBER":"4"},{"POSITION":"1","CAMERANUMBER":"6"}]}}.
								STRCommandJSON = STRCommandJSON + cameraList;
								STRCommandJSON = STRCommandJSON + "},";
							}
							STRCommandJSON = STRCommandJSON.TrimEnd(',');
							// This closes the VideoPlayback array and the VideoPlaybacks object;
							// the outer object is closed next.
							STRCommandJSON = STRCommandJSON + "]}";
						}
						STRCommandJSON = STRCommandJSON + "}";
					}

					EventVideoPlayback EventVideoPlaybackd = js.CommandResultJOResultToObject<EventVideoPlayback>(STRCommandJSON);
					History = js.ObjectToXMLStream(EventVideoPlaybackd, "EventVideoPlayback", CR.ResultBuffer);
				}
			}
			catch (Exception ex)
			{
				JSmartLink js = new JSmartLink();
				js.ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, ex, Log);                                                                            
			}
			return History;
		}

	}
}
