using System;
using System.Linq;

using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Pelreria.SmartLinkSDK.Components
{
  [Serializable]
  [XmlRoot(Namespace = "")]
  public class GuardTourStatus : DataComponent
  {
    /***************** Guard Tour queried parameters *************************/

    //The guard tour exists
    [TypeConverter(typeof(SmartLinkEnumToStringConverter<GuardTourExistTypes>))]
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public GuardTourExistTypes GuardTourExist { get; set; }

    // Represents the status for guard tour, start/stop of DataRow Table [STATUS] 'Guard Tour status'.
    [TypeConverter(typeof(SmartLinkEnumToStringConverter<GuardTourStatusTypes>))]
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public GuardTourStatusTypes StateGuardTour { get; set; }

    //User of the guard tour. Pk_User of the user of the system table user (ex : 1, 2 ,etc)
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public string GuardTourUser { get; set; }

    //Sequence max of the guard tour
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public string SequenceMax { get; set; }

    //Guard tour previous type
    [TypeConverter(typeof(SmartLinkEnumToStringConverter<GuardTourComponentType>))]
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public GuardTourComponentType PreviousType { get; set; }

    //Guard tour previous name
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public string PreviousName { get; set; }

    //Guard tour next type
    [TypeConverter(typeof(SmartLinkEnumToStringConverter<GuardTourComponentType>))]
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public GuardTourComponentType NextType { get; set; }

    //Guard tour next name
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public string NextName { get; set; }

    //Guard tour running status
    [TypeConverter(typeof(SmartLinkEnumToStringConverter<GuardTourRunningStatusTypes>))]
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public GuardTourRunningStatusTypes RunningState { get; set; }

    //Guard tour station delay
    [SmartLinkDataField(SmartLinkDataOperation.Get)]
    public string StationDelay { get; set; }

    public GuardTourStatus() { }
  }

  //This matches strictly to SmartLink XML file.
  [XmlRoot("GuardTour", Namespace = "")]
  public class OutputGuardTourStatus : GuardTourStatus, IXmlSerializable
  {
    GuardTourStatus guardTourStatus;
    /// <summary>
    /// Leaves guardTourStatus null, so WriteXml on an instance built this way fails at
    /// temp.WriteXml.
    /// </summary>
    public OutputGuardTourStatus() { }

    //This handle the row coming from _GuardTourGet needded to fill GuardTourStatus
    public OutputGuardTourStatus(SmartLinkDataRow row)
    {
      guardTourStatus = new GuardTourStatus();

      //Row come from _GuardTourGet, this is the guard tour parameters needed in GuardTourStatus
      guardTourStatus.GuardTourExist = (GuardTourExistTypes)int.Parse((row["GUARDTOUREXIST"] as SmartLinkDataValue).Value);
      guardTourStatus.StateGuardTour = ParseEnum<GuardTourStatusTypes>((row["STATE"] as SmartLinkDataValue).Value);
      if (guardTourStatus.StateGuardTour == GuardTourStatusTypes.Start)
      {
        guardTourStatus.GuardTourUser = (row["GUARDTOURUSER"] as SmartLinkDataValue).Value;
        guardTourStatus.SequenceMax = (row["SEQUENCEMAX"] as SmartLinkDataValue).Value;
        // An empty type cell maps to None, because Enum.Parse throws on an empty string.
        guardTourStatus.PreviousType = string.IsNullOrEmpty((row["PREVIOUSTYPE"] as SmartLinkDataValue).Value) ? ParseEnum<GuardTourComponentType>("None") : ParseEnum<GuardTourComponentType>((row["PREVIOUSTYPE"] as SmartLinkDataValue).Value);
        guardTourStatus.PreviousName = (row["PREVIOUSNAME"] as SmartLinkDataValue).Value;
        guardTourStatus.NextType = string.IsNullOrEmpty((row["NEXTTYPE"] as SmartLinkDataValue).Value) ? ParseEnum<GuardTourComponentType>("None") : ParseEnum<GuardTourComponentType>((row["NEXTTYPE"] as SmartLinkDataValue).Value);
        guardTourStatus.NextName = (row["NEXTNAME"] as SmartLinkDataValue).Value;
        // RUNNINGSTATE must be a member name or a number. Any other text makes Enum.Parse throw
        // ArgumentException.
        guardTourStatus.RunningState = ParseEnum<GuardTourRunningStatusTypes>((row["RUNNINGSTATE"] as SmartLinkDataValue).Value);
        guardTourStatus.StationDelay = (row["STATIONDELAY"] as SmartLinkDataValue).Value;
      }
      else
      {
        guardTourStatus.GuardTourUser = "0";
        guardTourStatus.SequenceMax = "0";
        guardTourStatus.PreviousType = GuardTourComponentType.None;
        guardTourStatus.PreviousName = "0";
        guardTourStatus.NextType = GuardTourComponentType.None;
        guardTourStatus.NextName = "0";
        guardTourStatus.RunningState = GuardTourRunningStatusTypes.GuardTourNotStarted;
        guardTourStatus.StationDelay = "0";
      }
    }

    //This is used to parse enum with string values. It is used to avoid repetion each time the enum is cast.
    public static T ParseEnum<T>(string value)
    {
      return (T)System.Enum.Parse(typeof(T), value, true);
    }

    //***********************************************
    //IXmlSerializable interface specifique functions
    //***********************************************
    public XmlSchema GetSchema()
    {
      // No schema is supplied, which the IXmlSerializable contract allows by returning null.
      return null;
    }

    /// <summary>
    /// Reading is a no-op, so this type can be serialized but deserializing leaves every field at
    /// its default.
    /// </summary>
    public void ReadXml(XmlReader reader)
    {
    }

    /// <summary>
    /// Writes a GuardTourStatus element inside the GuardTour root. The cast to IXmlSerializable
    /// throws InvalidCastException unless the runtime type of guardTourStatus implements that
    /// interface, which GuardTourStatus itself does not declare.
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
      IXmlSerializable temp = guardTourStatus;
      writer.WriteStartElement("GuardTourStatus");
      temp.WriteXml(writer);
      writer.WriteEndElement();
    }
    //***********************************************
  }
}
