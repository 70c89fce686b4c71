using Cyteren.Validate;
using de.cyteren.integration.uci.net.v21.client;
using de.cyteren.integration.uci.net.v210.requests;
using de.cyteren.integration.uci.net.v21.client.events;
using de.cyteren.integration.uci.net.v210.events;
using de.cyteren.integration.uci.net.v21.client.requests;

namespace de.cyteren.integration.uci.net.v21.remoting.commons
{
    /// <summary>
    /// Abstrakte Basisklasse für die Dekoration der UCI-Services.<br/>
    /// <br/>
    /// Leitet lediglich alle Aufrufe an die übergebene UciClientRequests-/UciService-Instanz weiter.<br/>
    /// Um spezifisches Verhalten zu realisieren, ist das Dekorieren aller notwendigen Schnittstellenmethoden zu überschreiben.<br/>
    /// <br/>
    /// Inherits the uci client requests decorator class for decorating the inherited methods.<br/>
    /// </summary>
    /// <version>Lib 2.1.0 - UCI 2.1.0</version>
    public abstract class UciServiceDecorator : UciClientRequestsDecorator, UciService, UciProxyConnectionInformationRequests
    { 
        /// <summary>
        /// Holds the same object that the base class forwards requests to, typed as UciService so
        /// the connection state and event members are reachable.
        /// </summary>
        protected UciService uciService;

        /// <summary>
        /// The base constructor runs first and already rejects null; this check names the argument
        /// "uciService" in its own message.
        /// </summary>
        protected UciServiceDecorator(UciService uciService) : base(uciService)
        {
            Validate.NotNull(uciService, "uciService");
            this.uciService = uciService;
        }

        /// <summary>
        /// Not virtual, so a subclass cannot change this call.
        /// </summary>
        public bool GetConnectionState() {
            return uciService.GetConnectionState();
        }

        /// <summary>
        /// Handlers are attached directly to the wrapped service, not kept here; removing one must
        /// go through the same wrapper or the service so the delegate is found.
        /// </summary>
        public virtual event ReceiveCallStateDlg ReceiveCallState {
            add {
                uciService.ReceiveCallState += value;
            }
            remove {
                uciService.ReceiveCallState -= value;
            }
        }

        public virtual event ReceiveFaxStateDlg ReceiveFaxState {
            add {
                uciService.ReceiveFaxState += value;
            }
            remove {
                uciService.ReceiveFaxState -= value;
            }
        }

        /// <summary>
        /// Connection state and error events are forwarded the same way, so subscribers get the
        /// wrapped service's raised events unchanged.
        /// </summary>
        public virtual event ReceiveConnectionStateDlg ReceiveConnectionState {
            add {
                uciService.ReceiveConnectionState += value;
            }
            remove {
                uciService.ReceiveConnectionState -= value;
            }
        }

        public virtual event ReceiveConnectionErrorDlg ReceiveConnectionError {
            add {
                uciService.ReceiveConnectionError += value;
            }
            remove {
                uciService.ReceiveConnectionError -= value;
            }
        }
    }
}
