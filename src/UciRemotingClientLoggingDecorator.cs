/*
 * Logs each incoming remoting notification at debug level through a log4net logger and then
 * forwards it to the wrapped UciRemotingClient. The wrapped client is set once in the constructor
 * and exposed read-only through DecoratedClient. Each method writes its log line before it
 * forwards, so the entry appears before the wrapped client handles the event.
 */
using System.Collections.Generic;
using Cyteren.Validate;
using de.cyteren.integration.uci.net.v210.events.interfaces;
using de.cyteren.integration.uci.net.v210.remoting;
using log4net;

namespace de.cyteren.integration.uci.net.v21.remoting.commons
{
    /// <summary>
    /// Dekorator für Debug-Logging-Zwecke. Das Debug-Log ermöglicht eine vollständige Nachverfolgung 
    /// der im UCI-Client-<i>Remoting</i>-Layer via <i>.NET Remoting</i> ausgetauschten Daten.<br/>
    /// Die jeweiligen Methodenaufrufe werden über das Logging-Framework protokolliert
    /// und an die dekorierte Remoting-Client-Instanz weitergeleitet.<br/>
    /// <br/>
    /// Logging-Framework: <a href="http://logging.apache.org/log4net">Log4Net</a>
    /// </summary>
    /// <version>Lib 2.1.0 - UCI 2.1.0</version>
    public class UciRemotingClientLoggingDecorator : UciRemotingClientDecorator, UciRemotingClient
    { 
        private UciRemotingClient uciRemotingClient;
        public UciRemotingClient DecoratedClient {
            get { return uciRemotingClient; }
        }
  		
  		/// <summary>
  		/// A single logger for the whole class, named after this type, so its debug output can be
  		/// enabled or filtered by that name in the log4net configuration.
  		/// </summary>
  		private static readonly ILog log = LogManager.GetLogger(typeof(UciRemotingClientLoggingDecorator));
  		
        public UciRemotingClientLoggingDecorator(UciRemotingClient uciRemotingClient) {
            Validate.NotNull(uciRemotingClient, "uciRemotingClient");
            this.uciRemotingClient = uciRemotingClient;
        }

        public void ReceiveConnectionState(bool connectionAvailable)
        { 
            // DebugFormat formats only when debug is enabled, so a plain bool argument needs no
            // separate guard.
            log.DebugFormat("ReceiveConnectionState: UCI Proxy  <---  UCI.NET Remoting # ReceiveConnectionState(connectionAvailable={0})", connectionAvailable);
            uciRemotingClient.ReceiveConnectionState(connectionAvailable);
        }

        public void ReceiveCallState(IDictionary<string, object> callProperties)
        { 
            // The guard keeps CallPropertiesToString from building its text while debug logging is
            // off. With debug on, a null dictionary throws in that call before the event is
            // forwarded.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("ReceiveCallState: UCI Proxy  <---  UCI.NET Remoting # ReceiveCallState(callProperties={0})", ToStringUtils.CallPropertiesToString(callProperties));
            }
            uciRemotingClient.ReceiveCallState(callProperties);
        }

        public void ReceiveFaxState(IDictionary<string, object> faxProperties)
        { 
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("ReceiveFaxState: UCI Proxy  <---  UCI.NET Remoting # ReceiveFaxState(faxProperties={0})", ToStringUtils.FaxPropertiesToString(faxProperties));
            }
            uciRemotingClient.ReceiveFaxState(faxProperties);
        }
    }
}
