/*
 * Models a site's gateway, network and reader settings as strings, filled from the column
 * dictionary of a service DTO. Each known column is copied when present. When a column is absent,
 * most fields become an empty string and a few numeric ones become "0". The parameterless
 * constructor leaves every property null.
 */
using System;
using System.Collections.Generic;
using Pelreria.Data.Provider.Interface;

namespace Pelreria.Data.Provider.Base {
  public class Site : ReturnSendData, ISite {
    public String PKDATA { get; set; }
    public String GatewayID { get; set; }
    public String PrimaryName { get; set; }
    public String SecondaryName { get; set; }
    public String ConnectionType { get; set; }
    public String UseProtocol { get; set; }
    public String IPAddress { get; set; }
    public String IPPort { get; set; }
    public String ReaderType { get; set; }
    public String NumberOfControllers { get; set; }
    public String MACAddress { get; set; }
    public String GatewayRouter { get; set; }
    public String DNSServerAddress { get; set; }
    public String SubnetMask { get; set; }
    public String ZIPCode { get; set; }
    public String AddressType { get; set; }
    public String EnableMAC { get; set; }
    /// <summary>
    /// Neither constructor assigns this list, so it stays null until a caller sets it.
    /// </summary>
    public List<Controller> Controllers { get; set; }
    public String TimeZone { get; set; }

    public Site() { }
    /// <summary>
    /// Reads each property from siteDTO.Columns by key. A key can differ from its property: SiteID
    /// feeds PKDATA and SiteConnection feeds ConnectionType.
    /// </summary>
    public Site(SmartLinkServiceDTO siteDTO) {
      // PKDATA and GatewayID have no else branch, so they stay null when their columns are
      // missing, unlike the fields below.
      if (siteDTO.Columns.ContainsKey("SiteID")) {
        PKDATA = siteDTO.Columns["SiteID"];
      }
      if (siteDTO.Columns.ContainsKey("GatewayID")) {
        GatewayID = siteDTO.Columns["GatewayID"];
      }
      if (siteDTO.Columns.ContainsKey("PrimaryName")) {
        // Missing text columns become empty strings, so these properties are non-null once this
        // constructor finishes.
        PrimaryName = siteDTO.Columns["PrimaryName"];
      } else { PrimaryName = ""; }
      if (siteDTO.Columns.ContainsKey("SecondaryName")) {
        SecondaryName = siteDTO.Columns["SecondaryName"];
      } else { SecondaryName = ""; }
      if (siteDTO.Columns.ContainsKey("SiteConnection")) {
        ConnectionType = siteDTO.Columns["SiteConnection"];
      } else { ConnectionType = ""; }
      if (siteDTO.Columns.ContainsKey("UseProtocol")) {
        UseProtocol = siteDTO.Columns["UseProtocol"];
      } else { UseProtocol = ""; }
      if (siteDTO.Columns.ContainsKey("IPAddress")) {
        IPAddress = siteDTO.Columns["IPAddress"];
      } else { IPAddress = ""; }
      if (siteDTO.Columns.ContainsKey("IPPort")) {
        IPPort = siteDTO.Columns["IPPort"];
      } else { IPPort = ""; }
      if (siteDTO.Columns.ContainsKey("ReaderType")) {
        ReaderType = siteDTO.Columns["ReaderType"];
      } else { ReaderType = ""; }
      if (siteDTO.Columns.ContainsKey("NumberOfControllers")) {
        // A missing controller count becomes "0" rather than empty, so the value stays a numeric
        // string.
        NumberOfControllers = siteDTO.Columns["NumberOfControllers"];
      } else { NumberOfControllers = "0"; }
      if (siteDTO.Columns.ContainsKey("MACAddress")) {
        MACAddress = siteDTO.Columns["MACAddress"];
      } else { MACAddress = ""; }
      if (siteDTO.Columns.ContainsKey("GatewayRouter")) {
        GatewayRouter = siteDTO.Columns["GatewayRouter"];
      } else { GatewayRouter = ""; }
      if (siteDTO.Columns.ContainsKey("DNSServerAddress")) {
        DNSServerAddress = siteDTO.Columns["DNSServerAddress"];
      } else { DNSServerAddress = ""; }
      if (siteDTO.Columns.ContainsKey("SubnetMask")) {
        SubnetMask = siteDTO.Columns["SubnetMask"];
      } else { SubnetMask = ""; }
      if (siteDTO.Columns.ContainsKey("ZIPCode")) {
        ZIPCode = siteDTO.Columns["ZIPCode"];
      } else { ZIPCode = ""; }
      if (siteDTO.Columns.ContainsKey("AddressType")) {
        // AddressType, EnableMAC and TimeZone likewise fall back to "0" when their columns are
        // absent.
        AddressType = siteDTO.Columns["AddressType"];
      } else { AddressType = "0"; }
      if (siteDTO.Columns.ContainsKey("EnableMAC")) {
        EnableMAC = siteDTO.Columns["EnableMAC"];
      } else { EnableMAC = "0"; }
      if (siteDTO.Columns.ContainsKey("ReaderType")) {
        ReaderType = siteDTO.Columns["ReaderType"];
      } else { ReaderType = ""; }
      if (siteDTO.Columns.ContainsKey("TimeZone")) {
        TimeZone = siteDTO.Columns["TimeZone"];
      } else { TimeZone = "0"; }
    }
  }
}
