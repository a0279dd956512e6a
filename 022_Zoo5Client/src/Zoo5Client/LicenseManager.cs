/*
 * Keeps a table of licenses registered by host windows and brokers their grants through two
 * channels: mailslot messages to and from a network license server and other client instances, and
 * direct calls over a ClientChannel for loaned-out licenses. A 500 ms timer drains the local
 * server mailslot, queues the messages that did not come from this machine and user, and
 * dispatches them. Results reach each host window as a posted registered window message that
 * carries the license id. Public entry points, the timer handlers and the message processing all
 * serialize on one lock object. A second timer periodically refreshes loaned-out licenses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace Zoo5Client
{
    /// <summary>
    /// Holds the shared license table, the incoming message queue and the cached server name.
    /// Background timer threads and callers touch them under _syncRoot.
    /// </summary>
    class LicenseManager
    {
        readonly string ZOO4_MAILSLOT_NAME = "zoo4";
        readonly string MCNEELLM_MAILSLOT_NAME = "mcneellm";
        /// <summary>
        /// RegisterWindowMessage returns the same id for the same string in every process of the
        /// session, so host windows can recognize posts carrying this id.
        /// </summary>
        readonly uint RH_WM_TELTERA_LM_MSG = NativeMethods.RegisterWindowMessage("TELTERA_LM_MSG_B64C3D4B-4D2C-4669-99DD-28E04C420F71");
        
        ServerMailslot _serverMailslot = null;
        /// <summary>
        /// Entries are matched by _guid. An entry's _licenseId is the table count right after it
        /// was added, for example 1 for the first entry added to an empty table.
        /// </summary>
        List<RhinoLicense> _licenseTable = null;
        /// <summary>
        /// Filled by GetMessages and emptied by ProcessMessages, both inside CheckMessages under
        /// _syncRoot.
        /// </summary>
        List<ZennoTec> _messageQueue = null;
        System.Timers.Timer _messageTimer = null;
        System.Timers.Timer _updateTimer = null; // used to keep loaned out Zoo5 licenses updated.

        object _syncRoot = new object();
        bool _bHaveZoo4Server = false;
        string _zoo4Server = null;

        public LicenseManager()
        {
            // Opens the server mailslot before the timer starts, so the first tick can already
            // read it. If opening fails here, Initialize retries it.
            DebugLog.LogString("LicenseManager()");

            _licenseTable = new List<RhinoLicense>();
            _messageQueue = new List<ZennoTec>();
            _serverMailslot = new ServerMailslot();
            _serverMailslot.Open(MCNEELLM_MAILSLOT_NAME);

            _bHaveZoo4Server = false;
            _zoo4Server = null;

            // From here on OnMessageTimerElapsed runs on timer threads every 500 ms, concurrently
            // with callers.
            StartMessageTimer();
        }
        #region LICENSE TABLE
        //
        //  1. AddLicense adds a license to the table.
        //
        //  2. OnLicenseGranted/OnLicenseDenied update the state of a requested license.
        //
        //  3. RemoveLicense removes a license from the table and returns it when no
        //     other instance uses the same CD key.
        //
        //  4. VerifyLicenses releases any license whose window has closed.
        //

        public bool Initialize(RhinoLicense item)
        {
            // Blocks for up to about five seconds, one per retry, when the server mailslot is not
            // open yet. Returns false on a null item or when the mailslot never opens. On success
            // the item is flagged as initialized in both of its fields.
            DebugLog.LogString("Initialize()");

            if (null == item)
                return false;

            var bOpen = _serverMailslot.IsOpen();
            if (!bOpen)
            {
                for (int i = 0; i < 5 && !bOpen; ++i)
                {
                    // for loading in Rhino, need to retry loading MCNEELLM mailslot. use retry loop to cover for
                    // mailslot loading delay
                    Thread.Sleep(1000);  // 1 seconds
                    bOpen = _serverMailslot.Open(MCNEELLM_MAILSLOT_NAME);
                }
            }

            bool rc = false;
            if (bOpen)
                rc = AddLicense(item);
            if (rc)
            {
                item._initialized = true;
                item.IsInitialized = 1;
            }
            return rc;
        }

        public int LicenseCount
        {
            // Not locked, so the count can change between this read and an index use unless the
            // caller holds _syncRoot.
            get { return _licenseTable.Count(); }
        }

        public int LicenseInstanceCount(string cdkey)
        {
            // Monitor locks are reentrant, so RemoveLicense can call this while it already holds
            // _syncRoot.
            lock (_syncRoot)
            {
                // Counts only entries with valid data whose CD key matches case-insensitively. An
                // empty key returns 0. Example: two windows sharing a key give 2.
                if (string.IsNullOrEmpty(cdkey))
                    return 0;

                int instanceCount = 0;

                for (int i = 0; i < LicenseCount; ++i)
                {
                    var license = _licenseTable[i];
                    if (null != license && license._zennoTec.IsValid())
                    {
                        string lcdkey = null;
                        if (license._zennoTec.GetCDKey(ref lcdkey))
                        {
                            if (lcdkey.Equals(cdkey, StringComparison.OrdinalIgnoreCase))
                                ++instanceCount;
                        }
                    }
                }
                return instanceCount;
            }
        }

        /// <summary>
        /// Identity match by _guid only. Returns the table index, or -1 for null or when there is
        /// no match.
        /// </summary>
        private int FindLicense(RhinoLicense license)
        {
            if (null == license)
                return -1;

            for (int i = 0; i < _licenseTable.Count; ++i)
            {
                if (license._guid.Equals(_licenseTable[i]._guid))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Finds a different registered license (other guid) for the same product name and version,
        /// both compared case-insensitively, so BroadcastLicenseRequest can reuse its already
        /// granted data. Returns -1 when either name is empty.
        /// </summary>
        private int FindLicense(Guid licenseGuid, string productName, string productVersion)
        {
            if (string.IsNullOrEmpty(productName) || string.IsNullOrEmpty(productVersion))
                return -1;

            for (int i = 0; i < _licenseTable.Count; ++i)
            {
                if (licenseGuid.Equals(_licenseTable[i]._guid))
                    continue; // skip licenses with the same guid

                if (productName.Equals(_licenseTable[i]._zennoTec.ProductName, StringComparison.OrdinalIgnoreCase) &&
                    productVersion.Equals(_licenseTable[i]._zennoTec.ProductVersion, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Appends matches to the caller's list rather than replacing it, and returns only how many
        /// were appended. Example: a list holding 2 items plus 3 matches returns 3. An empty key
        /// appends nothing.
        /// </summary>
        private int FindLicenses(string cdkey, List<RhinoLicense> licenses)
        {
            if (string.IsNullOrEmpty(cdkey))
                return 0;

            int licenseCount = licenses.Count;

            for (int i = 0; i < _licenseTable.Count; ++i)
            {
                var license = _licenseTable[i];
                if (null != license && license._zennoTec.IsValid())
                {
                    string lcdkey = null;
                    if (license._zennoTec.GetCDKey(ref lcdkey) && cdkey.Equals(lcdkey, StringComparison.OrdinalIgnoreCase))
                    {
                        licenses.Add(license);
                    }
                }
            }
            return licenses.Count - licenseCount;
        }

        private bool AddLicense(RhinoLicense license)
        {
            DebugLog.LogString("AddLicense()");

            if (null == license)
                return false;

            // Duplicates are not added again and their _licenseId stays unchanged.
            var idx = FindLicense(license);
            if (idx >= 0 && idx < LicenseCount) // already exists
                return true;

            _licenseTable.Add(license);
            // The id is assigned after the Add, so it is 1-based.
            license._licenseId = _licenseTable.Count;
            return true;
        }

        public void RemoveLicense(RhinoLicense license)
        {
            DebugLog.LogString("RemoveLicense()");

            // Removes the entry, then returns the license to the server and loans in any Zoo5
            // license only when no other registered instance uses the same CD key.
            lock (_syncRoot)
            {
                if (null == license)
                    return;

                var idx = FindLicense(license);
                if (idx < 0 || idx >= LicenseCount)
                    return;

                // Removing before counting keeps this entry out of LicenseInstanceCount. Example:
                // two windows share a key; the first removal finds 1 and returns early; the second
                // finds 0 and sends message_return.
                _licenseTable.RemoveAt(idx);
                
                if (!license._zennoTec.IsValid())
                    return;

                string cdkey = null;
                license._zennoTec.GetCDKey(ref cdkey);

                var count = LicenseInstanceCount(cdkey);
                if (count > 0)
                    return;

                var mirozo = new ZennoTec();
                // The message type is set on the license's own data here, not on a copy, before it
                // is mailed to the server.
                mirozo = license._zennoTec;
                mirozo.ZooMessageType = ZennoTec.MessageType.message_return;
                MailMessage(mirozo, ZOO4_MAILSLOT_NAME, GetZooServerName());
                if (null != license._zooLicense)
                    Zoo5LoanInLicense(license);
            }
        }

        public void ReleaseLicense(RhinoLicense license)
        {
            DebugLog.LogString("ReleaseLicense()");

            if (null == license)
                return;

            RemoveLicense(license);
            // Drops every runtime-callable-wrapper reference to the COM object after it has left
            // the table, so the object must not be used again.
            Marshal.FinalReleaseComObject(license);
            license = null;
        }

        public bool BroadcastStartupMessage(RhinoLicense license)
        {
            DebugLog.LogString("BroadcastStartupMessage()");
            
            lock (_syncRoot)
            { 
                if (null == license || !license._zennoTec.IsValid())
                    return false;

                // A checked-out license first looks for a local checkout file, which can attach it
                // and show expiry messages.
                if (license._zennoTec.LicenseNodeType == ZennoTec.NodeType.node_network_node_checked_out)
                    ValidateCheckedOutLicense(license);

                var mirozo = new ZennoTec(license._zennoTec);
                mirozo.ZooMessageType = ZennoTec.MessageType.message_client_startup;
                // The startup copy goes to the known server, if any, and is broadcast to both
                // mailslot names with "*". Other client instances receive it and check it in
                // OnClientStartup for duplicate use.
                if (_bHaveZoo4Server)
                    MailMessage(mirozo, ZOO4_MAILSLOT_NAME, _zoo4Server);
                MailMessage(mirozo, ZOO4_MAILSLOT_NAME, null);
                MailMessage(mirozo, MCNEELLM_MAILSLOT_NAME, null);
                mirozo = null;
            }
            return true;
        }

        public bool BroadcastCloseMessage(RhinoLicense license)
        {
            DebugLog.LogString("BroadcastCloseMessage()");
            
            lock (_syncRoot)
            {
                if (null == license || !license._zennoTec.IsValid())
                    return false;

                // Any Zoo5 loan is returned before the Zoo4-style return message is mailed.
                if (null != license._zooLicense)
                    Zoo5LoanInLicense(license);

                var mirozo = new ZennoTec(license._zennoTec);
                mirozo.ZooMessageType = ZennoTec.MessageType.message_return;
                MailMessage(mirozo, ZOO4_MAILSLOT_NAME, GetZooServerName());
                mirozo = null;
            }
            return true;
        }

        public bool BroadcastLicenseRequest(RhinoLicense license, string transport)
        {
            DebugLog.LogString("BroadcastLicenseRequest()");
            
            lock (_syncRoot)
            {
                // The result is resolved in one of three ways: reuse the data of another entry for
                // the same product, loan a license directly, or mail a request whose reply arrives
                // later through the mailslot.
                if (null == license || string.IsNullOrEmpty(transport))
                    return false;

                license._zennoTec.ParseTransportFormat(transport);
                // Marking the entry as message_get_request is what lets OnLicenseGranted and
                // OnLicenseDenied pick it out as pending later.
                license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_get_request;

                var idx = FindLicense(license._guid, license._zennoTec.ProductName, license._zennoTec.ProductVersion);
                if (idx >= 0 && idx < LicenseCount)
                {
                    // A grant built from existing data goes to the first pending entry, which is
                    // not necessarily this license.
                    OnLicenseGranted(_licenseTable[idx]._zennoTec);
                    return true;
                }
                // Guid.Empty means there is no product id for this name and version, so the direct
                // loan is skipped.
                var productId = ZennoTecHelpers.GetProductId(license._zennoTec.ProductName, license._zennoTec.ProductVersion);
                if (!productId.Equals(Guid.Empty))
                {
                    var mirozoOut = Zoo5LoanOutLicense(license, productId);
                    if (null != mirozoOut)
                    {
                        OnLicenseGranted(mirozoOut);
                        // A loaned license needs periodic UpdateLicense calls. The timer is
                        // created once and restarted on later loans.
                        StartUpdateTimer();
                        return true;
                    }
                }
                
                // WARNING!!!! CAREFUL WITH MESSAGE LOOP
                //
                // This message passing is asynchronous but if something in the transport goes wrong there is the potential
                // for system to be in a deadlock if this code does not properly resolve the request either by granting
                // the license or denying the license.
                
                var mirozo = new ZennoTec(license._zennoTec);
                // The return value only says whether the mailslot write worked. Grant or deny
                // arrives asynchronously through CheckMessages.
                var rc = MailMessage(mirozo, ZOO4_MAILSLOT_NAME, GetZooServerName());
                mirozo = null;
                return rc;
            }
        }

        public bool BroadcastCheckOutRequest(RhinoLicense license)
        {
            DebugLog.LogString("BroadcastCheckOutRequest()");
            
            lock (_syncRoot)
            {
                if (null == license || !license._zennoTec.IsValid())
                    return false;

                license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_checkout_request;
                // Licenses obtained by direct loan are checked out over the channel. The others
                // send the request by mailslot, and the answer arrives as message_checkout_granted
                // or message_checkout_deny.
                if (null != license._zooLicense)
                    return Zoo5CheckOutLicense(license);

                var mirozo = new ZennoTec(license._zennoTec);
                var rc = MailMessage(mirozo, ZOO4_MAILSLOT_NAME, GetZooServerName());
                mirozo = null;
                return rc;
            }
        }

        public bool BroadcastCheckInRequest(RhinoLicense license)
        {
            DebugLog.LogString("BroadcastCheckInRequest()");
            
            lock (_syncRoot)
            {
                if (null == license || !license._zennoTec.IsValid())
                    return false;

                license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_checkin_request;
                // Mirrors the check-out path: loaned licenses check in over the channel, others
                // through the server mailslot.
                if (null != license._zooLicense)
                    return Zoo5CheckInLicense(license);

                var mirozo = new ZennoTec(license._zennoTec);
                var rc = MailMessage(mirozo, ZOO4_MAILSLOT_NAME, GetZooServerName());
                mirozo = null;
                return rc;
            }
        }

        public bool SendDieMessage(ZennoTec mirozo)
        {
            DebugLog.LogString("SendDieMessage()");

            lock (_syncRoot)
            {
                if (null == mirozo)
                    return false;

                string mailslot = null;
                mirozo.ZooMessageType = ZennoTec.MessageType.message_client_die;
                // Replies go to the mailslot the sender listens on. A sender whose user name
                // equals the Zoo4 mailslot name gets the Zoo4 mailslot, every other sender the
                // client mailslot.
                if (mirozo.SenderUserName.Equals(ZOO4_MAILSLOT_NAME, StringComparison.OrdinalIgnoreCase))
                    mailslot = ZOO4_MAILSLOT_NAME;
                else
                    mailslot = MCNEELLM_MAILSLOT_NAME;
                
                // The target computer is read before MailMessage overwrites SenderComputerName
                // with this machine's name, so the reply still goes back to the original sender.
                return MailMessage(mirozo, mailslot, mirozo.SenderComputerName);
            }
        }

        private bool MailMessage(ZennoTec mirozo, string mailslotName, string computerName)
        {
            DebugLog.LogString("MailMessage()");

            // Returns false on null input, on an empty mailslot name, or when the client mailslot
            // cannot be opened or written.
            if (null == mirozo || string.IsNullOrEmpty(mailslotName))
                return false;

            // if this is a broadcast and the computer name is null then set the
            // computer name to "*". This is a signal to ClientMailslot to send
            // the mail message to everyone on the network.

            if (string.IsNullOrEmpty(computerName))
                computerName = "*";

            // Stamping the local machine and user lets receivers, including this process, drop
            // their own broadcasts in GetMessages.
            mirozo.SenderComputerName = System.Environment.MachineName;
            mirozo.SenderUserName = System.Environment.UserName;
            var transport = mirozo.GetTransportFormat();
            // A new client mailslot is opened for each message. The target is a single computer or
            // "*" for the whole network.
            var mailslot = new ClientMailslot();

            var rc = mailslot.Open(computerName, mailslotName);
            if (rc)
                rc = mailslot.Write(transport);

            DebugLog.LogString(string.Format("  Message sent = {0}", rc));
            DebugLog.LogString(string.Format("    Transport = {0}", transport));
            DebugLog.LogString(string.Format("    Computer = {0}", computerName));
            DebugLog.LogString(string.Format("    Mailslot = {0}", mailslotName));

            mirozo = null;
            return rc;
        }
        #endregion

        #region MESSAGES
        //
        //  1. CheckMessages             - LicenseManager.cs
        //  2. FlushMessages             - LicenseManager.cs
        //  3. GetMessages               - LicenseManager.cs
        //  4. GetMessage                - LicenseManager.cs
        //  5. ProcessMessages           - LicenseManager.cs
        //  6. ProcessMessage            - LicenseManager.cs
        //  7. OnClientStartup           - LicenseManager.cs
        //  8. OnLicenseGranted          - LicenseManager.cs
        //  9. OnLicenseDenied           - LicenseManager.cs
        // 10. NotifyLicenses            - LicenseManager.cs
        // 11. VerifyLicenses            - LicenseManager.cs
        //

        public void CheckMessages(bool bVerifyLicenses)
        {
            // Everything below runs under _syncRoot, so timer ticks and public calls never process
            // messages or edit the table at the same time.
            lock (_syncRoot)
            {
                if (_serverMailslot.IsOpen())
                {
                    if (GetMessages() > 0)
                        ProcessMessages();
                    // Window checks happen only when the mailslot is open. FlushMessages passes
                    // false to skip them.
                    if (bVerifyLicenses)
                        VerifyLicenses();
                }
            }
        }

        private int GetMessages()
        {
            // Drains every waiting message before any is processed.
            while (_serverMailslot.MessageCount() > 0)
            {
                var message = string.Empty;
                if (GetMessage(ref message))
                {
                    // message synatx is application specific
                    var mirozo = new ZennoTec();
                    // Unparsable messages and those of type message_none are dropped.
                    if (mirozo.ParseTransportFormat(message))
                    {
                        mirozo.RawTransportFormat = message;

                        if (mirozo.ZooMessageType != ZennoTec.MessageType.message_none)
                        {
                            // ignore server messages that were sent by this computer 
                            // via the local machine name but only if the user name is NOT
                            // the same as the local user name. the latter check is required
                            // so that deployed instances of RhinoLicenseManager can receive
                            // local messages from Zoo4 (this local machine's Zoo4 server)
                            if (false == System.Environment.MachineName.Equals(mirozo.SenderComputerName, StringComparison.OrdinalIgnoreCase))
                                _messageQueue.Add(mirozo);
                            else
                            {
                                if (false == System.Environment.UserName.Equals(mirozo.SenderUserName, StringComparison.OrdinalIgnoreCase))
                                    _messageQueue.Add(mirozo);
                            }
                        }
                    }
                }
            }
            // Returns the whole queue length, which is zero on each call because ProcessMessages
            // clears the queue.
            return _messageQueue.Count;
        }

        private bool GetMessage(ref string message)
        {
            // A size of 0, a failed read or an empty read each count as no message, leaving the
            // out value untouched.
            var size = _serverMailslot.MessageSize();
            if (0 == size)
                return false;

            var buf = string.Empty;
            if (!_serverMailslot.Read(size, out buf))
                return false;

            if (string.IsNullOrEmpty(buf))
                return false;

            message = buf;

            return true;
        }

        private void ProcessMessages()
        {
            // Messages are handled in arrival order, and the queue is cleared only after all of
            // them.
            for (int i = 0; i < _messageQueue.Count; ++i)
                ProcessMessage(_messageQueue[i]);
            _messageQueue.Clear();
        }

        private void ProcessMessage(ZennoTec mirozo)
        {
            if (null == mirozo)
                return;

            // Message types not listed here, including the request types, are ignored.
            switch (mirozo.ZooMessageType)
            {
                case ZennoTec.MessageType.message_client_startup:
                    OnClientStartup(mirozo);
                    break;

                case ZennoTec.MessageType.message_client_die:
                    // A die notice and check-out or check-in results go to every window registered
                    // with the matching CD key.
                    NotifyLicenses(mirozo);
                    break;

                case ZennoTec.MessageType.message_get_granted:
                    OnLicenseGranted(mirozo);
                    break;

                case ZennoTec.MessageType.message_get_deny:
                    OnLicenseDenied(mirozo);
                    break;
                
                case ZennoTec.MessageType.message_checkout_granted:
                    NotifyLicenses(mirozo);
                    break;

                case ZennoTec.MessageType.message_checkout_deny:
                    NotifyLicenses(mirozo);
                    break;
                
                case ZennoTec.MessageType.message_checkin_granted:
                    NotifyLicenses(mirozo);
                    break;

                case ZennoTec.MessageType.message_checkin_deny:
                    NotifyLicenses(mirozo);
                    break;
            }
        }
        
        private void OnClientStartup(ZennoTec mirozo)
        {
            DebugLog.LogString("OnClientStartup()");
            
            // Detects the same CD key and instance running elsewhere. On the first match from
            // another computer, or another user on this computer, it sends one die message back to
            // the sender and stops.
            if (null == mirozo || !mirozo.IsValid())
                return;

            // if the CD Key matches any of the licenses and the instance
            // is the same then send a client die message.

            for (int i = 0; i < _licenseTable.Count; ++i)
            {
                var license = _licenseTable[i];
                if (null == license || !license._zennoTec.IsValid())
                    continue;
                
                // Each comparison starts from an empty string, so a key that cannot be read
                // compares as empty rather than null.
                string ourCDKey = string.Empty;
                license._zennoTec.GetCDKey(ref ourCDKey);

                string theirCDKey = string.Empty;
                mirozo.GetCDKey(ref theirCDKey);

                if (ourCDKey.Equals(theirCDKey, StringComparison.OrdinalIgnoreCase) &&
                    license._zennoTec.Instance == mirozo.Instance)
                {
                    if (false == System.Environment.MachineName.Equals(mirozo.SenderComputerName, StringComparison.OrdinalIgnoreCase)) 
                    {
                        SendDieMessage(mirozo);
                        return;
                    }
                    else
                    {
                        if (false == System.Environment.UserName.Equals(mirozo.SenderUserName, StringComparison.OrdinalIgnoreCase)) 
                        {
                            SendDieMessage(mirozo);
                            return;
                        }
                    }
                }
            }
        }
        
        private void OnLicenseGranted(ZennoTec mirozo)
        {
            DebugLog.LogString("OnLicenseGranted()");
            
            if (null == mirozo)
                return;

            for (int i = 0; i < _licenseTable.Count; ++i)
            {
                var license = _licenseTable[i];
                // Only pending entries are candidates: those whose data is not yet valid and whose
                // message type is still message_get_request.
                if (null == license || license._zennoTec.IsValid())
                    continue;

                if (license._zennoTec.ZooMessageType != ZennoTec.MessageType.message_get_request)
                    continue;
                
                // ugly way to manage the product name/version and also the license type
                
                string productName = license._zennoTec.ProductName;
                string productVersion = license._zennoTec.ProductVersion;
                string licenseType = license._zennoTec.LicenseType;

                license._zennoTec = new ZennoTec(mirozo);
                license._zennoTec.ProductName = productName;
                license._zennoTec.ProductVersion = productVersion;
                license._zennoTec.LicenseType = licenseType;

                license._zennoTec.LicenseNodeType = ZennoTec.NodeType.node_network_node;
                license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_none;

                // Entries still invalid after the merge end the search without notifying any
                // window.
                if (!license._zennoTec.IsValid()) // double-check
                    return;
                
                // Entries without a live window keep the grant but get no post, and the loop moves
                // on. So the grant is applied to each pending entry up to and including the first
                // one with a live window.
                if (IntPtr.Zero != license._mainWnd && NativeMethods.IsWindow(license._mainWnd))
                {
                    // The grant code sits in the low word; the second parameter is the license id,
                    // so the host can tell which of its licenses was granted.
                    var msgType = NativeMethods.MAKELONG((int)NativeMethods.WM_TELTERA_LM_MSG.MSG_GET_GRANT, 0);
                    var msgLParam = new IntPtr(msgType);
                    var msgWParam = new IntPtr(license._licenseId);
                    var rc = NativeMethods.PostMessage(license._mainWnd, RH_WM_TELTERA_LM_MSG, msgLParam, msgWParam);

                    DebugLog.LogString(string.Format("  PostMessage = {0}", rc.ToString()));
                    DebugLog.LogString(string.Format("  Window = {0}", license._mainWnd.ToInt32()));
                    return;
                }
            }
        }
        
        private void OnLicenseDenied(ZennoTec mirozo)
        {
            DebugLog.LogString("OnLicenseDenied()");
            
            if (null == mirozo)
                return;

            for (int i = 0; i < _licenseTable.Count; ++i)
            {
                var license = _licenseTable[i];
                // Same pending-entry rule as OnLicenseGranted. Every pending entry before the
                // first live window has its request cleared, and only that window is told.
                if (null == license || license._zennoTec.IsValid())
                    continue;
                
                if (license._zennoTec.ZooMessageType != ZennoTec.MessageType.message_get_request)
                    continue;

                license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_none;

                if (IntPtr.Zero != license._mainWnd && NativeMethods.IsWindow(license._mainWnd))
                {
                    var msgType = NativeMethods.MAKELONG((int)NativeMethods.WM_TELTERA_LM_MSG.MSG_GET_DENY, 0);
                    var rc = NativeMethods.PostMessage(license._mainWnd, RH_WM_TELTERA_LM_MSG, new IntPtr(msgType), new IntPtr(license._licenseId));
                    DebugLog.LogString(string.Format("  PostMessage = {0}", rc.ToString()));
                    return;
                }
            }
        }

        private void NotifyLicenses(ZennoTec mirozo)
        {
            DebugLog.LogString("NotifyLicenses()");
            if (null == mirozo)
                return;

            if (!mirozo.IsValid())
                return;
            
            string cdkey = string.Empty;
            mirozo.GetCDKey(ref cdkey);

            var licenses = new List<RhinoLicense>();
            // Returns quietly when no registered license shares the CD key.
            if (FindLicenses(cdkey, licenses) == 0)
                return;

            // Every matching entry with a live window is posted to, and its message type is then
            // reset.
            for (int i = licenses.Count - 1; i >= 0; --i)
            {
                var license = licenses[i];
                if (null == license)
                    continue;

                if (IntPtr.Zero != license._mainWnd && NativeMethods.IsWindow(license._mainWnd))
                {
                    // add to message data for notification
                    if (mirozo.ZooMessageType == ZennoTec.MessageType.message_client_die)
                    {
                        // Die details are stored on the license for the host to read after the
                        // post. The serial field is taken from the message's ProductName.
                        license.DieMsgComputerName = mirozo.SenderComputerName;
                        license.DieMsgUserName = mirozo.SenderUserName;
                        license.DieMsgSerialNumber = mirozo.ProductName;
                    }

                    // The message type enum value itself goes in the low word, so the host
                    // receives the die, check-out or check-in result code directly.
                    var msgType = NativeMethods.MAKELONG((short)mirozo.ZooMessageType, 0);
                    var rc = NativeMethods.PostMessage(license._mainWnd, RH_WM_TELTERA_LM_MSG, new IntPtr(msgType), new IntPtr(license._licenseId));
                    DebugLog.LogString(string.Format("  PostMessage = {0}", rc.ToString()));
                    license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_none;
                }
            }
        }
        
        private void VerifyLicenses()
        {
            if (LicenseCount == 0)
            {
                // An empty table unlocks the COM server singleton.
                ComServer.Instance.Unlock();
                return;
            }

            // Walks backwards because ReleaseLicense removes the entry at i, which leaves lower
            // indices in place. Entries with a zero window handle are never released here.
            for (int i = LicenseCount - 1; i >= 0; --i)
            {
                var license = _licenseTable[i];
                if (null != license && IntPtr.Zero != license._mainWnd && !NativeMethods.IsWindow(license._mainWnd))
                    ReleaseLicense(license);
            }
        }

        public void FlushMessages()
        {
            CheckMessages(false);
        }
        #endregion

        #region ZOO 5
        //
        //  1. LoanOut               - LicenseManager.cs
        //  2. LoanIn                - LicenseManager.cs
        //  3. CheckOut              - LicenseManager.cs
        //  4. CheckIn               - LicenseManager.cs
        //  5. ValidateCheckedOut    - LicenseManager.cs
        //  6. StartUpdateTimer      - LicenseManager.cs
        //  7. OnUpdateTimerElapsed  - LicenseManager.cs
        //

        private ZennoTec Zoo5LoanOutLicense(RhinoLicense license, Guid productId)
        {
            DebugLog.LogString("Zoo5LoanOutLicense()");

            if (null == license || productId.Equals(Guid.Empty))
                return null;

            var hostname = ZooCommon.ZooClientSettings.ChannelHostName();
            if (string.IsNullOrEmpty(hostname))
                return null;

            ZooCommon.ZooLicense zooLicense = null;
            try
            {
                var user = ZooCommon.ZooClientSettings.LocalLicenseUser();
                var appname = string.Format("{0} {1}", license._zennoTec.ProductName, license._zennoTec.ProductVersion);

                using (var channel = new ClientChannel())
                {
                    channel.Create(hostname);
                    zooLicense = channel.LoanOutLicense(user, productId, 100, appname);
                }
            }
            catch
            {
            }
                      
            if (ZooCommon.ZooLicense.IsValid(zooLicense))
            {
                // A copy of the loan is kept on the license so that later loan-in, check-out and
                // update calls can send its header.
                license._zooLicense = new ZooCommon.ZooLicense(zooLicense);

                var mirozo = new ZennoTec();
                if (mirozo.ParseTransportFormat(zooLicense.Data.ProductLicense))
                {
                    mirozo.RawTransportFormat = zooLicense.Data.ProductLicense;

                    // change the node type to node_network_node
                    var szNetwork = mirozo.RawTransportFormat.Replace("&NT=0", "&NT=1");
                    mirozo.RawTransportFormat = szNetwork;
                    mirozo.LicenseNodeType = ZennoTec.NodeType.node_network_node;
                    
                    return mirozo;
                }
            }
            return null;
        }

        private void Zoo5LoanInLicense(RhinoLicense license)
        {
            DebugLog.LogString("Zoo5LoanInLicense()");

            if (null == license || null == license._zooLicense)
                return;
            
            // Only a loaned-out license is loaned back in. Failures are ignored, so callers go on
            // as if it succeeded.
            if (ZooCommon.LicenseStateType.LoanedOut != license._zooLicense.Status.StateType)
                return;

            var hostname = ZooCommon.ZooClientSettings.ChannelHostName();
            if (string.IsNullOrEmpty(hostname))
                return;
            
            try
            {
                var user = ZooCommon.ZooClientSettings.LocalLicenseUser();

                using (var channel = new ClientChannel())
                {
                    channel.Create(hostname);
                    channel.LoanInLicense(user, license._zooLicense.Header);
                }
            }
            catch
            {
            }
        }

        private bool Zoo5CheckOutLicense(RhinoLicense license)
        {
            DebugLog.LogString("Zoo5CheckOutLicense()");

            if (null == license || null == license._zooLicense)
                return false;

            // Check-out is allowed only from the loaned-out state. Success needs the server to
            // answer CheckedOut and the local license to be written.
            if (ZooCommon.LicenseStateType.LoanedOut != license._zooLicense.Status.StateType)
                return false;

            var hostname = ZooCommon.ZooClientSettings.ChannelHostName();
            if (string.IsNullOrEmpty(hostname))
                return false;

            ZooCommon.ZooLicenseStatus status = null;
            try
            {
                var user = ZooCommon.ZooClientSettings.LocalLicenseUser();

                using (var channel = new ClientChannel())
                {
                    channel.Create(hostname);
                    status = channel.CheckOutLicense(user, license._zooLicense.Header);
                }
            }
            catch
            {
            }

            if (null != status && ZooCommon.LicenseStateType.CheckedOut == status.StateType)
            {
                // if the server responds then save off the license so future sessions will use the license.
                // store the node type as checked out and update the local license.

                license._zooLicense.Status = status;
                // If the write fails the method returns false and no window is notified.
                if (license._zooLicense.Write())
                {
                    // perform a manual change of NT=1 to NT=2 because we want to keep any
                    // other customer specific information that was part of the serial
                    // number

                    string transport = license._zennoTec.RawTransportFormat.Replace("&NT=1", "&NT=2");
                    license._zennoTec.RawTransportFormat = transport;
                    license._zennoTec.LicenseNodeType = ZennoTec.NodeType.node_network_node_checked_out;
                    license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_checkout_granted;

                    NotifyLicenses(license._zennoTec);
                    return true;
                }
            }
            else
            {
                // alert all the licenses with the same CD key in the instance table
                license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_checkout_deny;
                // A failed call, an exception or any other state notifies every instance with this
                // CD key of the denial.
                NotifyLicenses(license._zennoTec);
            }
            return false;
        }

        private bool Zoo5CheckInLicense(RhinoLicense license)
        {
            DebugLog.LogString("Zoo5CheckInLicense()");

            if (null == license || null == license._zooLicense)
                return false;

            // Check-in is allowed only from the checked-out state. Past this test the method
            // always returns true.
            if (ZooCommon.LicenseStateType.CheckedOut != license._zooLicense.Status.StateType)
                return false;
            
            var hostname = ZooCommon.ZooClientSettings.ChannelHostName();
            if (string.IsNullOrEmpty(hostname))
                return false;

            ZooCommon.ZooLicenseStatus status = null;
            try
            {
                var user = ZooCommon.ZooClientSettings.LocalLicenseUser();

                using (var channel = new ClientChannel())
                {
                    channel.Create(hostname);
                    status = channel.CheckInLicense(user, license._zooLicense.Header);
                }
            }
            catch
            {
            }
            
            // 1. Zoo5 always checks the license back in since it has no knowledge of Zoo4.

            if (null != status) // call doesn't have to succeed
                license._zooLicense.Status = status;
            else
            {
                // Without a server reply the status is reset locally to loaned out, with no
                // sessions and no checkout expiry, so the client carries on regardless.
                license._zooLicense.Status.StateType = ZooCommon.LicenseStateType.LoanedOut;
                license._zooLicense.Status.Sessions.Clear();
                license._zooLicense.Status.DateUpdated = DateTime.UtcNow;
                license._zooLicense.Status.DateToExpireCheckOut = null;
            }

            // 2. Get rid of the checkout header and convert the license back to a network node license.

            var path = ZooCommon.ZooClientSettings.LicenseCheckoutPath(license._zooLicense.Header);
            // Deleting the checkout file stops later startups from finding it in
            // ValidateCheckedOutLicense.
            ZooCommon.ZooLicense.Delete(path);

            // The node type field in the license data goes back from checked-out to network node,
            // and the parsed node type is set to match.
            string csNetwork = license._zooLicense.Data.ProductLicense.Replace("&NT=2", "&NT=1");
            license._zooLicense.Data.ProductLicense = csNetwork;
            license._zennoTec.LicenseNodeType = ZennoTec.NodeType.node_network_node;
            
            // 3. Then we're done ...

            license._zennoTec.ZooMessageType = ZennoTec.MessageType.message_checkin_granted;
            NotifyLicenses(license._zennoTec);
            
            return true;
        }

        private void ValidateCheckedOutLicense(RhinoLicense license)
        {
            if (null == license || !license._zennoTec.IsValid())
                return;

            // The license file can be used when the user is disconnected from the network.
            // Ignore the serial from Rhino and use the serial/license file that the user has
            // checked out instead.

            var zooLicense = ZennoTecFile.FindCheckedOutLicenseFile(license._zennoTec.CDKey);
            if (null == zooLicense || ZooCommon.ZooLicense.IsNotValid(zooLicense))
                return;
            
            var title = zooLicense.Data.LicenseTitle;
            license._zooLicense = zooLicense;

            // if we are within 7 days of the checkout expiration
            // then notify the user something has to be updated soon
            // as soon as you connect to the network
            bool bCheckInLicense = false;
            // Expired checkouts are checked in. Unexpired ones with 7 or fewer days left get a
            // warning; for example 5 days left warns and 8 does not.
            if (zooLicense.Status.CheckOutExpires())
            {
                if (zooLicense.Status.IsCheckOutExpired())
                {
                    bCheckInLicense = true;
                }
                else
                {
                    int count = 0;
                    zooLicense.Status.DaysToCheckOutExpire(ref count);
                    if (count <= 7)
                    {
                        // The UTC expiry is shown in local time in the full date and time format.
                        var lt = zooLicense.Status.DateToExpireCheckOut.Value.ToLocalTime();
                        var ls = lt.ToString("F");
                        var msg = string.Format("Your checked out {0} license will expire on {1}.", title, ls);
                        MessageBoxInformation(msg, title);
                    }
                }
            }

            // The checkout file is deleted only after an empty license file is written for the
            // product id. Otherwise nothing changes and no message is shown.
            if (bCheckInLicense && ZennoTecFile.WriteEmptyLicenseFile(zooLicense.Header.ProductId))
            {
                // get rid of the checkout header so we can start fresh
                var path = ZooCommon.ZooClientSettings.LicenseCheckoutPath(zooLicense.Header);
                ZooCommon.ZooLicense.Delete(path);

                var msg = string.Format("Your {0} license has been checked in.\n\n" +
                    "This change will not take effect until you restart Rhino.", title);
                MessageBoxInformation(msg, title);
            }
        }
        #endregion

        #region RHINOLM
        //
        // 1. GetZooServerName            - LicenseManager.cs
        // 2. FindZoo4ServerNameInRegistry - LicenseManager.cs
        // 3. FindZoo4ServerNameTxtRecord - LicenseManager.cs
        //

        private string GetZooServerName()
        {
            // could be cached from a previous query ... 
            if (!string.IsNullOrEmpty(_zoo4Server))
                return _zoo4Server;

            // Tries the cached name, then the registry, then DNS. The first non-empty answer is
            // cached and _bHaveZoo4Server is set.
            string zoo4Server = null;

            // 1st preference - registry key
            bool rc = FindZoo4ServerNameInRegistry(ref zoo4Server);
            if (rc && !string.IsNullOrEmpty(zoo4Server))
            {
                _zoo4Server = zoo4Server;
                _bHaveZoo4Server = true;
                return _zoo4Server;
            }
            
            // 2nd preference - DNS resolution
            rc = FindZoo4ServerNameTxtRecord(ref zoo4Server);
            if (rc && !string.IsNullOrEmpty(zoo4Server))
            {
                _zoo4Server = zoo4Server;
                _bHaveZoo4Server = true;
                return _zoo4Server;
            }

            // if all else fails - make it a wildcard and rip the mail around
            _zoo4Server = "*";
            _bHaveZoo4Server = false;
            return _zoo4Server;
        }

        private bool FindZoo4ServerNameInRegistry(ref string zoo4Server)
        {
            // Reads the value named like the Zoo4 mailslot, first from the 32-bit registry view
            // and then from the 64-bit one. The first non-empty trimmed value wins, and any
            // exception counts as not found.
            bool rc = false;
            var keyName = "Software\\TelteRa\\RhinoLM";
            string value = string.Empty;

            for (int i = 0; i < 2; ++i)
            {
                try
                {
                    RegistryKey hklm = null;
                    if (0 == i)
                        hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    else
                        hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    
                    if (null != hklm)
                    {
                        RegistryKey key = hklm.OpenSubKey(keyName);
                        if (null != key)
                        {
                            value = key.GetValue(ZOO4_MAILSLOT_NAME) as string;
                            value = value.Trim();
                            key.Close();
                        }
                        hklm.Close();
                    }
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(value))
                {
                    zoo4Server = value;
                    rc = true;
                    break;
                }
            }
            return rc;
        }

        private bool FindZoo4ServerNameTxtRecord(ref string zoo4Server)
        {
            bool rc = false;
            // Any non-empty name returned by the DNS lookup is accepted.
            var server = ZooDns.GetZooServer();
            if (!String.IsNullOrEmpty(server))
            {
                zoo4Server = server;
                rc = true;
            }
            return rc;
        }
        #endregion

        #region TIMER
        //
        // 1. StartMessageTimer             - LicenseManager.cs
        // 2. OnMessageTimerElapsed         - LicenseManager.cs
        //

        private void StartMessageTimer()
        {
            // The timer is created once and restarted on later calls. Its Elapsed handler runs on
            // a thread-pool thread.
            if (null == _messageTimer)
            {
                _messageTimer = new System.Timers.Timer();
                _messageTimer.Interval = 500.0; // interval in milliseconds             
                _messageTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnMessageTimerElapsed);
            }
            _messageTimer.Start();
        }

        private void StopMessageTimer()
        {
            if (null != _messageTimer)
            {
                // Clearing the reference makes the next StartMessageTimer build a new timer.
                _messageTimer.Stop();
                _messageTimer = null;
            }
        }

        private void OnMessageTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Passing true also releases licenses whose windows have closed.
            CheckMessages(true);
        }

        private void StartUpdateTimer()
        {
            if (null == _updateTimer)
            {
                _updateTimer = new System.Timers.Timer();
                // The update interval from the settings is used directly as milliseconds.
                _updateTimer.Interval = (double)ZooCommon.ZooClientSettings.UpdateInterval(); // interval in milliseconds                
                _updateTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnUpdateTimerElapsed);
            }
            _updateTimer.Start();
        }

        private void StopUpdateTimer()
        {
            if (null != _updateTimer)
            {
                _updateTimer.Stop();
                _updateTimer = null;
            }
        }

        private void OnUpdateTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // One channel is opened for each tick, and UpdateLicense is sent for every entry that
            // is still loaned out. Any exception ends the tick silently.
            lock (_syncRoot)
            { 
                var hostname = ZooCommon.ZooClientSettings.ChannelHostName();
                if (!string.IsNullOrEmpty(hostname))
                {
                    try
                    {
                        var channel = new ClientChannel();
                        channel.Create(hostname);
                        var user = ZooCommon.ZooClientSettings.LocalLicenseUser();

                        for (int i = 0; i < _licenseTable.Count; ++i)
                        {
                            if (null != _licenseTable[i]._zooLicense)
                            {
                                if (ZooCommon.LicenseStateType.LoanedOut == _licenseTable[i]._zooLicense.Status.StateType)
                                    channel.UpdateLicense(user, _licenseTable[i]._zooLicense.Header);
                            }
                        }
                        channel.Dispose();
                        channel = null;
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion
        #region OTHER
        //
        // 1. MessageBoxInformation        - LicenseManager.cs
        //

        private void MessageBoxInformation(string text, string caption)
        {
            // ServiceNotification shows the box on the active desktop without an owner window. The
            // call blocks the calling thread until the user closes it.
            System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                System.Windows.Forms.MessageBoxOptions.ServiceNotification);
        }
        #endregion
    }
}
