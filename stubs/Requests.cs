// Stand-in for the outside client library's request interfaces, written from this project's callers.
using System;
using System.Collections.Generic;
using de.cyteren.integration.uci.net.v210.filetransfer;

namespace de.cyteren.integration.uci.net.v210.requests
{
    public interface UciCommunicationCallRequests
    {
        IList<string> GetCallIds();
        IDictionary<string, object> GetCallState(string callId);
        IList<string> GetPhoneIds();
        bool HangupCall(string callId);
        string PlaceCallWithPhone(string destinationNumber, string phoneId, string callId);
        string PlaceCallWithNumber(string destinationNumber, string originatingNumber, string callId);
    }

    public interface UciCommunicationFaxRequests
    {
        IDictionary<string, object> GetFaxState(string faxId);
        string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename);
        string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener);
        string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename);
        string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener);
    }

    public interface UciCommunicationCallListRequests
    {
        IList<IDictionary<string, object>> GetCallList(DateTime startBefore, DateTime startAfter, string directionRestriction, string resultRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit);
        bool DeleteCallListEntry(string callId);
    }

    public interface UciCommunicationFaxListRequests
    {
        IList<IDictionary<string, object>> GetFaxList(DateTime receivedBefore, DateTime receivedAfter, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit);
        string GetFaxFileUrl(string faxId);
        bool DeleteFaxListEntry(string faxId);
        bool MoveFaxListEntry(string faxId, string destinationFolder);
    }

    public interface UciCommunicationVoicemailListRequests
    {
        IList<IDictionary<string, object>> GetVoicemailList(DateTime startBefore, DateTime startAfter, string mailboxRestriction, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit);
        bool DeleteVoicemailListEntry(string voicemailId);
        bool MoveVoicemailListEntry(string voicemailId, string destinationFolder);
        string GetVoicemailFileUrl(string voicemailId);
        IList<IDictionary<string, object>> GetMailboxes();
        bool CallMailboxWithNumber(string mailboxId, string originatingNumber);
        bool CallMailboxWithPhone(string mailboxId, string phoneId);
        bool CallVoicemailWithNumber(string voicemailId, string originatingNumber);
        bool CallVoicemailWithPhone(string voicemailId, string phoneId);
    }

    public interface UciCommunicationRedirectRequests
    {
        IList<IDictionary<string, object>> GetRedirectSettings(string typeRestriction, string orderProperty, string orderDirection);
        bool SetRedirectSetting(IDictionary<string, object> redirectSetting);
        bool SetRedirectSettings(IList<IDictionary<string, object>> redirectSettings);
    }

    public interface UciClientRequests : UciCommunicationCallRequests, UciCommunicationFaxRequests, UciCommunicationCallListRequests, UciCommunicationFaxListRequests, UciCommunicationVoicemailListRequests, UciCommunicationRedirectRequests
    {
    }
}

namespace de.cyteren.integration.uci.net.v210.filetransfer
{
    public interface FiletransferEventListener
    {
    }
}
