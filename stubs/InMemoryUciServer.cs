// Stand-in for the telephony server behind the outside client library: a plain in-memory server,
// with no network, timers or threads, that answers the requests this library forwards and raises
// the call, fax and connection events it logs. Its caller fills in the phones, the fax and
// voicemail lists and the mailboxes.
using System;
using System.Collections.Generic;
using System.Linq;
using de.cyteren.integration.uci.net.v210.events;
using de.cyteren.integration.uci.net.v210.filetransfer;
using de.cyteren.integration.uci.net.v210.remoting;
using de.cyteren.integration.uci.net.v21.client;
using de.cyteren.integration.uci.net.v21.client.events;

namespace Stubs
{
    public class InMemoryUciServer : UciService, UciRemotingServer
    {
        public readonly List<string> PhoneIds = new List<string>();
        public readonly List<IDictionary<string, object>> FaxList = new List<IDictionary<string, object>>();
        public readonly List<IDictionary<string, object>> VoicemailList = new List<IDictionary<string, object>>();
        public readonly List<IDictionary<string, object>> Mailboxes = new List<IDictionary<string, object>>();

        private readonly string fileBaseUrl;
        private readonly Dictionary<string, IDictionary<string, object>> calls = new Dictionary<string, IDictionary<string, object>>();
        private readonly Dictionary<string, IDictionary<string, object>> faxStates = new Dictionary<string, IDictionary<string, object>>();
        private readonly List<IDictionary<string, object>> callList = new List<IDictionary<string, object>>();
        private readonly List<IDictionary<string, object>> redirectSettings = new List<IDictionary<string, object>>();
        private readonly HashSet<UciRemotingClient> clients = new HashSet<UciRemotingClient>();
        private bool connectionAvailable = true;

        public event ReceiveCallStateDlg ReceiveCallState;
        public event ReceiveFaxStateDlg ReceiveFaxState;
        public event ReceiveConnectionStateDlg ReceiveConnectionState;
        public event ReceiveConnectionErrorDlg ReceiveConnectionError;

        /// <param name="fileBaseUrl">the address that fax and voicemail file addresses start with</param>
        public InMemoryUciServer(string fileBaseUrl)
        {
            this.fileBaseUrl = fileBaseUrl;
        }

        // --- calls --- //

        public IList<string> GetCallIds()
        {
            return calls.Keys.ToList();
        }

        public IDictionary<string, object> GetCallState(string callId)
        {
            IDictionary<string, object> call;
            return calls.TryGetValue(callId, out call) ? call : new Dictionary<string, object>();
        }

        public IList<string> GetPhoneIds()
        {
            return PhoneIds;
        }

        public bool HangupCall(string callId)
        {
            IDictionary<string, object> call;
            if (!calls.TryGetValue(callId, out call)) return false;
            calls.Remove(callId);
            DateTime startTime = (DateTime)call["timestamp"], now = DateTime.Now;
            callList.Add(new Dictionary<string, object> {
                { "id", callId }, { "startTime", startTime }, { "direction", "outgoing" }, { "callerNumber", call["callerNumber"] },
                { "calledNumber", call["calledNumber"] }, { "duration", (int)(now - startTime).TotalSeconds } });
            RaiseCallState(new Dictionary<string, object>(call) { ["state"] = "DISCONNECTED", ["timestamp"] = now });
            return true;
        }

        public string PlaceCallWithPhone(string destinationNumber, string phoneId, string callId)
        {
            return PhoneIds.Contains(phoneId) ? PlaceCallWithNumber(destinationNumber, phoneId, callId) : null;
        }

        public string PlaceCallWithNumber(string destinationNumber, string originatingNumber, string callId)
        {
            callId = NewIdIfEmpty(callId);
            calls[callId] = new Dictionary<string, object> {
                { "id", callId }, { "state", "CONNECTED" }, { "timestamp", DateTime.Now }, { "callerNumber", originatingNumber },
                { "callerName", "" }, { "calledNumber", destinationNumber }, { "calledName", "" } };
            RaiseCallState(calls[callId]);
            return callId;
        }

        // --- faxes --- //

        public IDictionary<string, object> GetFaxState(string faxId)
        {
            IDictionary<string, object> fax;
            return faxStates.TryGetValue(faxId, out fax) ? fax : new Dictionary<string, object>();
        }

        public string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename)
        {
            return SendFax(faxNumber, faxId, textFilename, pdfFilename, null);
        }

