using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zoo5Client
{
  /// <summary>
  /// A licence in the Zoo4 transport format, and the Zoo4 message that carries one. The format is
  /// KEY=value fields joined by '&amp;', values escaped:
  /// CD (CD key), SN (serial number), PN and PV (product name and version), LT (licence type),
  /// NT (node type), MT (message type), IN (instance), SC and SU (sender's computer and user).
  /// A licence without a CD key is a request, not a licence.
  /// </summary>
  public class ZennoTec
  {
    /// <summary>
    /// The numbers cross the wire and reach client windows, so they must not be renumbered.
    /// </summary>
    public enum MessageType
    {
      message_none,
      message_client_startup,
      message_client_die,
      message_get_request,
      message_get_granted,
      message_get_deny,
      message_checkout_request,
      message_checkout_granted,
      message_checkout_deny,
      message_checkin_request,
      message_checkin_granted,
      message_checkin_deny,
      message_return
    }

    public enum NodeType
    {
      node_network_node = 1,
      node_network_node_checked_out = 2
    }

    string _serialNumber = string.Empty;

    public ZennoTec()
    {
    }

    public ZennoTec(ZennoTec other)
    {
      RawTransportFormat = other.RawTransportFormat;
      CDKey = other.CDKey;
      _serialNumber = other._serialNumber;
      ProductName = other.ProductName;
      ProductVersion = other.ProductVersion;
      LicenseType = other.LicenseType;
      LicenseNodeType = other.LicenseNodeType;
      ZooMessageType = other.ZooMessageType;
      Instance = other.Instance;
      SenderComputerName = other.SenderComputerName;
      SenderUserName = other.SenderUserName;
    }

    /// <summary>
    /// The text as the client or the sender gave it; parsing does not change it.
    /// </summary>
    public string RawTransportFormat { get; set; } = string.Empty;

    public string CDKey { get; private set; } = string.Empty;
    public string ProductName { get; set; } = string.Empty;
    public string ProductVersion { get; set; } = string.Empty;
    public string LicenseType { get; set; } = string.Empty;
    public NodeType LicenseNodeType { get; set; }
    public MessageType ZooMessageType { get; set; }
    public int Instance { get; private set; }
    public string SenderComputerName { get; set; } = string.Empty;
    public string SenderUserName { get; set; } = string.Empty;

    public bool IsValid()
    {
      return !string.IsNullOrEmpty(CDKey);
    }

    public bool GetCDKey(ref string cdkey)
    {
      if (!IsValid())
        return false;
      cdkey = CDKey;
      return true;
    }

    public string GetSerialNumber()
    {
      return _serialNumber;
    }

    /// <summary>
    /// Replaces every field with the transport's; false, fields unchanged, when it is not in the format.
    /// </summary>
    public bool ParseTransportFormat(string transport)
    {
      if (string.IsNullOrEmpty(transport))
        return false;

      var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
      foreach (var pair in transport.Split('&'))
      {
        if (0 == pair.Length)
          continue;
        int equals = pair.IndexOf('=');
        if (equals <= 0)
          return false;
        fields[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1));
      }

      Func<string, string> text = key => { string value; return fields.TryGetValue(key, out value) ? value : string.Empty; };
      int nodeType = 0, messageType = 0, instance = 0;
      if (!Number(text("NT"), ref nodeType) || !Number(text("MT"), ref messageType) || !Number(text("IN"), ref instance))
        return false;

      CDKey = text("CD");
      _serialNumber = text("SN");
      ProductName = text("PN");
      ProductVersion = text("PV");
      LicenseType = text("LT");
      LicenseNodeType = (NodeType)nodeType;
      ZooMessageType = (MessageType)messageType;
      Instance = instance;
      SenderComputerName = text("SC");
      SenderUserName = text("SU");
      return true;
    }

    public string GetTransportFormat()
    {
      Func<string, string> e = value => Uri.EscapeDataString(value ?? string.Empty);
      return string.Join("&", new[]
      {
        "CD=" + e(CDKey),
        "SN=" + e(_serialNumber),
        "PN=" + e(ProductName),
        "PV=" + e(ProductVersion),
        "LT=" + e(LicenseType),
        "NT=" + ((int)LicenseNodeType).ToString(CultureInfo.InvariantCulture),
        "MT=" + ((int)ZooMessageType).ToString(CultureInfo.InvariantCulture),
        "IN=" + Instance.ToString(CultureInfo.InvariantCulture),
        "SC=" + e(SenderComputerName),
        "SU=" + e(SenderUserName)
      });
    }

    /// <summary>
    /// An absent number is 0.
    /// </summary>
    static bool Number(string text, ref int value)
    {
      return 0 == text.Length || int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
    }
  }
}
