/*
 * Forms an abstract pass-through layer over a UciClientRequests instance: every request method
 * hands its arguments unchanged to the same-named method of the stored instance and returns that
 * result. All of them are virtual, so a subclass overrides only the calls it needs to observe or
 * alter and calls the base method to keep the forwarding. The wrapped instance is fixed by the
 * constructor and read by every method, and the class keeps no other state.
 */
using Cyteren.Validate;
using System.Collections.Generic;
using de.cyteren.integration.uci.net.v210.requests;
using de.cyteren.integration.uci.net.v210.filetransfer;

namespace de.cyteren.integration.uci.net.v21.remoting.commons
{
    /// <summary>
    /// Abstrakte Basisklasse für die Dekoration des UCI-Clients.<br/>
    /// <br/>
    /// Leitet lediglich alle Aufrufe an die übergebene UciClientRequests- bzw. UciClient-Instanz weiter.<br/>
    /// Um spezifisches Verhalten zu realisieren, ist das Dekorieren aller notwendigen Schnittstellenmethoden zu überschreiben.<br/>
    /// </summary>
    /// <version>Lib 2.1.0 - UCI 2.1.0</version>
    /// <example><b>Dekoration der Klasse zum Zweck von Logging:</b><br/>
    /// public class ExampleDecoratorLogging : UciClientRequestsDecorator {<br/>
    /// <br/>
    ///     public ExampleDecoratorLogging(UciClientRequests uciClientRequests = null) {<br/>
    ///         // make use of base constructor<br/>
    ///     }<br/>
    /// <br/>
    ///     public override IList<string> GetCallIds() {<br/>
    ///         Log("GetCallIds()");<br/>
    /// <br/>
    ///         return base.GetCallIds();<br/>
    ///     }<br/>
    /// <br/>
    ///     private static void Log(string message) {<br/>
    ///         System.Console.WriteLine("{0}: {1}", typeof(ExampleDecoratorLogging).Name, message);<br/>
    ///     }<br/>
    /// <br/>
    /// }<br/>
    /// </example>
    public abstract class UciClientRequestsDecorator : UciClientRequests, UciCommunicationCallRequests, UciCommunicationFaxRequests, UciCommunicationCallListRequests, UciCommunicationFaxListRequests, UciCommunicationVoicemailListRequests, UciCommunicationRedirectRequests
    { 
        /// <summary>
        /// The wrapped client is protected so a subclass can call it directly, which bypasses the
        /// virtual forwarding methods and any overrides of them.
        /// </summary>
        protected UciClientRequests uciClientRequests;

        /// <summary>
        /// Only a subclass can call this. The argument goes through Validate.NotNull before it is
        /// stored, and every forwarding method below uses the stored field.
        /// </summary>
        protected UciClientRequestsDecorator(UciClientRequests uciClientRequests)
        {
            Validate.NotNull(uciClientRequests, "uciClientRequests");
            this.uciClientRequests = uciClientRequests;
        }
        public virtual IList<string> GetCallIds()
        {
            return uciClientRequests.GetCallIds();
        }

        public virtual IDictionary<string, object> GetCallState(string callId)
        {
            return uciClientRequests.GetCallState(callId);
        }

        public virtual IList<string> GetPhoneIds()
        {
            return uciClientRequests.GetPhoneIds();
        }

        public virtual bool HangupCall(string callId)
        {
            return uciClientRequests.HangupCall(callId);
        }

        /// <summary>
        /// The two PlaceCall variants differ only in whether the origin is a phone id or a number.
        /// Each forwards to its own counterpart, so overriding one does not intercept the other.
        /// </summary>
        public virtual string PlaceCallWithPhone(string destinationNumber, string phoneId, string callId)
        {
            return uciClientRequests.PlaceCallWithPhone(destinationNumber, phoneId, callId);
        }

        public virtual string PlaceCallWithNumber(string destinationNumber, string originatingNumber, string callId)
        {
            return uciClientRequests.PlaceCallWithNumber(destinationNumber, originatingNumber, callId);
        }

        public virtual IDictionary<string, object> GetFaxState(string faxId)
        {
            return uciClientRequests.GetFaxState(faxId);
        }

        /// <summary>
        /// SendFax has four forwarding methods: sync and async, each with and without a
        /// FiletransferEventListener. An override that must see every fax send has to cover all
        /// four, because each calls its own counterpart directly and not another overload.
        /// </summary>
        public virtual string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename)
        {
            return uciClientRequests.SendFax(faxNumber, faxId, textFilename, pdfFilename);
        }

