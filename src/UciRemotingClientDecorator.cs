/*
 * Combines the remoting client contract with the server, call, fax and connection event contracts,
 * and exposes the wrapped client through DecoratedClient.
 */
using de.cyteren.integration.uci.net.v210.events.interfaces;
using de.cyteren.integration.uci.net.v210.remoting;
using de.cyteren.integration.uci.net.v210.remoting.events.interfaces;

namespace de.cyteren.integration.uci.net.v21.remoting.commons {
	public interface UciRemotingClientDecorator : UciRemotingClient, UciServerEvents, UciCommunicationCallEvents, UciCommunicationFaxEvents, UciRemotingConnectionEvents {

		UciRemotingClient DecoratedClient { get; }

	}
}
