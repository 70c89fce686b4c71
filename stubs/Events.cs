// Stand-in for the outside client library's event interfaces and delegates, written from this project's callers.
using System.Collections.Generic;

namespace de.cyteren.integration.uci.net.v210.events
{
    public delegate void ReceiveCallStateDlg(IDictionary<string, object> callProperties);

    public delegate void ReceiveFaxStateDlg(IDictionary<string, object> faxProperties);
}

namespace de.cyteren.integration.uci.net.v210.events.interfaces
{
    public interface UciCommunicationCallEvents
    {
        void ReceiveCallState(IDictionary<string, object> callProperties);
    }

    public interface UciCommunicationFaxEvents
    {
        void ReceiveFaxState(IDictionary<string, object> faxProperties);
    }

    public interface UciServerEvents : UciCommunicationCallEvents, UciCommunicationFaxEvents
    {
    }
}

namespace de.cyteren.integration.uci.net.v210.remoting.events.interfaces
{
    public interface UciRemotingConnectionEvents
    {
        void ReceiveConnectionState(bool connectionAvailable);
    }
}

namespace de.cyteren.integration.uci.net.v21.client.events
{
    public delegate void ReceiveConnectionStateDlg(bool connectionAvailable);

    public delegate void ReceiveConnectionErrorDlg(string errorMessage);
}
