/*
 * Checks three forwarding helpers against the in-memory server. One is a request decorator that
 * overrides a single request. Another is a service decorator whose events and connection state
 * pass through to the wrapped service. The third is a delegate that looks up its target from a
 * provider on every request. xUnit builds a fresh test class instance per test, so each test gets
 * its own server, and constructors handed null are expected to throw ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using de.cyteren.integration.uci.net.v210.events;
using de.cyteren.integration.uci.net.v210.requests;
using de.cyteren.integration.uci.net.v21.client;
using de.cyteren.integration.uci.net.v21.remoting.commons;
using Stubs;
using Xunit;

public class UciClientRequestsDecoratorTests
{
    /// <summary>
    /// Overrides GetCallIds to always answer empty, so a test can tell an overridden request apart
    /// from one that reaches the server.
    /// </summary>
    class NoCallIdsDecorator : UciClientRequestsDecorator
    {
        public NoCallIdsDecorator(UciClientRequests uciClientRequests) : base(uciClientRequests) { }

        public override IList<string> GetCallIds() { return new List<string>(); }
    }

    [Fact]
    public void OverriddenRequestChangesOnlyThatOne()
    {
        InMemoryUciServer telephonyServer = new InMemoryUciServer("http://localhost/files/");
        NoCallIdsDecorator decorator = new NoCallIdsDecorator(telephonyServer);

        Assert.Equal("call-1", decorator.PlaceCallWithNumber("0302", "0301", "call-1"));

        // The decorator answers empty while the server still holds call-1. This shows that only
        // GetCallIds was replaced and that the placed call did reach the wrapped server.
        Assert.Empty(decorator.GetCallIds());
        Assert.Equal(new[] { "call-1" }, telephonyServer.GetCallIds());
        // GetCallState is not overridden, so it is answered from the server's stored call.
        Assert.Equal("CONNECTED", decorator.GetCallState("call-1")["state"]);
    }

    [Fact]
    public void NullIsRejected()
    {
        // Checks the reported parameter name as well as the exception type.
        Assert.Equal("uciClientRequests", Assert.Throws<ArgumentNullException>(() => new NoCallIdsDecorator(null)).ParamName);
    }
}

public class UciServiceDecoratorTests
{
    class PlainServiceDecorator : UciServiceDecorator
    {
        public PlainServiceDecorator(UciService uciService) : base(uciService) { }
    }

    private readonly InMemoryUciServer telephonyServer = new InMemoryUciServer("http://localhost/files/");
    private readonly PlainServiceDecorator decorator;

    public UciServiceDecoratorTests()
    {
        decorator = new PlainServiceDecorator(telephonyServer);
    }

    [Fact]
    public void HandlerReceivesCallStatesUntilRemoved()
    {
        List<object> received = new List<object>();
        // Records only each call's id, which keeps the comparison below simple.
        ReceiveCallStateDlg handler = callProperties => received.Add(callProperties["id"]);

        decorator.ReceiveCallState += handler;
        telephonyServer.PlaceCallWithNumber("0302", "0301", "call-1");
        // After removal, call-2 must not arrive. This proves that -= on the decorator unsubscribes
        // from the wrapped service's event.
        decorator.ReceiveCallState -= handler;
        telephonyServer.PlaceCallWithNumber("0303", "0301", "call-2");

        Assert.Equal(new object[] { "call-1" }, received);
    }

    [Fact]
    public void ConnectionStateFollowsService()
    {
        Assert.True(decorator.GetConnectionState());

        // Because a reason is passed, the server also raises ReceiveConnectionError; this test
        // checks only the state read back through the decorator.
        telephonyServer.SetConnectionState(false, "line down");

        Assert.False(decorator.GetConnectionState());
    }
}

public class UciClientRequestsProviderDelegateTests
{
    /// <summary>
    /// Current is a public field so the test can swap handlers between requests.
    /// </summary>
    class SwappingProvider : UciClientRequestsProvider
    {
        public UciClientRequests Current;

        public UciClientRequests GetUciClientRequests() { return Current; }
    }

    [Fact]
    public void RequestReachesProvidersCurrentHandler()
    {
        InMemoryUciServer first = new InMemoryUciServer("http://localhost/files/"), second = new InMemoryUciServer("http://localhost/files/");
        SwappingProvider provider = new SwappingProvider { Current = first };
        UciClientRequestsProviderDelegate requests = new UciClientRequestsProviderDelegate(provider);

        requests.PlaceCallWithNumber("0302", "0301", "call-1");
        // The second request lands on the new handler, so the delegate must not hold on to the
        // handler it got first.
        provider.Current = second;
        requests.PlaceCallWithNumber("0303", "0301", "call-2");

        Assert.Equal(new[] { "call-1" }, first.GetCallIds());
        Assert.Equal(new[] { "call-2" }, second.GetCallIds());
    }

    [Fact]
    public void NullProviderIsRejected()
    {
        Assert.Throws<ArgumentNullException>(() => new UciClientRequestsProviderDelegate(null));
    }
}
