// Stand-in for a Zoo4 licence server on this machine: it reads its mailslot ("zoo4") and refuses
// every licence request, check-out and check-in with the matching deny message, sent to the licence
// manager's mailslot on the sender's computer. Start-up and return messages need no answer.
using System;
using System.Collections.Generic;
using System.Threading;
using Zoo5Client;

namespace Zoo
{
  public sealed class Zoo4Server
  {
    readonly ServerMailslot _mailslot = new ServerMailslot();
    readonly string _managerMailslot;

    /// <summary>The requests refused so far.</summary>
    public readonly List<ZennoTec.MessageType> Refused = new List<ZennoTec.MessageType>();

    /// <summary>Serves until the process ends (a mailslot stays with the process that made it).</summary>
    public Zoo4Server(string managerMailslot)
    {
      _managerMailslot = managerMailslot;
      if (!_mailslot.Open("zoo4"))
        throw new InvalidOperationException("The zoo4 mailslot is held by another server.");
      new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
      while (true)
      {
        string text;
        while (_mailslot.MessageCount() > 0 && _mailslot.Read(_mailslot.MessageSize(), out text))
          Answer(text);
        Thread.Sleep(20);
      }
    }

    void Answer(string text)
    {
      var request = new ZennoTec();
      if (!request.ParseTransportFormat(text))
        return;

      ZennoTec.MessageType deny;
      switch (request.ZooMessageType)
      {
        case ZennoTec.MessageType.message_get_request: deny = ZennoTec.MessageType.message_get_deny; break;
        case ZennoTec.MessageType.message_checkout_request: deny = ZennoTec.MessageType.message_checkout_deny; break;
        case ZennoTec.MessageType.message_checkin_request: deny = ZennoTec.MessageType.message_checkin_deny; break;
        default: return;
      }

      var reply = new ZennoTec(request) { ZooMessageType = deny, SenderComputerName = Environment.MachineName, SenderUserName = "zoo4" };
      lock (Refused)
        Refused.Add(request.ZooMessageType);
      using (var mailslot = new ClientMailslot())
      {
        if (mailslot.Open(request.SenderComputerName, _managerMailslot))
          mailslot.Write(reply.GetTransportFormat());
      }
    }
  }
}
