/*
 * Forwards every call, voicemail, fax, call-list, mailbox and redirect request to the
 * UciClientRequests object that a wrapped UciClientRequestsProvider hands out. The provider is
 * stored once at construction and is the only state. Each method asks the provider for its request
 * object afresh, then passes the arguments through unchanged and returns the result as is. A
 * caller can therefore hold this one object behind any of the implemented request interfaces,
 * while the provider decides which target actually serves each call.
 */
using System;
using System.Collections.Generic;
using Cyteren.Validate;
using de.cyteren.integration.uci.net.v210.requests;
using de.cyteren.integration.uci.net.v210.filetransfer;

namespace de.cyteren.integration.uci.net.v21.remoting.commons {


	/// <summary>
	/// Delegate class for object <see cref="UciClientRequestsProvider"/>.
	/// </summary>
	/// <seealso cref="UciClientRequestsProvider"/>
	/// <remarks>Since 2.1</remarks>
	public class UciClientRequestsProviderDelegate : UciClientRequests, UciCommunicationCallRequests, UciCommunicationFaxRequests, UciCommunicationCallListRequests, UciCommunicationFaxListRequests, UciCommunicationVoicemailListRequests, UciCommunicationRedirectRequests {

	  /// <summary>
	  /// Assigned only in the constructor, so every forwarded request goes through the same
	  /// provider for the lifetime of this delegate.
	  /// </summary>
	  private UciClientRequestsProvider uciClientRequestsProvider;

	  /// <summary>
	  /// Delegate class for object <see cref="UciClientRequestsProvider"/>. </summary>
	  /// <param name="uciClientRequestsProvider"> instance of <see cref="UciClientRequestsProvider"/> </param>
	  public UciClientRequestsProviderDelegate(UciClientRequestsProvider uciClientRequestsProvider) {
		// The provider is checked with Validate.NotNull before it is stored, so the forwarding
		// methods below never test the field themselves.
		Validate.NotNull(uciClientRequestsProvider, "uciClientRequestsProvider");
		this.uciClientRequestsProvider = uciClientRequestsProvider;
	  }

	  /// <summary>
	  /// GetUciClientRequests() is called on every request rather than cached, so a change of
	  /// target inside the provider takes effect on the next call. If it returns null, C# throws a
	  /// NullReferenceException here and in each method below.
	  /// </summary>
	  public IList<string> GetCallIds() 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetCallIds();
	  }

	  public IDictionary<string, object> GetCallState(string callId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetCallState(callId);
	  }