        public virtual string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener)
        {
            return uciClientRequests.SendFax(faxNumber, faxId, textFilename, pdfFilename, listener);
        }

        public virtual string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename)
        {
            return uciClientRequests.SendFaxAsync(faxNumber, faxId, textFilename, pdfFilename);
        }

        public virtual string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener)
        {
            return uciClientRequests.SendFaxAsync(faxNumber, faxId, textFilename, pdfFilename, listener);
        }

        /// <summary>
        /// Arguments are forwarded in the same positions, with startBefore ahead of startAfter, so
        /// a subclass that rebuilds the call must keep that order. countOffset and countLimit pass
        /// on without any range check.
        /// </summary>
        public virtual IList<IDictionary<string, object>> GetCallList(System.DateTime startBefore, System.DateTime startAfter, string directionRestriction, string resultRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            return uciClientRequests.GetCallList(startBefore, startAfter, directionRestriction, resultRestriction, orderProperty, orderDirection, countOffset, countLimit);
        }

        public virtual bool DeleteCallListEntry(string callId)
        {
            return uciClientRequests.DeleteCallListEntry(callId);
        }

        /// <summary>
        /// receivedBefore precedes receivedAfter here too. The fax list takes only a folder
        /// restriction, with no direction or result filters.
        /// </summary>
        public virtual IList<IDictionary<string, object>> GetFaxList(System.DateTime receivedBefore, System.DateTime receivedAfter, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            return uciClientRequests.GetFaxList(receivedBefore, receivedAfter, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);
        }

        /// <summary>
        /// The file URL is the wrapped client's string, returned without any change or check.
        /// </summary>
        public virtual string GetFaxFileUrl(string faxId)
        {
            return uciClientRequests.GetFaxFileUrl(faxId);
        }

        public virtual bool DeleteFaxListEntry(string faxId)
        {
            return uciClientRequests.DeleteFaxListEntry(faxId);
        }

        public virtual bool MoveFaxListEntry(string faxId, string destinationFolder)
        {
            return uciClientRequests.MoveFaxListEntry(faxId, destinationFolder);
        }

        /// <summary>
        /// The voicemail query takes both a mailbox and a folder restriction, forwarded in that
        /// order ahead of the ordering arguments.
        /// </summary>
        public virtual IList<IDictionary<string, object>> GetVoicemailList(System.DateTime startBefore, System.DateTime startAfter, string mailboxRestriction, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit)
        {
            return uciClientRequests.GetVoicemailList(startBefore, startAfter, mailboxRestriction, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);
        }

        public virtual bool DeleteVoicemailListEntry(string voicemailId)
        {
            return uciClientRequests.DeleteVoicemailListEntry(voicemailId);
        }

        public virtual bool MoveVoicemailListEntry(string voicemailId, string destinationFolder)
        {
            return uciClientRequests.MoveVoicemailListEntry(voicemailId, destinationFolder);
        }

        public virtual string GetVoicemailFileUrl(string voicemailId)
        {
            return uciClientRequests.GetVoicemailFileUrl(voicemailId);
        }

        public virtual IList<IDictionary<string, object>> GetMailboxes()
        {
            return uciClientRequests.GetMailboxes();
        }

        /// <summary>
        /// Mailbox and voicemail playback each come in a number-based and a phone-based form, like
        /// PlaceCallWithNumber and PlaceCallWithPhone. Each forwards only to its own counterpart.
        /// </summary>
        public virtual bool CallMailboxWithNumber(string mailboxId, string originatingNumber)
        {
            return uciClientRequests.CallMailboxWithNumber(mailboxId, originatingNumber);
        }

        public virtual bool CallMailboxWithPhone(string mailboxId, string phoneId)
        {
            return uciClientRequests.CallMailboxWithPhone(mailboxId, phoneId);
        }

        public virtual bool CallVoicemailWithNumber(string voicemailId, string originatingNumber)
        {
            return uciClientRequests.CallVoicemailWithNumber(voicemailId, originatingNumber);
        }

        public virtual bool CallVoicemailWithPhone(string voicemailId, string phoneId)
        {
            return uciClientRequests.CallVoicemailWithPhone(voicemailId, phoneId);
        }

        /// <summary>
        /// Redirect settings come back as a list of dictionaries, the shape that
        /// ToStringUtils.RedirectSettingsToString prints.
        /// </summary>
        public virtual IList<IDictionary<string, object>> GetRedirectSettings(string typeRestriction, string orderProperty, string orderDirection)
        {
            return uciClientRequests.GetRedirectSettings(typeRestriction, orderProperty, orderDirection);
        }

        /// <summary>
        /// The single and bulk setters forward independently. Overriding SetRedirectSetting does
        /// not affect SetRedirectSettings, which passes the whole list through in one call.
        /// </summary>
        public virtual bool SetRedirectSetting(IDictionary<string, object> redirectSetting)
        {
            return uciClientRequests.SetRedirectSetting(redirectSetting);
        }

        public virtual bool SetRedirectSettings(IList<IDictionary<string, object>> redirectSettings)
        {
            return uciClientRequests.SetRedirectSettings(redirectSettings);
        }
    }
}
