/*
 * Checks the SmartLink model in both directions. Reply rows built with Row and Table become
 * entities through ToComponent or the list constructors. Entities become command rows through the
 * non-public ObjectBuilder, which is reached by reflection. String values pass through converters:
 * "1" becomes true, an empty string becomes null, and numbers or name lists become enums, while
 * nested tables become child lists. The XML test first logs on with TransportTests.Login and
 * stores card number labels, which it then reads back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using Pelreria.Enumeration;
using HolidayRangeType = Pelreria.SmartLinkSDK.HolidayRangeType;
using Pelreria.SmartLinkSDK;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.DAL;
using Xunit;

namespace Backend.Tests.SmartLinkSDK
{
    /// <summary>
    /// The SmartLink model: reply rows into entities, entities into command rows, lists as XML.
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// Reads the pairs two at a time as key then value, so the count must be even; with an odd
        /// count, pairs[i + 1] runs past the end and throws. Nested tables cannot go through here
        /// and are added with row.Add afterwards.
        /// </summary>
        internal static SmartLinkDataRow Row(params string[] pairs)
        {
            SmartLinkDataRow row = new SmartLinkDataRow();
            for (int i = 0; i < pairs.Length; i += 2)
                row.Add(pairs[i], new SmartLinkDataValue(pairs[i + 1]));
            return row;
        }

        internal static SmartLinkDataTable Table(params SmartLinkDataRow[] rows)
        {
            SmartLinkDataTable table = new SmartLinkDataTable();
            table.AddRange(rows);
            return table;
        }

        /// <summary>
        /// BuildSmartLinkObject is static and non-public, so it is found by name on ObjectBuilder
        /// in the assembly that holds DataComponent. An exception thrown inside it reaches the test
        /// wrapped in a TargetInvocationException.
        /// </summary>
        private static SmartLinkDataRow CommandRow(IBuildableComponent component, SmartLinkDataOperation operation)
        {
            MethodInfo build = typeof(DataComponent).Assembly.GetType("Pelreria.SmartLinkSDK.ObjectBuilder")
                .GetMethod("BuildSmartLinkObject", BindingFlags.Static | BindingFlags.NonPublic);
            return (SmartLinkDataRow)build.Invoke(null, new object[] { component, operation });
        }

        private static string Text(SmartLinkDataRow row, string key)
        {
            return ((SmartLinkDataValue)row[key]).Value;
        }

        [Fact]
        public void ReplyRowBecomesEntityThroughConvertersAndNestedTable()
        {
            SmartLinkDataRow row = Row("PRIMARYNAME", "New Year", "HOLIDAYDATE", "2024-01-01",
                "HOLIDAYRECURRING", "1", "HOLIDAYSYSTEM", "", "HOLIDAYSYSTEMRANGE", "2");
            // The child rows go in as a table under HOLIDAYITEMS, which ToComponent turns into the
            // HolidayItems list, with the site ID "7" parsed as the number 7.
            row.Add("HOLIDAYITEMS", Table(Row("GATEWAYSITEID", "7", "HOLIDAYRANGE", "4")));

            Holiday holiday = row.ToComponent<Holiday>();

            Assert.Equal("New Year", holiday.PrimaryName);
            Assert.True(holiday.HolidayRecurring);
            Assert.Null(holiday.HolidaySystem);
            Assert.Equal(HolidayRangeType.HolidayType2, holiday.HolidaySystemRange);
            HolidayItem item = Assert.Single(holiday.HolidayItems);
            Assert.Equal(7, item.GatewaySiteID);
            Assert.Equal(HolidayRangeType.HolidayType4, item.HolidayRange);
        }

        [Fact]
        public void FlagsEnumIsReadFromNumberOrNameList()
        {
            LicenseDoorIntegration byNumber = Row("GATEWAYTYPESUPPORTED", "12").ToComponent<LicenseDoorIntegration>();
            // The name list is lower-case and separated by a comma and a space, and it must give
            // the same flags as the number 12.
            LicenseDoorIntegration byNames = Row("GATEWAYTYPESUPPORTED", "multisite, window").ToComponent<LicenseDoorIntegration>();

            Assert.Equal(GatewayTypesFlags.Multisite | GatewayTypesFlags.Window, byNumber.GatewayTypeSupported);
            Assert.Equal(byNumber.GatewayTypeSupported, byNames.GatewayTypeSupported);
        }

        [Fact]
        public void EntityBecomesCommandRowForAddAndUpdate()
        {
            PanelComponent component = new PanelComponent
            {
                PanelID = 3,
                PrimaryName = "Zone 1",
                PanelComponentType = PanelComponentOfTypes.Partition,
                Define = true
            };

            SmartLinkDataRow add = CommandRow(component, SmartLinkDataOperation.Add);
            SmartLinkDataRow update = CommandRow(component, SmartLinkDataOperation.Update);

            // The Add row carries PANELID but the Update row leaves it out, and an unset
            // SecondaryName is sent as the SMARTLINK_VALUE_NOT_SET marker instead of being
            // omitted.
            Assert.Equal("3", Text(add, "PANELID"));
            Assert.False(update.ContainsKey("PANELID"));
            Assert.Equal("Zone 1", Text(update, "PRIMARYNAME"));
            // The enum goes out as its number, so Partition is written as "2" and not as its name.
            Assert.Equal("2", Text(update, "PANELCOMPONENTTYPE"));
            Assert.Equal("SMARTLINK_VALUE_NOT_SET", Text(update, "SECONDARYNAME"));
            // DEFINE is left out of the Add row even though Define is true.
            Assert.False(add.ContainsKey("DEFINE"));
        }

        [Fact]
        public void NullBooleanThroughConverterIsNotSet()
        {
            OperatorInfo info = new OperatorInfo { OperatorDisabled = null, BypassFilter = true };

            // A null nullable boolean is written as the not-set marker, while true is written as
            // "1".
            SmartLinkDataRow update = CommandRow(info, SmartLinkDataOperation.Update);

            Assert.Equal("SMARTLINK_VALUE_NOT_SET", Text(update, "OPERATORDISABLED"));
            Assert.Equal("1", Text(update, "BYPASSFILTER"));
        }

        [Fact]
        public void ListClassIsWrittenAsXmlAndReadBack()
        {
            // Logs on to get a web key, then stores two label rows so that GetCardNumberLabels has
            // a known table to return.
            string key = TransportTests.Login();
            DataService.SetCardNumberLabels(key, Table(
                Row("CARDNUMBERID", "1", "FIRSTLANGUAGEDESCRIPTION", "Badge", "SECONDLANGUAGEDESCRIPTION", "Carte", "MANDATORY", "1"),
                Row("CARDNUMBERID", "2", "FIRSTLANGUAGEDESCRIPTION", "Tag", "SECONDLANGUAGEDESCRIPTION", "Puce", "MANDATORY", "0")));
            CardNumberLabels labels = new CardNumberLabels(DataService.GetCardNumberLabels(key));
            XmlSerializer serializer = new XmlSerializer(typeof(CardNumberLabels));
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, labels);
            // The same XML text is parsed twice: once as elements to check what was written, and
            // once through the serializer to check the round trip.
            XElement label = XElement.Parse(writer.ToString()).Elements("CardNumberLabel").First();
            CardNumberLabels read = (CardNumberLabels)serializer.Deserialize(new StringReader(writer.ToString()));

            // Mandatory is written as the text true, and ID and Session get no elements at all.
            // The read-back list keeps the row order and ties PrimaryName to the first-language
            // description.
            Assert.Equal("true", label.Element("Mandatory").Value);
            Assert.Null(label.Element("ID"));
            Assert.Null(label.Element("Session"));
            Assert.Equal(new[] { "1 Badge", "2 Tag" }, read.Select(l => l.CardNumberId + " " + l.PrimaryName));
            Assert.Equal("Carte", read[0].SecondaryName);
            Assert.True(read[0].Mandatory);
        }

        [Fact]
        public void ListComponentSetsConverterResultsIncludingNull()
        {
            PanelComponentTypes types = new PanelComponentTypes(Table(
                Row("PANELCOMPONENTOFTYPE", "5", "DESCRIPTION", "Output", "HASOPERATION", "1", "HASSTATE", "")));

            PanelComponentType type = Assert.Single(types);
            Assert.Equal(PanelComponentOfTypes.Output, type.PanelComponentOfType);
            Assert.True(type.HasOperation);
            Assert.Null(type.HasState);
        }

        [Fact]
        public void PanelComponentSummariesAreBuiltThroughObjectBuilder()
        {
            PanelComponentSummaries summaries = new PanelComponentSummaries(Table(
                Row("PANELCOMPONENTOFTYPE", "1", "DESCRIPTION", "Zones", "HASPREDEFINED", "0", "MAXIMUM", "64")));

            PanelComponentSummary summary = Assert.Single(summaries);
            Assert.Equal(PanelComponentOfTypes.Zone, summary.PanelComponentOfType);
            // MAXIMUM arrives as text and must be parsed to the number 64, and HASPREDEFINED "0"
            // to false.
            Assert.False(summary.HasPredefined);
            Assert.Equal(64, summary.Maximum);
        }

        [Fact]
        public void DoorExceptionReadsItsExtendedFieldsTable()
        {
            SmartLinkDataRow row = Row("PKDATA", "9", "DESCRIPTION", "Lobby");
            // EXTENDEDFIELDS holds a nested table of KEY and VALUE rows, and the value "2" stays a
            // string in ExtendedField.Value.
            row.Add("EXTENDEDFIELDS", Table(Row("KEY", "Floor", "VALUE", "2")));

            DoorException door = Assert.Single(new DoorExceptions(Table(row)));

            Assert.Equal(9, door.PkData);
            ExtendedField field = Assert.Single(door.ExtendedFields);
            Assert.Equal("Floor", field.Key);
            Assert.Equal("2", field.Value);
        }
    }
}