	  public IList<string> GetPhoneIds() 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetPhoneIds();
	  }

	  /// <summary>
	  /// None of the methods catch anything, so any exception thrown by the target reaches the
	  /// caller unchanged, and a false result is passed back as it is.
	  /// </summary>
	  public bool HangupCall(string callId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().HangupCall(callId);
	  }

	  /// <summary>
	  /// The phone and number variants differ only in the second argument. It is handed over in the
	  /// same position as received, either a phoneId or an originatingNumber.
	  /// </summary>
	  public string PlaceCallWithPhone(string destinationNumber, string phoneId, string callId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().PlaceCallWithPhone(destinationNumber, phoneId, callId);
	  }

	  public string PlaceCallWithNumber(string destinationNumber, string originatingNumber, string callId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().PlaceCallWithNumber(destinationNumber, originatingNumber, callId);
	  }

	  public IDictionary<string, object> GetFaxState(string faxId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetFaxState(faxId);
	  }

	  public string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().SendFax(faxNumber, faxId, textFilename, pdfFilename);
	  }

	  /// <summary>
	  /// This overload adds the FiletransferEventListener and hands it to the target. It does not
	  /// register or keep the listener here.
	  /// </summary>
	  public string SendFax(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().SendFax(faxNumber, faxId, textFilename, pdfFilename, listener);
	  }

	  /// <summary>
	  /// The delegate adds no threading of its own. It returns whatever string the target's
	  /// SendFaxAsync returns, at the moment that call returns.
	  /// </summary>
	  public string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().SendFaxAsync(faxNumber, faxId, textFilename, pdfFilename);
	  }

	  public string SendFaxAsync(string faxNumber, string faxId, string textFilename, string pdfFilename, FiletransferEventListener listener) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().SendFaxAsync(faxNumber, faxId, textFilename, pdfFilename, listener);
	  }

	  /// <summary>
	  /// The date bounds, restriction and ordering strings, offset and limit are not checked here.
	  /// For example, a countOffset of -1 or a startAfter later than startBefore reaches the target
	  /// as given.
	  /// </summary>
	  public IList<IDictionary<string, object>> GetCallList(DateTime startBefore, DateTime startAfter, string directionRestriction, string resultRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetCallList(startBefore, startAfter, directionRestriction, resultRestriction, orderProperty, orderDirection, countOffset, countLimit);
	  }

	  public bool DeleteCallListEntry(string callId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().DeleteCallListEntry(callId);
	  }

	  public IList<IDictionary<string, object>> GetFaxList(DateTime receivedBefore, DateTime receivedAfter, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetFaxList(receivedBefore, receivedAfter, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);
	  }

	  /// <summary>
	  /// The URL string comes straight from the target, with no parsing or checking in this class.
	  /// </summary>
	  public string GetFaxFileUrl(string faxId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetFaxFileUrl(faxId);
	  }

	  public bool DeleteFaxListEntry(string faxId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().DeleteFaxListEntry(faxId);
	  }

	  public bool MoveFaxListEntry(string faxId, string destinationFolder) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().MoveFaxListEntry(faxId, destinationFolder);
	  }

	  /// <summary>
	  /// GetVoicemailList has the parameters of GetCallList, except that mailboxRestriction and
	  /// folderRestriction replace the direction and result restrictions. They are forwarded in the
	  /// same order.
	  /// </summary>
	  public IList<IDictionary<string, object>> GetVoicemailList(DateTime startBefore, DateTime startAfter, string mailboxRestriction, string folderRestriction, string orderProperty, string orderDirection, int countOffset, int countLimit) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetVoicemailList(startBefore, startAfter, mailboxRestriction, folderRestriction, orderProperty, orderDirection, countOffset, countLimit);
	  }

	  public bool DeleteVoicemailListEntry(string voicemailId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().DeleteVoicemailListEntry(voicemailId);
	  }

	  public bool MoveVoicemailListEntry(string voicemailId, string destinationFolder) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().MoveVoicemailListEntry(voicemailId, destinationFolder);
	  }

	  public string GetVoicemailFileUrl(string voicemailId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetVoicemailFileUrl(voicemailId);
	  }

	  public IList<IDictionary<string, object>> GetMailboxes() 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetMailboxes();
	  }

	  /// <summary>
	  /// The mailbox and voicemail call methods follow the same number-or-phone split as the
	  /// place-call methods above.
	  /// </summary>
	  public bool CallMailboxWithNumber(string mailboxId, string originatingNumber) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().CallMailboxWithNumber(mailboxId, originatingNumber);
	  }

	  public bool CallMailboxWithPhone(string mailboxId, string phoneId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().CallMailboxWithPhone(mailboxId, phoneId);
	  }

	  public bool CallVoicemailWithNumber(string voicemailId, string originatingNumber) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().CallVoicemailWithNumber(voicemailId, originatingNumber);
	  }

	  public bool CallVoicemailWithPhone(string voicemailId, string phoneId) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().CallVoicemailWithPhone(voicemailId, phoneId);
	  }

	  /// <summary>
	  /// Each entry in the returned list is the target's own dictionary. The delegate builds no
	  /// copy.
	  /// </summary>
	  public IList<IDictionary<string, object>> GetRedirectSettings(string typeRestriction, string orderProperty, string orderDirection) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().GetRedirectSettings(typeRestriction, orderProperty, orderDirection);
	  }

	  public bool SetRedirectSetting(IDictionary<string, object> redirectSetting) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().SetRedirectSetting(redirectSetting);
	  }

	  /// <summary>
	  /// The whole list is handed over in one call, so how a partly failing batch is reported
	  /// depends only on the target's bool result.
	  /// </summary>
	  public bool SetRedirectSettings(IList<IDictionary<string, object>> redirectSettings) 
	  {
		  return uciClientRequestsProvider.GetUciClientRequests().SetRedirectSettings(redirectSettings);
	  }
	}
}
