using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Security.Cryptography;
using ZooCommon;


namespace Zoo5Client
{
  class ZooDns
  {
    /// <summary>
    /// The DNS_RECORD structure is the primary structure passed in many of the 
    /// DNS APIs. In this structure, a DNS data record is defined in a common format 
    /// to store information into and retrieve information from the DNS database.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct DnsRecordTxt
    {
      // Pointer to the next resource record, if any. 
      public IntPtr pNext;
      // Name of the resource record. 
      public string pName;
      // Resource record type. 
      public short wType;
      // Byte count of the data.
      public short wDataLength;
      // Bit flags indicating DNS data record options.
      public int flags;
      // TTL value, in seconds. 
      public int dwTtl;
      // Unused 32-bit integer that must be 0.
      public int dwReserved;
      // The number of strings for the TXT record in the pStringArray array. 
      public int dwStringCount;
      /// <summary>
      /// In the native record, dwStringCount string pointers lie inline from this field onward. The
      /// reader below therefore walks memory from this field's offset instead of using the
      /// marshaled string.
      /// </summary>
      public string pStringArray;
    }

    

    [DllImport("Dnsapi.dll", EntryPoint = "DnsQuery_W", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int DnsQuery(
      string lpstrName,
      short wType,
      int options,
      IntPtr pExtra,
      ref IntPtr ppQueryResultsSet,
      IntPtr pReserved);

    [DllImport("Dnsapi.dll")]
    static extern void DnsRecordListFree(
      IntPtr pRecordList,
      int freeType);

    static string ZOO4_MAILSLOT_NAME = "zoo4";

    /// <summary>
    /// Returns null when the machine has no DNS domain, when the domain lookup throws or when no
    /// matching TXT record exists.
    /// </summary>
    public static string GetZooServer()
    {
      string domainName = null;
      string zooServer = null;

      try
      {
        domainName = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
      }
      catch { 
      }

      if (!string.IsNullOrEmpty(domainName))
      {
        zooServer = GetTxtRecord(domainName);
      }

      return zooServer;
    }

    static string GetTxtRecord(string domainName)
    {
      string zooServer = null;

      IntPtr recordListPointer = IntPtr.Zero;
      try
      {
        // 16 is DNS_TYPE_TEXT, and options 0 requests a standard query.
        int result = DnsQuery(domainName, 16, 0, IntPtr.Zero, ref recordListPointer, IntPtr.Zero);

        switch (result)
        {
          case 9003: // DNS_INFO_NO_RECORDS;
            return null;
          case 9501: // DNS_ERROR_RECORD_DOES_NOT_EXIST
            return null;
        }

        // Any other nonzero status also means no server.
        if (result != 0)
          return null;

        IntPtr pRecord = recordListPointer;
        while (pRecord != IntPtr.Zero)
        {
          DnsRecordTxt record = (DnsRecordTxt)Marshal.PtrToStructure(pRecord, typeof(DnsRecordTxt));
          if (record.wType == 16) // DNS_TYPE_TEXT
          {
            // read TXT strings
            List<string> strings = new List<string>();
            IntPtr ptr = (IntPtr)(pRecord + Marshal.OffsetOf(typeof(DnsRecordTxt), "pStringArray").ToInt32());
            for (int i = 0; i < record.dwStringCount; i++)
            {
              IntPtr field = (IntPtr)Marshal.PtrToStructure((IntPtr)ptr, typeof(IntPtr));
              strings.Add(Marshal.PtrToStringUni(field));
              ptr = (IntPtr)(ptr + IntPtr.Size);
            }

            // The strings of one record are joined with spaces before matching.
            string text = string.Join(" ", strings);
            if (!string.IsNullOrEmpty(text))
            {
              text = text.Trim();

              if (!string.IsNullOrEmpty(text))
              {
                if (0 <= text.IndexOf(ZOO4_MAILSLOT_NAME, StringComparison.OrdinalIgnoreCase))
                {
                  char[] apple = { '=' };
                  string[] pieces = text.Split(apple);

                  // The text must be exactly "zoo4=<host>", with one '=' and no spaces around it.
                  // For example, "zoo4=srv01.corp.local" gives "srv01". A value that starts with
                  // '.' or holds no dot is returned whole.
                  if (pieces != null && 2 == pieces.Length && !string.IsNullOrEmpty(pieces[0]) && pieces[0].Equals(ZOO4_MAILSLOT_NAME, StringComparison.OrdinalIgnoreCase))
                  {
                    int index = pieces[1].IndexOf(".");
                    if (0 < index)
                    {
                      zooServer = pieces[1].Substring(0, index);
                    }
                    else
                    {
                      zooServer = pieces[1];
                    }
                    // The first matching record wins, and the finally block still frees the list.
                    break;
                  }
                }
              }
            }
          }
          pRecord = record.pNext;
        }
      }
      finally
      {
        if (recordListPointer != IntPtr.Zero)
          DnsRecordListFree(recordListPointer, 1); // DnsFreeRecordList
      }

      return zooServer;
    }
  }
}