        public string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener)
        {
            faxId = NewIdIfEmpty(faxId);
            IDictionary<string, object> fax = new Dictionary<string, object> { { "id", faxId }, { "state", "SENT" }, { "timestamp", DateTime.Now } };
            faxStates[faxId] = fax;
            ReceiveFaxState?.Invoke(fax);
            foreach (UciRemotingClient client in clients.ToArray()) client.ReceiveFaxState(fax);
            return faxId;
        }

        public string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename)
        {
            return SendFax(faxNumber, faxId, textFilename, pdfFilename, null);
        }

        public string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener)
        {
            return SendFax(faxNumber, faxId, textFilename, pdfFilename, listener);
        }

        // --- call, fax and voicemail lists, mailboxes --- //

        public IList<IDictionary<string, object>> GetCallList(DateTime startBefore, DateTime startAfter, string directionRestriction, string resultRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            return Select(callList, "startTime", startBefore, startAfter, countOffset, countLimit, ("direction", directionRestriction), ("result", resultRestriction));
        }

        public bool DeleteCallListEntry(string callId)
        {
            return Remove(callList, callId);
        }

        public IList<IDictionary<string, object>> GetFaxList(DateTime receivedBefore, DateTime receivedAfter, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            return Select(FaxList, "receptionTime", receivedBefore, receivedAfter, countOffset, countLimit, ("folder", folderRestriction));
        }

        public string GetFaxFileUrl(string faxId)
        {
            return Find(FaxList, faxId) == null ? null : fileBaseUrl + faxId;
        }

        public bool DeleteFaxListEntry(string faxId)
        {
            return Remove(FaxList, faxId);
        }

        public bool MoveFaxListEntry(string faxId, string destinationFolder)
        {
            return Move(FaxList, faxId, destinationFolder);
        }

        public IList<IDictionary<string, object>> GetVoicemailList(DateTime startBefore, DateTime startAfter, string mailboxRestriction, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            return Select(VoicemailList, "startTime", startBefore, startAfter, countOffset, countLimit, ("mailboxName", mailboxRestriction), ("folder", folderRestriction));
        }

        public bool DeleteVoicemailListEntry(string voicemailId)
        {
            return Remove(VoicemailList, voicemailId);
        }

        public bool MoveVoicemailListEntry(string voicemailId, string destinationFolder)
        {
            return Move(VoicemailList, voicemailId, destinationFolder);
        }

        public string GetVoicemailFileUrl(string voicemailId)
        {
            return Find(VoicemailList, voicemailId) == null ? null : fileBaseUrl + voicemailId;
        }

        public IList<IDictionary<string, object>> GetMailboxes()
        {
            return Mailboxes;
        }

        public bool CallMailboxWithNumber(string mailboxId, string originatingNumber)
        {
            return Find(Mailboxes, mailboxId) != null && PlaceCallWithNumber(mailboxId, originatingNumber, null) != null;
        }

        public bool CallMailboxWithPhone(string mailboxId, string phoneId)
        {
            return Find(Mailboxes, mailboxId) != null && PlaceCallWithPhone(mailboxId, phoneId, null) != null;
        }

        public bool CallVoicemailWithNumber(string voicemailId, string originatingNumber)
        {
            return Find(VoicemailList, voicemailId) != null && PlaceCallWithNumber(voicemailId, originatingNumber, null) != null;
        }

        public bool CallVoicemailWithPhone(string voicemailId, string phoneId)
        {
            return Find(VoicemailList, voicemailId) != null && PlaceCallWithPhone(voicemailId, phoneId, null) != null;
        }

        // --- redirects --- //

        public IList<IDictionary<string, object>> GetRedirectSettings(string typeRestriction, string orderProperty, string orderDirection)
        {
            return redirectSettings.Where(setting => Matches(setting, "type", typeRestriction)).ToList();
        }

        public bool SetRedirectSetting(IDictionary<string, object> redirectSetting)
        {
            int index = redirectSettings.FindIndex(setting => Equals(setting["type"], redirectSetting["type"]) && Equals(setting["calledNumber"], redirectSetting["calledNumber"]));
            if (index < 0) redirectSettings.Add(redirectSetting);
            else redirectSettings[index] = redirectSetting;
            return true;
        }

        public bool SetRedirectSettings(IList<IDictionary<string, object>> redirectSettings)
        {
            foreach (IDictionary<string, object> redirectSetting in redirectSettings) SetRedirectSetting(redirectSetting);
            return true;
        }

        // --- remoting clients and the line --- //

        public bool AttachClient(UciRemotingClient client)
        {
            return clients.Add(client);
        }

        public void DetachClient(UciRemotingClient client)
        {
            clients.Remove(client);
        }

        public bool KeepAlive(UciRemotingClient client)
        {
            return clients.Contains(client);
        }

        public bool GetConnectionState()
        {
            return connectionAvailable;
        }

        /// <summary>
        /// Takes the line down or up, tells subscribers and attached clients, and raises
        /// ReceiveConnectionError with the reason when one is given.
        /// </summary>
        public void SetConnectionState(bool connectionAvailable, string reason = null)
        {
            this.connectionAvailable = connectionAvailable;
            ReceiveConnectionState?.Invoke(connectionAvailable);
            foreach (UciRemotingClient client in clients.ToArray()) client.ReceiveConnectionState(connectionAvailable);
            if (reason != null) ReceiveConnectionError?.Invoke(reason);
        }

        private void RaiseCallState(IDictionary<string, object> callProperties)
        {
            ReceiveCallState?.Invoke(callProperties);
            foreach (UciRemotingClient client in clients.ToArray()) client.ReceiveCallState(callProperties);
        }

        private static string NewIdIfEmpty(string id)
        {
            return string.IsNullOrEmpty(id) ? Guid.NewGuid().ToString() : id;
        }

        private static IDictionary<string, object> Find(List<IDictionary<string, object>> entries, string id)
        {
            return entries.Find(entry => Equals(entry["id"], id));
        }

        private static bool Remove(List<IDictionary<string, object>> entries, string id)
        {
            return entries.RemoveAll(entry => Equals(entry["id"], id)) > 0;
        }

        private static bool Move(List<IDictionary<string, object>> entries, string id, string destinationFolder)
        {
            IDictionary<string, object> entry = Find(entries, id);
            if (entry == null) return false;
            entry["folder"] = destinationFolder;
            return true;
        }

        private static bool Matches(IDictionary<string, object> entry, string key, string restriction)
        {
            object value;
            return string.IsNullOrEmpty(restriction) || (entry.TryGetValue(key, out value) && restriction == value as string);
        }

        private static IList<IDictionary<string, object>> Select(List<IDictionary<string, object>> entries, string timeKey, DateTime before, DateTime after, int countOffset, int countLimit, params (string key, string restriction)[] restrictions)
        {
            return entries.Where(entry => (DateTime)entry[timeKey] < before && (DateTime)entry[timeKey] > after && restrictions.All(r => Matches(entry, r.key, r.restriction)))
                .Skip(countOffset).Take(countLimit).ToList();
        }
    }
}
