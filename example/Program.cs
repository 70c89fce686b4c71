// The library's caller: runs its decorators over the stand-in telephony server of stubs/ and shows
// the library's debug trace on the console.
using System;
using System.Collections.Generic;
using de.cyteren.integration.uci.net.v210.remoting;
using de.cyteren.integration.uci.net.v210.requests;
using de.cyteren.integration.uci.net.v21.client;
using de.cyteren.integration.uci.net.v21.remoting.commons;
using log4net;
using log4net.Config;
using Stubs;

/// <summary>
/// Receives the events the server pushes to attached clients and prints them. Both handlers read
/// the "id" and "state" keys with the indexer, so a properties dictionary lacking either key makes
/// the handler throw instead of printing.
/// </summary>
class ExampleClient : UciRemotingClient
{
    public void ReceiveConnectionState(bool connectionAvailable)
    {
        Console.WriteLine("ExampleClient: connection available: {0}", connectionAvailable);
    }

    public void ReceiveCallState(IDictionary<string, object> callProperties)
    {
        Console.WriteLine("ExampleClient: call {0} is {1}", callProperties["id"], callProperties["state"]);
    }

    public void ReceiveFaxState(IDictionary<string, object> faxProperties)
    {
        Console.WriteLine("ExampleClient: fax {0} is {1}", faxProperties["id"], faxProperties["state"]);
    }
}

/// <summary>
/// Overrides only GetCallIds. The line is printed before the request is forwarded, so it appears
/// even when the wrapped service fails.
/// </summary>
class ExampleServiceDecorator : UciServiceDecorator
{
    public ExampleServiceDecorator(UciService uciService) : base(uciService)
    {
    }

    public override IList<string> GetCallIds()
    {
        Console.WriteLine("ExampleServiceDecorator: GetCallIds()");
        return base.GetCallIds();
    }
}

/// <summary>
/// Returns the same handler on every request. The UciClientRequestsProviderDelegate asks the
/// provider again for each request, so returning a different object here would redirect later
/// requests.
/// </summary>
class ExampleProvider : UciClientRequestsProvider
{
    private readonly UciClientRequests uciClientRequests;

    public ExampleProvider(UciClientRequests uciClientRequests)
    {
        this.uciClientRequests = uciClientRequests;
    }

    public UciClientRequests GetUciClientRequests()
    {
        return uciClientRequests;
    }
}

static class Program
{
    static void Main()
    {
        // BasicConfigurator sends log events to the console, which is how the decorators' debug
        // lines become visible.
        BasicConfigurator.Configure(LogManager.GetRepository(typeof(Program).Assembly));

        // Fax and voicemail file addresses are built from this base followed by the entry id.
        InMemoryUciServer telephonyServer = new InMemoryUciServer("http://localhost/files/");
        telephonyServer.PhoneIds.Add("phone-1");
        // The fax list query below casts "receptionTime" to DateTime, and the voicemail query does
        // the same with "startTime", so these entries must hold DateTime values under those keys.
        telephonyServer.FaxList.Add(new Dictionary<string, object> {
            { "id", "fax-1" }, { "receptionTime", DateTime.Now.AddHours(-2) }, { "folder", "inbox" },
            { "callerNumber", "030111111" }, { "calledNumber", "030222222" }, { "isPartial", false } });
        telephonyServer.VoicemailList.Add(new Dictionary<string, object> {
            { "id", "voicemail-1" }, { "startTime", DateTime.Now.AddHours(-1) }, { "folder", "inbox" },
            { "callerNumber", "030333333" }, { "mailboxName", "office" }, { "duration", 25 } });
        telephonyServer.Mailboxes.Add(new Dictionary<string, object> { { "id", "mailbox-1" }, { "name", "office" } });

        // The client is wrapped too, so every event the server pushes is logged before
        // ExampleClient prints it.
        UciRemotingServer server = new UciRemotingServerLoggingDecorator(telephonyServer);
        server.AttachClient(new UciRemotingClientLoggingDecorator(new ExampleClient()));

        // With a null call id the server chooses one. The returned id is kept so the call can be
        // hung up two lines below.
        string firstCallId = server.PlaceCallWithPhone("030444444", "phone-1", null);
        server.PlaceCallWithNumber("030555555", "030222222", "call-2");
        // Hanging up moves the call into the call list, which is why GetCallList further down has
        // an entry to return.
        server.HangupCall(firstCallId);
        server.SendFax("030666666", null, "cover.txt", "letter.pdf");
        server.SetRedirectSetting(new Dictionary<string, object> {
            { "type", "busy" }, { "calledNumber", "030222222" }, { "destinationType", "number" },
            { "destination", "030777777" }, { "timeout", 20 }, { "isEnabled", true } });
        // MaxValue as the "before" bound and MinValue as the "after" bound admit every entry. An
        // offset of 0 and a limit of 10 return at most ten entries.
        server.GetCallList(DateTime.MaxValue, DateTime.MinValue, null, null, "startTime", "asc", 0, 10);
        server.GetFaxList(DateTime.MaxValue, DateTime.MinValue, null, "receptionTime", "asc", 0, 10);
        server.GetVoicemailList(DateTime.MaxValue, DateTime.MinValue, null, null, "startTime", "asc", 0, 10);
        server.GetMailboxes();
        // A null type restriction applies no filter.
        server.GetRedirectSettings(null, "type", "asc");

        // The handler subscribes through the decorator but receives the call events raised by the
        // same server, so call-3 reaches both this handler and the attached ExampleClient.
        ExampleServiceDecorator service = new ExampleServiceDecorator(telephonyServer);
        service.ReceiveCallState += callProperties => Console.WriteLine("ReceiveCallState handler: {0}", ToStringUtils.CallPropertiesToString(callProperties));
        // Requests go through the provider to the service decorator, so GetCallIds also prints the
        // decorator's line.
        UciClientRequests requests = new UciClientRequestsProviderDelegate(new ExampleProvider(service));
        requests.PlaceCallWithNumber("030888888", "030222222", "call-3");
        Console.WriteLine("Running calls: {0}", ToStringUtils.CallIdsToString(requests.GetCallIds()));
    }
}
