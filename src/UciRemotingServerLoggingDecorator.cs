/*
 * Wraps another UciRemotingServer and forwards every method to it with the same arguments,
 * returning its answer unchanged. Most methods follow the same three steps: write a '--->' debug
 * line with the arguments, call the wrapped server, then write a '<---' line with the result. All
 * of them share one static log4net logger. Lists, dictionaries and settings are turned into text
 * by ToStringUtils only inside IsDebugEnabled checks. DetachClient writes only the outgoing line,
 * and KeepAlive writes none.
 */
using de.cyteren.integration.uci.net.v210.filetransfer;
using de.cyteren.integration.uci.net.v210.remoting;
using de.cyteren.integration.uci.net.v210.remoting.requests;
using de.cyteren.integration.uci.net.v210.requests;
using log4net;
using Cyteren.Validate;

namespace de.cyteren.integration.uci.net.v21.remoting.commons
{
    /// <summary>
    /// Implements UciRemotingServer itself, so it can be handed to any code that expects a
    /// UciRemotingServer in place of the wrapped one.
    /// </summary>
    public class UciRemotingServerLoggingDecorator : UciRemotingServer
    {
        /// <summary>
        /// This field is static, so one logger named after this type serves every decorator
        /// instance. Every debug line below goes through it and is dropped unless debug level is
        /// enabled for that logger name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(UciRemotingServerLoggingDecorator));

        /// <summary>
        /// This is the server every method delegates to. It is assigned only in the constructor, so
        /// all calls on one decorator reach the same server.
        /// </summary>
        private UciRemotingServer uciRemotingServer;

        public UciRemotingServerLoggingDecorator(UciRemotingServer uciRemotingServer)
        {
            // The argument goes to Validate.NotNull before it is stored. A null field would
            // otherwise fail only on the first forwarded call, with a NullReferenceException.
            Validate.NotNull(uciRemotingServer, "uciRemotingServer");

            this.uciRemotingServer = uciRemotingServer;
        }

        /// <summary>
        /// This returns the inner server's list object itself, not a copy. If the inner call
        /// throws, the exception passes straight through and the '&lt;---' line is never written;
        /// the same holds for every method here.
        /// </summary>
        public System.Collections.Generic.IList<string> GetCallIds()
        {
            log.Debug("GetCallIds: UCI Proxy  --->  UCI.NET Remoting # GetCallIds()");

            System.Collections.Generic.IList<string> callIds = uciRemotingServer.GetCallIds();

            // ToStringUtils runs only inside this check because C# evaluates arguments before
            // DebugFormat can test the level. Without the guard, a whole list would be turned into
            // text and thrown away whenever debug is off.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetCallIds: UCI Proxy  <---  UCI.NET Remoting # GetCallIds() : {0}", ToStringUtils.CallIdsToString(callIds));
            }

            return callIds;
        }

        /// <summary>
        /// The call id is logged as given, and a null id is formatted as an empty value in the
        /// message rather than failing here.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetCallState(string callId)
        {
            log.DebugFormat("GetCallState: UCI Proxy  --->  UCI.NET Remoting # GetCallState(callId={0})", callId);

            System.Collections.Generic.IDictionary<string, object> callProperties = uciRemotingServer.GetCallState(callId);

            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetCallState: UCI Proxy  <---  UCI.NET Remoting # GetCallState(...) : {0}", ToStringUtils.CallPropertiesToString(callProperties));
            }

