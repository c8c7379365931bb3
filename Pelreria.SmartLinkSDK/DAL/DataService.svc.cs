/*
 * Wraps server commands for panels, integrations, panel components, KTES controllers and graphics
 * in static methods. Each builds a list of name/value parameters that starts with the session key
 * under WEBKEY and the command name under COMMAND. The list goes to SendCommandAndGetResult, and
 * the text reply becomes SmartLinkDataTable and SmartLinkDataRow objects, either through the
 * shared BuildDictionnary or through a parser here that reads key=value lines and uses marker keys
 * to open nested rows. Write methods flatten a row back into parameters, and methods returning an
 * int parse it from a named field of the single reply row. Every method keeps its state in locals,
 * so no state is shared between calls.
 */
using Pelreria.SmartLinkSDK.DAL;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Web;
using System.Text;

namespace Pelreria.SmartLinkSDK.DAL
{
	public partial class DataService
	{
		/// <summary>
		/// Parses a reply into one row per panel. Each panel row holds a PARTITIONS table of
		/// partition rows, each with its own ZONES table, and a PARTITIONOPERATIONS table of
		/// operation rows. The key of the first valid line marks where a panel begins, and every
		/// later line with that key, compared in upper case, starts the next panel. Other keys are
		/// stored upper-cased with their raw value in the row most recently opened by PARTITIONID,
		/// ZONEID or ACTIONDESCRIPTION, or in the panel row if none has been opened since the panel
		/// began.
		/// </summary>
		private static SmartLinkDataTable BuildDictionnaryForAllPanelsDetails(StringBuilder result)
		{
			SmartLinkDataTable listPanels = new SmartLinkDataTable();
			// SplitBuf yields the reply's lines, and the loop handles them one at a time in order.
			// Only the current rows, tables and flags carry context from one line to the next.
			ArrayList tmpArray = SplitBuf(result);
			String CurrentPanelName = string.Empty;
			SmartLinkDataRow ComponentIdentificator = null;
			SmartLinkDataTable currentListPartition = new SmartLinkDataTable();
			SmartLinkDataRow currentPartition = null;
			SmartLinkDataTable currentListZones = new SmartLinkDataTable();
			SmartLinkDataRow currentZone = null;
			SmartLinkDataTable currentListOperations = new SmartLinkDataTable();
			SmartLinkDataRow currentOperation = null;
			// At most one of these flags is true at a time. Each marker key sets its own flag and
			// clears the other two, and a new panel clears all three, so plain keys after a panel
			// line go to the panel row.
			bool isPartition = false;
			bool isZone = false;
			bool isOperation = false;
			foreach (string line in tmpArray)
			{
				// Splitting at the first '=' only keeps any '=' inside a value, so "Name=a=b"
				// gives the key "Name" and the value "a=b".
				String[] pair = line.Split(new Char[] { '=' }, 2);
				ArrayList arrayOfPair = new ArrayList();
				arrayOfPair.AddRange(pair);
				// Lines with no '=' or with a blank key are skipped silently, so an empty reply
				// yields an empty table.
				if (arrayOfPair.Count == 2 && arrayOfPair[0].ToString().Trim().Length > 0)
				{
					// The marker key is chosen only before the first panel exists and stays fixed
					// for the rest of the reply. The line that sets it also matches it just below,
					// so ComponentIdentificator is never null in the else branch.
					if (ComponentIdentificator == null)
						CurrentPanelName = arrayOfPair[0].ToString().ToUpper();

					if (CurrentPanelName == arrayOfPair[0].ToString().ToUpper())
					{
						ComponentIdentificator = new SmartLinkDataRow();
						ComponentIdentificator.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						listPanels.Add(ComponentIdentificator);
						// Each panel gets fresh partition and operation tables, attached right
						// after its marker value and before its other keys. currentListZones is
						// replaced only by the next PARTITIONID.
						currentListPartition = new SmartLinkDataTable();
						isPartition = false;
						isZone = false;
						currentListOperations = new SmartLinkDataTable();
						isOperation = false;
						ComponentIdentificator.Add("PARTITIONS", currentListPartition);
						ComponentIdentificator.Add("PARTITIONOPERATIONS", currentListOperations);
					}
					else
					{
						// Tracing the lines PANEL=1, Model=A, PartitionId=3, Name=P, ZoneId=7,
						// Name=Z, ActionDescription=Arm gives these rows. The panel row is {PANEL,
						// PARTITIONS, PARTITIONOPERATIONS, MODEL}, and the partition is
						// {PARTITIONID=3, ZONES, NAME=P}. The zone {ZONEID=7, NAME=Z} sits in that
						// ZONES table, and the operation {ACTIONDESCRIPTION=Arm} sits in the
						// panel's PARTITIONOPERATIONS.
						if (arrayOfPair[0].ToString().ToUpper() == "PARTITIONID")
						{
							isPartition = true;
							isZone = false;
							isOperation = false;
							currentPartition = new SmartLinkDataRow();
							currentPartition.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
							currentListPartition.Add(currentPartition);
							// Zones that follow go into this partition's own ZONES table until the
							// next PARTITIONID replaces it.
							currentListZones = new SmartLinkDataTable();
							currentPartition.Add("ZONES", currentListZones);
						}
						else if (arrayOfPair[0].ToString().ToUpper() == "ZONEID")
						{
							isZone = true;
							isPartition = false;
							isOperation = false;
							currentZone = new SmartLinkDataRow();
							currentZone.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
							currentListZones.Add(currentZone);
						}
						else if (arrayOfPair[0].ToString().ToUpper() == "ACTIONDESCRIPTION")
						{
							isOperation = true;
							isPartition = false;
							isZone = false;
							currentOperation = new SmartLinkDataRow();
							currentOperation.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
							// Operations hang off the panel, not off a partition, so they land in
							// the current panel's PARTITIONOPERATIONS table even when a partition
							// came just before.
							currentListOperations.Add(currentOperation);

						}
						else
						{
							// Plain keys go only to the last opened child row. A panel-level key
							// placed after the first child line is therefore stored in that child,
							// not in the panel.
							if (isPartition)
							{
								currentPartition.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
							}
							else if (isZone)
							{
								currentZone.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));

							}
							else if (isOperation)
							{
								currentOperation.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));

							}
							else
							{
								ComponentIdentificator.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
							}
						}
					}
				}
			}
			// Panels come back in reply order, and an empty or unparsable reply gives an empty
			// table rather than null.
			return listPanels;
		}

		/// <summary>
		/// Reads the panels available to the session; only WEBKEY and COMMAND are sent, and
		/// BuildDictionnary returns the whole reply as a table.
		/// </summary>
		public static SmartLinkDataTable GetListPanelForAccess(string SessionKey)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetListPanelForAccess", Name = "COMMAND" });
			// SendCommandAndGetResult returns the reply text as a StringBuilder, which the parser
			// below turns into rows.
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return BuildDictionnary(result, null);
		}

		/// <summary>
		/// The panel identifier is sent as decimal text under PanelID.
		/// </summary>
		public static SmartLinkDataTable GetListUserForPanel(string SessionKey, int panelID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetListUserForPanel", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = panelID.ToString(), Name = "PanelID" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return BuildDictionnary(result, null);
		}

		public static SmartLinkDataTable GetIntegrationList(string SessionKey, int gatewayID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetIntegrationList", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = gatewayID.ToString(), Name = "GatewayId" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return BuildDictionnary(result, null);
		}

		/// <summary>
		/// Fetches one integration by gateway and integration identifier.
		/// BuildDictionnaryForIntegrationDetails nests its module rows under PANELMODELDETAILS and
		/// returns null when the reply has no valid key=value line.
		/// </summary>
		public static SmartLinkDataRow GetIntegrationDetails(string SessionKey, int gatewayID, int integrationID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetIntegrationDetails", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = gatewayID.ToString(), Name = "GatewayId" });
			commandParams.Add(new SmartLinkCommandParam { Value = integrationID.ToString(), Name = "IntegrationId" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			SmartLinkDataRow dictionary = BuildDictionnaryForIntegrationDetails(result);
			return dictionary;
		}

		/// <summary>
		/// Gives the same reply shape as GetIntegrationDetails, but selects by the panel identifier
		/// sent under PanelId.
		/// </summary>
		public static SmartLinkDataRow GetIntegrationDetailsByPanel(string SessionKey, int panelID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetIntegrationDetailsByPanel", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = panelID.ToString(), Name = "PanelId" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			SmartLinkDataRow dictionary = BuildDictionnaryForIntegrationDetails(result);
			return dictionary;
		}

		/// <summary>
		/// Parses a reply into a single row. The first valid key marks the panel line, and later
		/// keys go to that row. Each PANELMODELDETAILS line opens a module row in the table stored
		/// under PANELMODELDETAILS. Returns null when no valid line exists.
		/// </summary>
		private static SmartLinkDataRow BuildDictionnaryForIntegrationDetails(StringBuilder result)
		{
			ArrayList tmpArray = SplitBuf(result);
			String CurrentPanelName = string.Empty;
			SmartLinkDataRow panelDetails = null;
			// This one table is created once and attached to every panel row the marker key opens,
			// so modules from all of them collect here. Only the row opened by the last marker
			// line is returned.
			SmartLinkDataTable panelModules = new SmartLinkDataTable();
			SmartLinkDataRow module = null;
			bool isModule = false;
			foreach (string line in tmpArray)
			{
				String[] pair = line.Split(new Char[] { '=' }, 2);
				ArrayList arrayOfPair = new ArrayList();
				arrayOfPair.AddRange(pair);
				if (arrayOfPair.Count == 2 && arrayOfPair[0].ToString().Trim().Length > 0)
				{
					// As in the panels parser, the first valid key becomes the fixed marker, so
					// panelDetails is set before the else branch can use it.
					if (panelDetails == null)
						CurrentPanelName = arrayOfPair[0].ToString().ToUpper();

					if (CurrentPanelName == arrayOfPair[0].ToString().ToUpper())
					{
						panelDetails = new SmartLinkDataRow();
						panelDetails.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						// The module table is attached at once, so the returned row carries
						// PANELMODELDETAILS even when the reply lists no modules.
						panelDetails.Add("PANELMODELDETAILS", panelModules);
					}
					else
					{
						// The module row keeps this line's own value under PANELMODELDETAILS,
						// while the panel row uses the same key for the module table.
						if (arrayOfPair[0].ToString().ToUpper() == "PANELMODELDETAILS")
						{
							isModule = true;
							module = new SmartLinkDataRow();
							panelModules.Add(module);
							module.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						}
						else if (isModule)
						{
							// isModule is never cleared, so after the first module every later
							// non-marker key goes to the latest module. Panel-level keys must come
							// before the first module line to stay on the panel row.
							module.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						}
						else
						{
							panelDetails.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						}
					}
				}
			}
			return panelDetails;
		}

		/// <summary>
		/// Flattens a row into command parameters in the row's enumeration order, skipping any ID
		/// key and any value equal to SMARTLINK_VALUE_NOT_SET. Module rows under
		/// PANELCOMPONENTCREATIONS, the key BuildDictionnaryForPanel nests them under, are spread
		/// into the same flat list. Two modules that share a field therefore produce two parameters
		/// with that name.
		/// </summary>
		private static void AddPanelCommandParams(SmartLinkDataRow row, List<SmartLinkCommandParam> commandParams)
		{
			foreach (var rowValue in row)
			{
				// Every other entry is cast to SmartLinkDataValue and must hold a single value,
				// because a nested table under any other key makes the cast throw
				// InvalidCastException.
				if (rowValue.Key.ToString() == "PANELCOMPONENTCREATIONS")
				{
					// The as cast gives null when the entry is not a table, and the foreach over
					// null would then throw.
					SmartLinkDataTable moduleRow = row["PANELCOMPONENTCREATIONS"] as SmartLinkDataTable;
					foreach (SmartLinkDataRow module in moduleRow)
					{
						foreach (var moduleValue in module)
						{
							// ID is dropped at both levels, so neither the row's identifier nor
							// any module's identifier becomes a parameter.
							if (moduleValue.Key.ToString() != "ID" && ((SmartLinkDataValue)moduleValue.Value).Value != "SMARTLINK_VALUE_NOT_SET")
								commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)moduleValue.Value).Value.ToString(), Name = moduleValue.Key.ToString() });
						}
					}
				}
				else if (rowValue.Key.ToString() != "ID" && ((SmartLinkDataValue)rowValue.Value).Value != "SMARTLINK_VALUE_NOT_SET")
					commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)rowValue.Value).Value.ToString(), Name = rowValue.Key.ToString() });
			}
		}

		public static SmartLinkDataRow GetPanelComponent(string SessionKey, int panelID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetPanelComponent", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = panelID.ToString(), Name = "PanelComponentId" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			// The identifier goes out under PanelComponentId. First takes the first parsed row and
			// throws InvalidOperationException if the reply yields none.
			var dictionary = BuildDictionnary(result, null).First();
			return dictionary;
		}

		/// <summary>
		/// Creates a component from the row's fields, which BuildCommandParams appends after WEBKEY
		/// and COMMAND, and removeParam is called for ID before sending.
		/// </summary>
		public static int AddPanelComponent(string SessionKey, SmartLinkDataRow row)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "ADDPANELCOMPONENT", Name = "COMMAND" });
			BuildCommandParams(commandParams, row);
			removeParam(commandParams, "ID");
			StringBuilder result = SendCommandAndGetResult(commandParams);
			// Single throws unless the reply parses to exactly one row, and int.Parse throws
			// FormatException when PANELCOMPONENTID is not an integer. A reply of
			// PANELCOMPONENTID=42 makes the method return 42.
			return int.Parse(((SmartLinkDataValue)BuildDictionnary(result, null).Single()["PANELCOMPONENTID"]).Value.ToString());
		}

		public static void UpdatePanelComponent(string SessionKey, SmartLinkDataRow row, int componentID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "MODIFYPANELCOMPONENT", Name = "COMMAND" });
			// The target component is named by PANELCOMPONENTID ahead of the row's fields. The
			// reply is discarded, so the method returns nothing when the send succeeds.
			commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "PANELCOMPONENTID" });
			BuildCommandParams(commandParams, row);
			removeParam(commandParams, "ID");
			SendCommandAndGetResult(commandParams);
		}

		/// <summary>
		/// Deletes by the identifier sent under PanelComponentId, and the reply is not read.
		/// </summary>
		public static void DeletePanelComponent(string SessionKey, int panelComponentID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "DeletePanelComponent", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = panelComponentID.ToString(), Name = "PanelComponentId" });
			SendCommandAndGetResult(commandParams);
		}

		public static SmartLinkDataTable GetIntegrationForLicenseDoor(string _SessionKey)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = _SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GETINTEGRATIONFORLICENSEDOOR", Name = "COMMAND" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return BuildDictionnary(result, null);
		}

		/// <summary>
		/// The owner identifier is sent under OwnerId, and BuildDictionnary parses the reply.
		/// </summary>
		public static SmartLinkDataTable GetOperationsPanelComponentByOwner(string SessionKey, int ownerID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetOperationsPanelComponentByOwner", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = ownerID.ToString(), Name = "OwnerId" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return BuildDictionnary(result, null);
		}

		/// <summary>
		/// Uses the same scheme as BuildDictionnaryForIntegrationDetails, including the shared
		/// module table and returning only the last panel row. Here a module row begins at each
		/// PANELCOMPONENTCREATIONID line and the table sits under PANELCOMPONENTCREATIONS, the key
		/// AddPanelCommandParams flattens back. Returns null when no valid line exists.
		/// </summary>
		private static SmartLinkDataRow BuildDictionnaryForPanel(StringBuilder result)
		{
			ArrayList tmpArray = SplitBuf(result);
			String CurrentPanelName = string.Empty;
			SmartLinkDataRow panelDetails = null;
			SmartLinkDataTable panelModules = new SmartLinkDataTable();
			SmartLinkDataRow module = null;
			bool isModule = false;
			foreach (string line in tmpArray)
			{
				String[] pair = line.Split(new Char[] { '=' }, 2);
				ArrayList arrayOfPair = new ArrayList();
				arrayOfPair.AddRange(pair);
				if (arrayOfPair.Count == 2 && arrayOfPair[0].ToString().Trim().Length > 0)
				{
					if (panelDetails == null)
						CurrentPanelName = arrayOfPair[0].ToString().ToUpper();

					if (CurrentPanelName == arrayOfPair[0].ToString().ToUpper())
					{
						panelDetails = new SmartLinkDataRow();
						panelDetails.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						panelDetails.Add("PANELCOMPONENTCREATIONS", panelModules);
					}
					else
					{
						// Tracing the lines PanelComponentId=5, Name=Door,
						// PanelComponentCreationId=1, Slot=2 gives {PANELCOMPONENTID=5,
						// PANELCOMPONENTCREATIONS=[{PANELCOMPONENTCREATIONID=1, SLOT=2}],
						// NAME=Door}.
						if (arrayOfPair[0].ToString().ToUpper() == "PANELCOMPONENTCREATIONID")
						{
							isModule = true;
							module = new SmartLinkDataRow();
							panelModules.Add(module);
							module.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						}
						else if (isModule)
						{
							module.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						}
						else
						{
							panelDetails.Add(arrayOfPair[0].ToString().ToUpper(), new SmartLinkDataValue(arrayOfPair[1].ToString()));
						}
					}
				}
			}
			return panelDetails;
		}

		public static SmartLinkDataRow GetKTES(string SessionKey, int componentId)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GETKTES", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = componentId.ToString(), Name = "KTESID" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			// SingleOrDefault returns null for a reply with no rows and throws
			// InvalidOperationException if more than one row is parsed.
			var dictionary = BuildDictionnary(result, null).SingleOrDefault();
			return dictionary;
		}

		/// <summary>
		/// Works like AddPanelComponent but sends AddKTES and returns the KTESID read from the
		/// single reply row, which must parse as an integer.
		/// </summary>
		internal static int AddKTES(string sessionID, SmartLinkDataRow smartLinkDataRow)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "AddKTES", Name = "COMMAND" });
			BuildCommandParams(commandParams, smartLinkDataRow);
			removeParam(commandParams, "ID");
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return int.Parse(((SmartLinkDataValue)BuildDictionnary(result, null).Single()["KTESID"]).Value.ToString());
		}

		internal static void UpdateKTES(string SessionKey, SmartLinkDataRow smartLinkDataRow, int componentID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "MODIFYKTES", Name = "COMMAND" });
			// KTESID names the controller to change ahead of the row's fields, and the reply is
			// discarded.
			commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "KTESID" });
			BuildCommandParams(commandParams, smartLinkDataRow);
			removeParam(commandParams, "ID");
			SendCommandAndGetResult(commandParams);
		}

		public static void DeleteKTES(string SessionKey, int componentID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "DELETEKTES", Name = "COMMAND" });
			// The identifier is sent under CONTROLLERID, and the reply is not read.
			commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "CONTROLLERID" });
			SendCommandAndGetResult(commandParams);
		}

		public static SmartLinkDataTable GetKTESWiegandList(string SessionKey)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "KTESWiegandList", Name = "COMMAND" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			// This reply is parsed by BuildDictionnaryForItemValueList rather than
			// BuildDictionnary.
			return BuildDictionnaryForItemValueList(result);
		}

		public static SmartLinkDataRow GetGraphic(string SessionKey, int graphicId)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GETGRAPHIC", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = graphicId.ToString(), Name = "GRAPHICID" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			SmartLinkDataTable dictionary = BuildDictionnaryForGraphic(result);
			// BuildDictionnaryForGraphic parses the reply, and the first row is taken through the
			// table's indexer.
			return dictionary[0];
		}

		/// <summary>
		/// Unlike AddPanelComponent, it makes no removeParam call, because AddGraphicCommandParams
		/// already leaves out ID keys at the row level and the object level. Returns the GRAPHICID
		/// from the single reply row.
		/// </summary>
		public static int AddGraphic(string SessionKey, SmartLinkDataRow row)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "ADDGRAPHIC", Name = "COMMAND" });
			AddGraphicCommandParams(row, commandParams);
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return int.Parse(((SmartLinkDataValue)BuildDictionnary(result, null).Single()["GRAPHICID"]).Value.ToString());
		}

		public static void UpdateGraphic(string SessionKey, SmartLinkDataRow row, int componentID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "MODIFYGRAPHIC", Name = "COMMAND" });
			// GRAPHICID names the graphic to change ahead of its fields, and the reply is
			// discarded.
			commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "GRAPHICID" });
			AddGraphicCommandParams(row, commandParams);
			SendCommandAndGetResult(commandParams);
		}

		/// <summary>
		/// Applies the same flattening as AddPanelCommandParams, but spreads nested rows found
		/// under GRAPHICOBJECTS. Three objects that each carry X give three X parameters in object
		/// order, with no marker between them.
		/// </summary>
		private static void AddGraphicCommandParams(SmartLinkDataRow row, List<SmartLinkCommandParam> commandParams)
		{
			foreach (var rowValue in row)
			{
				if (rowValue.Key.ToString() == "GRAPHICOBJECTS")
				{
					SmartLinkDataTable moduleRow = row["GRAPHICOBJECTS"] as SmartLinkDataTable;
					foreach (SmartLinkDataRow module in moduleRow)
					{
						foreach (var moduleValue in module)
						{
							if (moduleValue.Key.ToString() != "ID" && ((SmartLinkDataValue)moduleValue.Value).Value != "SMARTLINK_VALUE_NOT_SET")
								commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)moduleValue.Value).Value.ToString(), Name = moduleValue.Key.ToString() });
						}
					}
				}
				else if (rowValue.Key.ToString() != "ID" && ((SmartLinkDataValue)rowValue.Value).Value != "SMARTLINK_VALUE_NOT_SET")
					commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)rowValue.Value).Value.ToString(), Name = rowValue.Key.ToString() });
			}
		}

		/// <summary>
		/// Deletes by the identifier sent under GRAPHICID, and the reply is not read.
		/// </summary>
		public static void DeleteGraphic(string SessionKey, int graphicID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "DELETEGRAPHIC", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = graphicID.ToString(), Name = "GRAPHICID" });
			SendCommandAndGetResult(commandParams);
		}

		/// <summary>
		/// Delegates to GetBinaryData with the command name, GRAPHICID as the identifier's
		/// parameter name and the picture version, and returns its CommandResult.
		/// </summary>
		public static CommandResult GetGraphicBackground(string SessionKey, string graphicId, string pictureVersion)
		{
			return GetBinaryData(SessionKey, graphicId, "GETGRAPHICBACKGROUND", "GRAPHICID", pictureVersion, null);
		}

		/// <summary>
		/// Uploads a background picture. The parameters go in the order WEBKEY, COMMAND, GRAPHICID,
		/// PICTURETYPE, PICTURELENGTH, and the stream travels alongside the command text. The
		/// stream is passed on as given, and nothing here opens, rewinds or closes it.
		/// </summary>
		public static CommandResult SetGraphicBackground(string STRSessionKey, string STRGraphicID, string STRPictyreLength, string STRPictureType,
													Stream SStream)
		{
			// If building the command or sending it throws, the exception is passed on to the
			// caller.
			CommandResult result = null;
			try
			{
				List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
				commandParams.Add(new SmartLinkCommandParam { Value = STRSessionKey, Name = "WEBKEY" });
				commandParams.Add(new SmartLinkCommandParam { Value = "SETGRAPHICBACKGROUND", Name = "COMMAND" });
				commandParams.Add(new SmartLinkCommandParam { Value = STRGraphicID, Name = "GRAPHICID" });
				commandParams.Add(new SmartLinkCommandParam { Value = STRPictureType, Name = "PICTURETYPE" });
				commandParams.Add(new SmartLinkCommandParam { Value = STRPictyreLength, Name = "PICTURELENGTH" });

				// The list is turned into command text here because SendDataToSmartWebDLL takes a
				// command string and a stream rather than a parameter list.
				string strCommand = CommandBuilder.BuildCommand(commandParams);
				result = GetSmartLinkCallImpl().SendDataToSmartWebDLL(strCommand, SStream);
			}
			catch (Exception) { throw; }
			// This dereferences result, which is only reached once the try has completed.
			CheckForError(result.ResultCode, result.ResultBuffer.ToString(), result.CommandSent, "0");
			return result;
		}

		public static SmartLinkDataTable GetGraphicState(string SessionKey, int id, int statusID)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetGraphicState", Name = "COMMAND" });
			// STATUSID is sent only when statusID is above zero, so 0 or a negative value leaves
			// it out. GRAPHICID always follows, and BuildDictionnaryForComponentsStates parses the
			// reply.
			if (statusID > 0)
			{
				commandParams.Add(new SmartLinkCommandParam { Value = statusID.ToString(), Name = "STATUSID" });
			}
			commandParams.Add(new SmartLinkCommandParam { Value = id.ToString(), Name = "GRAPHICID" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return BuildDictionnaryForComponentsStates(result);
		}


		public static SmartLinkDataTable GetGraphicDblClickDefinition(string SessionKey)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "GetGraphicDblClickDefinition", Name = "COMMAND" });
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return BuildDictionnary(result, null);
		}

		/// <summary>
		/// Sends GRAPHICID and COMPONENTID and returns DBLCLICKTOBEEXECUTE parsed from the single
		/// reply row. Single and int.Parse throw on a bad reply as in AddPanelComponent.
		/// </summary>
		public static int ExecuteDblClickAction(string SessionKey, int GraphicId, int ComponentId, int temporaryOperationTime)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "EXECUTEDBLCLICKACTION", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = GraphicId.ToString(), Name = "GRAPHICID" });
			commandParams.Add(new SmartLinkCommandParam { Value = ComponentId.ToString(), Name = "COMPONENTID" });
			// A time of 0 or less leaves TEMPORARYOPERATIONTIME out of the command entirely rather
			// than sending a zero.
			if (temporaryOperationTime > 0)
			{
				commandParams.Add(new SmartLinkCommandParam { Value = temporaryOperationTime.ToString(), Name = "TEMPORARYOPERATIONTIME" });
			}
			
			StringBuilder result = SendCommandAndGetResult(commandParams);
			return int.Parse(((SmartLinkDataValue)BuildDictionnary(result, null).Single()["DBLCLICKTOBEEXECUTE"]).Value.ToString());
		}

		/// <summary>
		/// Works like ExecuteDblClickAction but sends no GRAPHICID, and it passes the doubleclick
		/// value under DOUBLECLICK.
		/// </summary>
		public static int ExecuteDblClickFunction(string SessionKey, int ComponentId, int doubleclick, int temporaryOperationTime)
		{
			List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
			commandParams.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
			commandParams.Add(new SmartLinkCommandParam { Value = "EXECUTEDBLCLICKFUNCTION", Name = "COMMAND" });
			commandParams.Add(new SmartLinkCommandParam { Value = ComponentId.ToString(), Name = "COMPONENTID" });
			commandParams.Add(new SmartLinkCommandParam { Value = doubleclick.ToString(), Name = "DOUBLECLICK" });
			if (temporaryOperationTime > 0)
			{
				commandParams.Add(new SmartLinkCommandParam { Value = temporaryOperationTime.ToString(), Name = "TEMPORARYOPERATIONTIME" });
			}
			
			StringBuilder result = SendCommandAndGetResult(commandParams);

			return int.Parse(((SmartLinkDataValue)BuildDictionnary(result, null).Single()["DBLCLICKTOBEEXECUTE"]).Value.ToString());
		}
	}
}
