// Stand-in for the outside client library's remoting and service interfaces, written from this project's callers.
using de.cyteren.integration.uci.net.v210.events;
using de.cyteren.integration.uci.net.v210.events.interfaces;
using de.cyteren.integration.uci.net.v210.remoting.events.interfaces;
using de.cyteren.integration.uci.net.v210.remoting.requests;
using de.cyteren.integration.uci.net.v210.requests;
using de.cyteren.integration.uci.net.v21.client.events;
using de.cyteren.integration.uci.net.v21.client.requests;

namespace de.cyteren.integration.uci.net.v210.remoting
{
    public interface UciRemotingClient : UciServerEvents, UciRemotingConnectionEvents
    {
    }

    public interface UciRemotingServer : UciClientRequests, UciRemotingServerRequests
    {
    }
}

namespace de.cyteren.integration.uci.net.v210.remoting.requests
{
    public interface UciRemotingServerRequests
    {
        bool AttachClient(UciRemotingClient client);
        void DetachClient(UciRemotingClient client);
        bool KeepAlive(UciRemotingClient client);
        bool GetConnectionState();
    }
}

namespace de.cyteren.integration.uci.net.v21.client.requests
{
    public interface UciProxyConnectionInformationRequests
    {
        bool GetConnectionState();
    }
}

namespace de.cyteren.integration.uci.net.v21.client
{
    public interface UciService : UciClientRequests, UciProxyConnectionInformationRequests
    {
        event ReceiveCallStateDlg ReceiveCallState;
        event ReceiveFaxStateDlg ReceiveFaxState;
        event ReceiveConnectionStateDlg ReceiveConnectionState;
        event ReceiveConnectionErrorDlg ReceiveConnectionError;
    }
}
