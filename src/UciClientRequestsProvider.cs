/*
 * Lets an implementer hand out a UciClientRequests instance on demand.
 */
using de.cyteren.integration.uci.net.v210.requests;

namespace de.cyteren.integration.uci.net.v21.remoting.commons {
	public interface UciClientRequestsProvider {

		UciClientRequests GetUciClientRequests();

	}
}
