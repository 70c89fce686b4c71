/*
 * Captures log4net output in memory and checks the exact lines the two logging decorators write
 * around server requests and client events. LogCapture configures the library assembly's
 * repository once, on first use, and each Messages call drains what has been logged since the
 * previous call. Test constructors call it first to discard lines produced during setup. A request
 * is expected to log an outgoing line and an incoming line carrying the answer; a request that
 * throws logs only the outgoing line, and KeepAlive logs nothing. The assembly attribute stops
 * parallel runs because every test reads the same appender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using de.cyteren.integration.uci.net.v210.remoting;
using de.cyteren.integration.uci.net.v21.remoting.commons;
using log4net;
using log4net.Appender;
using log4net.Config;
using Stubs;
using Xunit;

// The log capture is shared by all tests, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class LogCapture
{
    /// <summary>
    /// The static initializer runs Configure once, the first time LogCapture is used, and every
    /// test shares the resulting appender.
    /// </summary>
    private static readonly MemoryAppender appender = Configure();

    private static MemoryAppender Configure()
    {
        MemoryAppender memoryAppender = new MemoryAppender();
        // Uses the repository of ToStringUtils's assembly, which is where the decorators' loggers
        // write.
        BasicConfigurator.Configure(LogManager.GetRepository(typeof(ToStringUtils).Assembly), memoryAppender);
        return memoryAppender;
    }

    /// <summary>The messages written since the last call.</summary>
    public static string[] Messages()
    {
        // PopAllEvents returns the stored events and clears them, which is what makes each call
        // return only newer messages.
        return appender.PopAllEvents().Select(loggingEvent => loggingEvent.RenderedMessage).ToArray();
    }
}

/// <summary>
/// Keeps every call state it receives and ignores fax and connection events.
/// </summary>
class RecordingClient : UciRemotingClient
{
    public readonly List<IDictionary<string, object>> CallStates = new List<IDictionary<string, object>>();

    public void ReceiveCallState(IDictionary<string, object> callProperties) { CallStates.Add(callProperties); }
    public void ReceiveFaxState(IDictionary<string, object> faxProperties) { }
    public void ReceiveConnectionState(bool connectionAvailable) { }
}

public class UciRemotingServerLoggingDecoratorTests
{
    private readonly InMemoryUciServer telephonyServer = new InMemoryUciServer("http://localhost/files/");
    private readonly UciRemotingServerLoggingDecorator server;

    public UciRemotingServerLoggingDecoratorTests()
    {
        server = new UciRemotingServerLoggingDecorator(telephonyServer);
        // Drains anything logged while building the decorator, so each test sees only its own
        // lines.
        LogCapture.Messages();
    }

    [Fact]
    public void RequestsReachServerAndAnswersComeBackWithBothLines()
    {
        // An entry with just "id" and "folder" is enough, because moving looks the entry up by id
        // and overwrites its folder.
        telephonyServer.FaxList.Add(new Dictionary<string, object> { { "id", "fax-1" }, { "folder", "inbox" } });

        Assert.Equal("call-1", server.PlaceCallWithNumber("0302", "0301", "call-1"));
        Assert.Equal(new[] { "call-1" }, server.GetCallIds());
        Assert.True(server.MoveFaxListEntry("fax-1", "archive"));
        // Reads the server's own list to show that the move reached the server and did not stop in
        // the decorator.
        Assert.Equal("archive", telephonyServer.FaxList[0]["folder"]);
        // No call has been hung up, so the call list is empty. Its log line is expected to show
        // the dates in ISO form and the null result restriction as nothing after "=".
        Assert.Empty(server.GetCallList(new DateTime(2030, 1, 2), new DateTime(2020, 1, 2), "incoming", null, "startTime", "asc", 0, 10));

        // Each request gives a "--->" line with its named arguments, then a "<---" line with
        // "(...)" and the answer. List answers are shown in brackets and booleans as True. The
        // call list answer starts on a new line and is rendered by ToStringUtils, so the expected
        // text follows that helper.
        Assert.Equal(new[] {
            "PlaceCallWithNumber: UCI Proxy  --->  UCI.NET Remoting # PlaceCallWithNumber(destinationNumber=0302, originatingNumber=0301, callId=call-1)",
            "PlaceCallWithNumber: UCI Proxy  <---  UCI.NET Remoting # PlaceCallWithNumber(...) : call-1",
            "GetCallIds: UCI Proxy  --->  UCI.NET Remoting # GetCallIds()",
            "GetCallIds: UCI Proxy  <---  UCI.NET Remoting # GetCallIds() : [call-1]",
            "MoveFaxListEntry: UCI Proxy  --->  UCI.NET Remoting # MoveFaxListEntry(faxId=fax-1, destinationFolder=archive)",
            "MoveFaxListEntry: UCI Proxy  <---  UCI.NET Remoting # MoveFaxListEntry(...) : True",
            "GetCallList: UCI Proxy  --->  UCI.NET Remoting # GetCallList(startBefore=2030-01-02T00:00:00, startAfter=2020-01-02T00:00:00, directionRestriction=incoming, resultRestriction=, orderProperty=startTime, orderDirection=asc, countOffset=0, countLimit=10)",
            "GetCallList: UCI Proxy  <---  UCI.NET Remoting # GetCallList(...) : " + Environment.NewLine + ToStringUtils.CallListToString(new List<IDictionary<string, object>>()) },
            LogCapture.Messages());
    }

    [Fact]
    public void ExceptionPassesThroughAfterOutgoingLineOnly()
    {
        // The in-memory server looks up a null key in its dictionary, which throws
        // ArgumentNullException, and the decorator is expected to let that exception pass through.
        Assert.Throws<ArgumentNullException>(() => server.HangupCall(null));

        // The null argument prints as empty after "callId=", and no "<---" line follows once the
        // request throws.
        Assert.Equal(new[] { "HangupCall: UCI Proxy  --->  UCI.NET Remoting # HangupCall(callId=)" }, LogCapture.Messages());
    }

    [Fact]
    public void KeepAliveWritesNothing()
    {
        RecordingClient client = new RecordingClient();
        // The client is attached directly to the server so that KeepAlive answers true.
        telephonyServer.AttachClient(client);

        Assert.True(server.KeepAlive(client));
        Assert.Empty(LogCapture.Messages());
    }
}

public class UciRemotingClientLoggingDecoratorTests
{
    private readonly RecordingClient client = new RecordingClient();
    private readonly UciRemotingClientLoggingDecorator decorator;

    public UciRemotingClientLoggingDecoratorTests()
    {
        decorator = new UciRemotingClientLoggingDecorator(client);
        // Drains setup lines, as in the server tests.
        LogCapture.Messages();
    }

    [Fact]
    public void CallStateFromServerIsLoggedAndForwarded()
    {
        InMemoryUciServer telephonyServer = new InMemoryUciServer("http://localhost/files/");
        // Attaching the decorator means the server pushes events to it, and it is expected to log
        // each one and pass it on to the recording client.
        telephonyServer.AttachClient(decorator);

        telephonyServer.PlaceCallWithNumber("0302", "0301", "call-1");

        Assert.Equal("call-1", Assert.Single(client.CallStates)["id"]);
        // Only the start is compared because the timestamp that follows changes on every run. The
        // "id" and "state" keys appear as callId and callState.
        Assert.StartsWith("ReceiveCallState: UCI Proxy  <---  UCI.NET Remoting # ReceiveCallState(callProperties=[callId=call-1, callState=CONNECTED, ",
            Assert.Single(LogCapture.Messages()));
    }

    [Fact]
    public void CallStateLackingAKeyIsLoggedAndForwarded()
    {
        // Leaves out timestamp and the caller and called keys on purpose.
        decorator.ReceiveCallState(new Dictionary<string, object> { { "id", "call-1" }, { "state", "RINGING" } });

        Assert.Equal("call-1", Assert.Single(client.CallStates)["id"]);
        // Missing keys are expected to print as empty values in a fixed order, and the event is
        // still forwarded.
        Assert.Equal("ReceiveCallState: UCI Proxy  <---  UCI.NET Remoting # ReceiveCallState(callProperties=[callId=call-1, callState=RINGING, timestamp=, callerNumber=, callerName=, calledNumber=, calledName=])",
            Assert.Single(LogCapture.Messages()));
    }
}