            return callProperties;
        }

        /// <summary>
        /// This follows the same pattern as GetCallIds, with the phone id list formatted by its own
        /// ToStringUtils helper.
        /// </summary>
        public System.Collections.Generic.IList<string> GetPhoneIds()
        {
            log.Debug("GetPhoneIds: UCI Proxy  --->  UCI.NET Remoting # GetPhoneIds()");

            System.Collections.Generic.IList<string> phoneIds = uciRemotingServer.GetPhoneIds();

            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetPhoneIds: UCI Proxy  <---  UCI.NET Remoting # GetPhoneIds() : {0}", ToStringUtils.PhoneIdsToString(phoneIds));
            }

            return phoneIds;
        }

        /// <summary>
        /// The boolean result needs no IsDebugEnabled guard. log4net's DebugFormat only builds the
        /// message when debug is enabled, and a bool argument needs no work to prepare.
        /// </summary>
        public bool HangupCall(string callId)
        {
            log.DebugFormat("HangupCall: UCI Proxy  --->  UCI.NET Remoting # HangupCall(callId={0})", callId);

            bool success = uciRemotingServer.HangupCall(callId);

            log.DebugFormat("HangupCall: UCI Proxy  <---  UCI.NET Remoting # HangupCall(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// Both the callId passed in and the callId returned are logged, so the trace shows whether
        /// the inner server kept the given id or handed back another.
        /// </summary>
        public string PlaceCallWithPhone(string destinationNumber, string phoneId, string callId)
        {
            log.DebugFormat("PlaceCallWithPhone: UCI Proxy  --->  UCI.NET Remoting # PlaceCallWithPhone(destinationNumber={0}, phoneId={1}, callId={2})", destinationNumber, phoneId, callId);

            string resultCallId = uciRemotingServer.PlaceCallWithPhone(destinationNumber, phoneId, callId);

            log.DebugFormat("PlaceCallWithPhone: UCI Proxy  <---  UCI.NET Remoting # PlaceCallWithPhone(...) : {0}", resultCallId);

            return resultCallId;
        }

        /// <summary>
        /// This mirrors PlaceCallWithPhone but names the calling side by originating number rather
        /// than phone id. All three strings reach the inner server unchanged.
        /// </summary>
        public string PlaceCallWithNumber(string destinationNumber, string originatingNumber, string callId)
        {
            log.DebugFormat("PlaceCallWithNumber: UCI Proxy  --->  UCI.NET Remoting # PlaceCallWithNumber(destinationNumber={0}, originatingNumber={1}, callId={2})", destinationNumber, originatingNumber, callId);

            string resultCallId = uciRemotingServer.PlaceCallWithNumber(destinationNumber, originatingNumber, callId);

            log.DebugFormat("PlaceCallWithNumber: UCI Proxy  <---  UCI.NET Remoting # PlaceCallWithNumber(...) : {0}", resultCallId);

            return resultCallId;
        }

        /// <summary>
        /// Fax state is a property dictionary like call state, so its text form is likewise built
        /// only when debug logging is on.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetFaxState(string faxId)
        {
            log.DebugFormat("GetFaxState: UCI Proxy  --->  UCI.NET Remoting # GetFaxState(faxId={0})", faxId);

            System.Collections.Generic.IDictionary<string, object> faxProperties = uciRemotingServer.GetFaxState(faxId);

            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetFaxState: UCI Proxy  <---  UCI.NET Remoting # GetFaxState(...) : {0}", ToStringUtils.FaxPropertiesToString(faxProperties));
            }

            return faxProperties;
        }

        /// <summary>
        /// Both file names are forwarded as given. This decorator neither opens nor checks the
        /// files; it only logs the names next to the fax number and id.
        /// </summary>
        public string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename)
        {
            log.DebugFormat("SendFax: UCI Proxy  --->  UCI.NET Remoting # SendFax(faxNumber={0}, faxId={1}, textFilename={2}, pdfFilename={3})", faxNumber, faxId, textFilename, pdfFilename);

            string resultFaxId = uciRemotingServer.SendFax(faxNumber, faxId, textFilename, pdfFilename);

            log.DebugFormat("SendFax: UCI Proxy  <---  UCI.NET Remoting # SendFax(...) : {0}", resultFaxId);

            return resultFaxId;
        }

        /// <summary>
        /// The listener goes to the inner server untouched but appears in the log only as fixed
        /// placeholder text, not formatted from the object.
        /// </summary>
        public string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener)
        {
            log.DebugFormat("SendFax: UCI Proxy  --->  UCI.NET Remoting # SendFax(faxNumber={0}, faxId={1}, textFilename={2}, pdfFilename={3}, listener=<some FE listener>)", faxNumber, faxId, textFilename, pdfFilename);

            string resultFaxId = uciRemotingServer.SendFax(faxNumber, faxId, textFilename, pdfFilename, listener);

            log.DebugFormat("SendFax: UCI Proxy  <---  UCI.NET Remoting # SendFax(...) : {0}", resultFaxId);

            return resultFaxId;
        }

        /// <summary>
        /// This is logged and forwarded exactly like the synchronous SendFax. Any difference in
        /// timing lies in the inner server, since this wrapper returns as soon as the inner call
        /// does.
        /// </summary>
        public string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename)
        {
            log.DebugFormat("SendFaxAsync: UCI Proxy  --->  UCI.NET Remoting # SendFaxAsync(faxNumber={0}, faxId={1}, textFilename={2}, pdfFilename={3})", faxNumber, faxId, textFilename, pdfFilename);

            string resultFaxId = uciRemotingServer.SendFaxAsync(faxNumber, faxId, textFilename, pdfFilename);

            log.DebugFormat("SendFaxAsync: UCI Proxy  <---  UCI.NET Remoting # SendFaxAsync(...) : {0}", resultFaxId);

            return resultFaxId;
        }

        /// <summary>
        /// This is the same as the four-argument SendFaxAsync plus the listener, which again
        /// appears in the log only as placeholder text.
        /// </summary>
        public string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener)
        {
            log.DebugFormat("SendFaxAsync: UCI Proxy  --->  UCI.NET Remoting # SendFaxAsync(faxNumber={0}, faxId={1}, textFilename={2}, pdfFilename={3}, listener=<some FE listener>)", faxNumber, faxId, textFilename, pdfFilename);

            string resultFaxId = uciRemotingServer.SendFaxAsync(faxNumber, faxId, textFilename, pdfFilename, listener);

            log.DebugFormat("SendFaxAsync: UCI Proxy  <---  UCI.NET Remoting # SendFaxAsync(...) : {0}", resultFaxId);

            return resultFaxId;
        }

        public System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> GetCallList(System.DateTime startBefore, System.DateTime startAfter, string directionRestriction, string resultRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            // The format specifier s writes both DateTime bounds in the sortable
            // year-month-dayThour:minute:second pattern and drops fractional seconds. Two bounds
            // that differ only below one second therefore look equal in the log.
            log.DebugFormat("GetCallList: UCI Proxy  --->  UCI.NET Remoting # GetCallList(startBefore={0:s}, startAfter={1:s}, directionRestriction={2}, resultRestriction={3}, orderProperty={4}, orderDirection={5}, countOffset={6}, countLimit={7})",
                startBefore, startAfter, directionRestriction, resultRestriction, orderProperty, orderDirection, countOffset, countLimit);

            System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> callList = uciRemotingServer.GetCallList(startBefore, startAfter, directionRestriction, resultRestriction, orderProperty, orderDirection, countOffset, countLimit);

            if (log.IsDebugEnabled)
            {
                // The environment newline makes the formatted call list start at the beginning of
                // a line, below the header.
                log.DebugFormat("GetCallList: UCI Proxy  <---  UCI.NET Remoting # GetCallList(...) : {0}{1}", System.Environment.NewLine, ToStringUtils.CallListToString(callList));
            }

            return callList;
        }

        /// <summary>
        /// Only the call id goes in and a success flag comes back. The flag is logged and returned
        /// unchanged, so a false answer from the inner server is not turned into an exception here.
        /// </summary>
        public bool DeleteCallListEntry(string callId)
        {
            log.DebugFormat("DeleteCallListEntry: UCI Proxy  --->  UCI.NET Remoting # DeleteCallListEntry(callId={0})", callId);

            bool success = uciRemotingServer.DeleteCallListEntry(callId);

            log.DebugFormat("DeleteCallListEntry: UCI Proxy  <---  UCI.NET Remoting # DeleteCallListEntry(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// This takes received-time bounds and a folder filter instead of the direction and result
        /// filters. The logging steps match GetCallList, including the s format for both dates and
        /// the newline before the list.
        /// </summary>
        public System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> GetFaxList(System.DateTime receivedBefore, System.DateTime receivedAfter, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            log.DebugFormat("GetFaxList: UCI Proxy  --->  UCI.NET Remoting # GetFaxList(receivedBefore={0:s}, receivedAfter={1:s}, folderRestriction={2}, orderProperty={3}, orderDirection={4}, countOffset={5}, countLimit={6})",
                receivedBefore, receivedAfter, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);

            System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> faxList = uciRemotingServer.GetFaxList(receivedBefore, receivedAfter, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);

            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetFaxList: UCI Proxy  <---  UCI.NET Remoting # GetFaxList(...) : {0}{1}", System.Environment.NewLine, ToStringUtils.FaxListToString(faxList));
            }

            return faxList;
        }

        /// <summary>
        /// The URL string is returned exactly as received from the inner server. The decorator does
        /// not fetch or check it.
        /// </summary>
        public string GetFaxFileUrl(string faxId)
        {
            log.DebugFormat("GetFaxFileUrl: UCI Proxy  --->  UCI.NET Remoting # GetFaxFileUrl(faxId={0})", faxId);

            string faxFileUrl = uciRemotingServer.GetFaxFileUrl(faxId);

            log.DebugFormat("GetFaxFileUrl: UCI Proxy  <---  UCI.NET Remoting # GetFaxFileUrl(...) : {0}", faxFileUrl);

            return faxFileUrl;
        }

        /// <summary>
        /// This has the same shape as DeleteCallListEntry, keyed by fax id.
        /// </summary>
        public bool DeleteFaxListEntry(string faxId)
        {
            log.DebugFormat("DeleteFaxListEntry: UCI Proxy  --->  UCI.NET Remoting # DeleteFaxListEntry(faxId={0})", faxId);

            bool success = uciRemotingServer.DeleteFaxListEntry(faxId);

            log.DebugFormat("DeleteFaxListEntry: UCI Proxy  <---  UCI.NET Remoting # DeleteFaxListEntry(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// Both the fax id and the destination folder are logged on the way in, so a failed move
        /// can be matched to the folder that was requested.
        /// </summary>
        public bool MoveFaxListEntry(string faxId, string destinationFolder)
        {
            log.DebugFormat("MoveFaxListEntry: UCI Proxy  --->  UCI.NET Remoting # MoveFaxListEntry(faxId={0}, destinationFolder={1})", faxId, destinationFolder);

            bool success = uciRemotingServer.MoveFaxListEntry(faxId, destinationFolder);

            log.DebugFormat("MoveFaxListEntry: UCI Proxy  <---  UCI.NET Remoting # MoveFaxListEntry(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// This adds a mailbox filter to the fields of GetFaxList. Its dates are start-time bounds
        /// as in GetCallList and are logged with the same s format.
        /// </summary>
        public System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> GetVoicemailList(System.DateTime startBefore, System.DateTime startAfter, string mailboxRestriction, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            log.DebugFormat("GetVoicemailList: UCI Proxy  --->  UCI.NET Remoting # GetVoicemailList(startBefore={0:s}, startAfter={1:s}, mailboxRestriction={2}, folderRestriction={3}, orderProperty={4}, orderDirection={5}, countOffset={6}, countLimit={7})",
                startBefore, startAfter, mailboxRestriction, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);

            System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> voicemailList = uciRemotingServer.GetVoicemailList(startBefore, startAfter, mailboxRestriction, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);

            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetVoicemailList: UCI Proxy  <---  UCI.NET Remoting # GetVoicemailList(...) : {0}{1}", System.Environment.NewLine, ToStringUtils.VoicemailListToString(voicemailList));
            }

            return voicemailList;
        }

        /// <summary>
        /// This mirrors DeleteFaxListEntry for voicemail entries.
        /// </summary>
        public bool DeleteVoicemailListEntry(string voicemailId)
        {
            log.DebugFormat("DeleteVoicemailListEntry: UCI Proxy  --->  UCI.NET Remoting # DeleteVoicemailListEntry(voicemailId={0})", voicemailId);

            bool success = uciRemotingServer.DeleteVoicemailListEntry(voicemailId);

            log.DebugFormat("DeleteVoicemailListEntry: UCI Proxy  <---  UCI.NET Remoting # DeleteVoicemailListEntry(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// This mirrors MoveFaxListEntry, logging the voicemail id and target folder before
        /// forwarding.
        /// </summary>
        public bool MoveVoicemailListEntry(string voicemailId, string destinationFolder)
        {
            log.DebugFormat("MoveVoicemailListEntry: UCI Proxy  --->  UCI.NET Remoting # MoveVoicemailListEntry(voicemailId={0}, destinationFolder={1})", voicemailId, destinationFolder);

            bool success = uciRemotingServer.MoveVoicemailListEntry(voicemailId, destinationFolder);

            log.DebugFormat("MoveVoicemailListEntry: UCI Proxy  <---  UCI.NET Remoting # MoveVoicemailListEntry(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// This mirrors GetFaxFileUrl for voicemail ids.
        /// </summary>
        public string GetVoicemailFileUrl(string voicemailId)
        {
            log.DebugFormat("GetVoicemailFileUrl: UCI Proxy  --->  UCI.NET Remoting # GetVoicemailFileUrl(voicemailId={0})", voicemailId);

            string voicemailFileUrl = uciRemotingServer.GetVoicemailFileUrl(voicemailId);

            log.DebugFormat("GetVoicemailFileUrl: UCI Proxy  <---  UCI.NET Remoting # GetVoicemailFileUrl(...) : {0}", voicemailFileUrl);

            return voicemailFileUrl;
        }

        /// <summary>
        /// Unlike the other list results, the mailbox list text is written right after the colon,
        /// with no newline in front of it.
        /// </summary>
        public System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> GetMailboxes()
        {
            log.Debug("GetMailboxes: UCI Proxy  --->  UCI.NET Remoting # GetMailboxes()");

            System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> mailboxes = uciRemotingServer.GetMailboxes();

            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetMailboxes: UCI Proxy  <---  UCI.NET Remoting # GetMailboxes() : {0}", ToStringUtils.MailboxesToString(mailboxes));
            }

            return mailboxes;
        }

        /// <summary>
        /// This method and the three call methods after it each log their two ids or numbers,
        /// forward them, and log the success flag. None of them formats a collection, so none uses
        /// an IsDebugEnabled guard.
        /// </summary>
        public bool CallMailboxWithNumber(string mailboxId, string originatingNumber)
        {
            log.DebugFormat("CallMailboxWithNumber: UCI Proxy  --->  UCI.NET Remoting # CallMailboxWithNumber(mailboxId={0}, originatingNumber={1})", mailboxId, originatingNumber);

            bool success = uciRemotingServer.CallMailboxWithNumber(mailboxId, originatingNumber);

            log.DebugFormat("CallMailboxWithNumber: UCI Proxy  <---  UCI.NET Remoting # CallMailboxWithNumber(...) : {0}", success);

            return success;
        }

        public bool CallMailboxWithPhone(string mailboxId, string phoneId)
        {
            log.DebugFormat("CallMailboxWithPhone: UCI Proxy  --->  UCI.NET Remoting # CallMailboxWithPhone(mailboxId={0}, phoneId={1})", mailboxId, phoneId);

            bool success = uciRemotingServer.CallMailboxWithPhone(mailboxId, phoneId);

            log.DebugFormat("CallMailboxWithPhone: UCI Proxy  <---  UCI.NET Remoting # CallMailboxWithPhone(...) : {0}", success);

            return success;
        }

        public bool CallVoicemailWithNumber(string voicemailId, string originatingNumber)
        {
            log.DebugFormat("CallVoicemailWithNumber: UCI Proxy  --->  UCI.NET Remoting # CallVoicemailWithNumber(voicemailId={0}, originatingNumber={1})", voicemailId, originatingNumber);

            bool success = uciRemotingServer.CallVoicemailWithNumber(voicemailId, originatingNumber);

            log.DebugFormat("CallVoicemailWithNumber: UCI Proxy  <---  UCI.NET Remoting # CallVoicemailWithNumber(...) : {0}", success);

            return success;
        }

        public bool CallVoicemailWithPhone(string voicemailId, string phoneId)
        {
            log.DebugFormat("CallVoicemailWithPhone: UCI Proxy  --->  UCI.NET Remoting # CallVoicemailWithPhone(voicemailId={0}, phoneId={1})", voicemailId, phoneId);

            bool success = uciRemotingServer.CallVoicemailWithPhone(voicemailId, phoneId);

            log.DebugFormat("CallVoicemailWithPhone: UCI Proxy  <---  UCI.NET Remoting # CallVoicemailWithPhone(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// All three filter and order strings are logged on the way in. The settings list that
        /// comes back is formatted under the debug guard and put on a new line.
        /// </summary>
        public System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> GetRedirectSettings(string typeRestriction, string orderProperty, string orderDirection)
        {
            log.DebugFormat("GetRedirectSettings: UCI Proxy  --->  UCI.NET Remoting # GetRedirectSettings(typeRestriction={0}, orderProperty={1}, orderDirection={2})", typeRestriction, orderProperty, orderDirection);

            System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> redirectSettings = uciRemotingServer.GetRedirectSettings(typeRestriction, orderProperty, orderDirection);

            if (log.IsDebugEnabled)
            {
                log.DebugFormat("GetRedirectSettings: UCI Proxy  <---  UCI.NET Remoting # GetRedirectSettings(...) :{0}{1}", System.Environment.NewLine, ToStringUtils.RedirectSettingsToString(redirectSettings));
            }

            return redirectSettings;
        }

        /// <summary>
        /// Here the guarded formatting is on the way in, because the costly text is the setting
        /// dictionary passed as the argument, while the returned flag is cheap to log.
        /// </summary>
        public bool SetRedirectSetting(System.Collections.Generic.IDictionary<string, object> redirectSetting)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("SetRedirectSetting: UCI Proxy  --->  UCI.NET Remoting # SetRedirectSetting(redirectSetting={0})", ToStringUtils.RedirectSettingToString(redirectSetting));
            }

            bool success = uciRemotingServer.SetRedirectSetting(redirectSetting);

            log.DebugFormat("SetRedirectSetting: UCI Proxy  <---  UCI.NET Remoting # SetRedirectSetting(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// The whole incoming list is written below a header that says 'see below' in place of the
        /// argument. The result logged afterwards is only a flag.
        /// </summary>
        public bool SetRedirectSettings(System.Collections.Generic.IList<System.Collections.Generic.IDictionary<string, object>> redirectSettings)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("SetRedirectSettings: UCI Proxy  --->  UCI.NET Remoting # SetRedirectSettings(see below){0}{1}", System.Environment.NewLine, ToStringUtils.RedirectSettingsToString(redirectSettings));
            }

            bool success = uciRemotingServer.SetRedirectSettings(redirectSettings);

            log.DebugFormat("SetRedirectSettings: UCI Proxy  <---  UCI.NET Remoting # SetRedirectSettings(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// The client is logged only as fixed placeholder text, so the log never calls ToString on
        /// the client object.
        /// </summary>
        public bool AttachClient(UciRemotingClient client)
        {
            log.Debug("AttachClient: UCI Proxy  --->  UCI.NET Remoting # AttachClient(client=<MarshalByRefObject>)");

            bool success = uciRemotingServer.AttachClient(client);

            log.DebugFormat("AttachClient: UCI Proxy  <---  UCI.NET Remoting # AttachClient(...) : {0}", success);

            return success;
        }

        /// <summary>
        /// This method returns void, so only the outgoing '---&gt;' line is logged and nothing in
        /// this wrapper's log marks the end of the detach.
        /// </summary>
        public void DetachClient(UciRemotingClient client)
        {
            log.Debug("DetachClient: UCI Proxy  --->  UCI.NET Remoting # DetachClient(client=<MarshalByRefObject>)");

            uciRemotingServer.DetachClient(client);
        }

        /// <summary>
        /// This is forwarded with no log lines at all, so repeated keep-alive calls add nothing to
        /// the debug log while the result still reaches the caller.
        /// </summary>
        public bool KeepAlive(UciRemotingClient client)
        {
            return uciRemotingServer.KeepAlive(client);
        }

        /// <summary>
        /// The connection flag from the inner server is logged and returned as is. This wrapper
        /// keeps no connection state of its own.
        /// </summary>
        public bool GetConnectionState()
        {
            log.Debug("GetConnectionState: UCI Proxy  --->  UCI.NET Remoting # GetConnectionState()");

            bool connectionEstablished = uciRemotingServer.GetConnectionState();

            log.DebugFormat("GetConnectionState: UCI Proxy  <---  UCI.NET Remoting # GetConnectionState() : {0}", connectionEstablished);

            return connectionEstablished;
        }
    }
}
