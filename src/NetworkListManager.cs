using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

using tordeVo.Api;
using static tordeVo.Api.Nlm;

using wclCommon;
using wclCommon.Api.Win;
using tordeVo;

namespace tordeVo
{
    /// <summary>
    /// Network list manager handle network, connection events and provides
    /// network and network connection informations.
    /// </summary>
    public class wclNetworkListManager
    {
        #region Private classes
        /// <summary>
        /// Base for every message this manager posts to itself. It carries only the id that
        /// MessageReceived switches on.
        /// </summary>
        private class NlmMessage : tordeVoCategoryMessage
        {
            public const byte WCL_MSG_ID_NLM_BASE = 200;

            // Events ids.
            public const byte WCL_MSG_ID_NLM_CONNECTIVITY_CHANGED    = WCL_MSG_ID_NLM_BASE;
            public const byte WCL_MSG_ID_NLM_NETWORK_ADDED           = WCL_MSG_ID_NLM_BASE + 1;
            public const byte WCL_MSG_ID_NLM_NETWORK_DELETED         = WCL_MSG_ID_NLM_BASE + 2;
            public const byte WCL_MSG_ID_NLM_NETWORK_CONNECTIVITY_CHANGED = WCL_MSG_ID_NLM_BASE + 3;
            public const byte WCL_MSG_ID_NLM_NETWORK_PROPERTY_CHANGED = WCL_MSG_ID_NLM_BASE + 4;
            public const byte WCL_MSG_ID_NLM_CONNECTION_CONNECTIVITY_CHANGED = WCL_MSG_ID_NLM_BASE + 5;
            public const byte WCL_MSG_ID_NLM_CONNECTION_PROPERTY_CHANGED = WCL_MSG_ID_NLM_BASE + 6;

            public NlmMessage(byte Id) : base(Id)
            {
            }
        }

        /// <summary>
        /// Carries the machine-wide connectivity decoded from the COM callback. It is built on the
        /// callback thread and read on the receiver side.
        /// </summary>
        private class NlmConnectivityChangedMessage : NlmMessage
        {
            private readonly wclNlmConnectivity FConnectivity;

            public NlmConnectivityChangedMessage(wclNlmConnectivity Connectivity) : base(WCL_MSG_ID_NLM_CONNECTIVITY_CHANGED)
            {
                this.FConnectivity = Connectivity;
            }

            public wclNlmConnectivity Connectivity
            {
                get { return this.FConnectivity; }
            }
        }

        /// <summary>
        /// Carries a network identifier. It is used as is for the added and deleted events and as
        /// the base for per-network messages.
        /// </summary>
        private class NlmNetworkMessage : NlmMessage
        {
            private readonly Guid FNetworkId;

            public NlmNetworkMessage(byte Id, Guid NetworkId) : base(Id)
            {
                this.FNetworkId = NetworkId;
            }

            public Guid NetworkId
            {
                get { return this.FNetworkId; }
            }
        }

        /// <summary>
        /// Per-network connectivity change. The id is fixed here, so callers pass only the network
        /// and the decoded value.
        /// </summary>
        private class NlmNetworkConnectivityChangedMessgae : NlmNetworkMessage
        {
            private readonly wclNlmConnectivity FConnectivity;

            public NlmNetworkConnectivityChangedMessgae(Guid NetworkId, wclNlmConnectivity Connectivity) : base(WCL_MSG_ID_NLM_NETWORK_CONNECTIVITY_CHANGED, NetworkId)
            {
                this.FConnectivity = Connectivity;
            }

            public wclNlmConnectivity Connectivity
            {
                get { return this.FConnectivity; }
            }
        }

        /// <summary>
        /// Per-network property change. It holds the decoded change flags, not the raw COM flags.
        /// </summary>
        private class NlmNetworkPropertyChangedMessage : NlmNetworkMessage
        {
            private readonly wclNlmNetworkPropertyChange FChanged;

            public NlmNetworkPropertyChangedMessage(Guid NetworkId, wclNlmNetworkPropertyChange Changed) : base(WCL_MSG_ID_NLM_NETWORK_PROPERTY_CHANGED, NetworkId)
            {
                this.FChanged = Changed;
            }

            public wclNlmNetworkPropertyChange Changed
            {
                get { return this.FChanged; }
            }
        }

        /// <summary>
        /// Carries a connection identifier for the per-connection messages.
        /// </summary>
        private class NlmConnectionMessage : NlmMessage
        {
            private readonly Guid FConnectionId;

            public NlmConnectionMessage(byte Id, Guid ConnectionId) : base(Id)
            {
                this.FConnectionId = ConnectionId;
            }

            public Guid ConnectionId
            {
                get { return this.FConnectionId; }
            }
        }

        /// <summary>
        /// Per-connection connectivity change. The id is fixed here.
        /// </summary>
        private class NlmConnectionConnectivityChangedMessage : NlmConnectionMessage
        {
            private readonly wclNlmConnectivity FConnectivity;

            public NlmConnectionConnectivityChangedMessage(Guid ConnectionId, wclNlmConnectivity Connectivity) : base(WCL_MSG_ID_NLM_CONNECTION_CONNECTIVITY_CHANGED, ConnectionId)
            {
                this.FConnectivity = Connectivity;
            }

            public wclNlmConnectivity Connectivity
            {
                get { return this.FConnectivity; }
            }
        }

        /// <summary>
        /// Per-connection property change. It holds the decoded property flags.
        /// </summary>
        private class NlmConnectionPropertyChangedMessage : NlmConnectionMessage
        {
            private readonly wclNlmConnectionProperty FProp;

            public NlmConnectionPropertyChangedMessage(Guid ConnectionId, wclNlmConnectionProperty Prop) : base(WCL_MSG_ID_NLM_CONNECTION_PROPERTY_CHANGED, ConnectionId)
            {
                this.FProp = Prop;
            }

            public wclNlmConnectionProperty Prop
            {
                get { return this.FProp; }
            }
        }

        /// <summary>
        /// COM sink for all three connection points: list, network and connection. It does no event
        /// work itself. Each callback only wraps its arguments in a message and posts it to the
        /// receiver, so user handlers run from the receiver and not on the COM notification thread.
        /// </summary>
        [ClassInterfaceAttribute(ClassInterfaceType.None)]
        [ComDefaultInterface(typeof(INetworkListManagerEvents))]
        [ComVisible(true)]
        private class wclNlmEventsHelper : INetworkListManagerEvents, INetworkEvents,
                                          INetworkConnectionEvents
        {
            private wclMessageReceiver FReceiver;

            public wclNlmEventsHelper(wclMessageReceiver Receiver)
            {
                // The sink is useless without a receiver, so construction fails at once rather
                // than on the first callback.
                if (Receiver == null)
                    throw new wclEInvalidArgument("The Receiver parameter must be specified.");

                this.FReceiver = Receiver;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int ConnectivityChanged([In] NLM_CONNECTIVITY newConnectivity)
            {
                // Every callback follows the same pattern: decode the COM value, post without
                // waiting, release the local reference, then report S_OK. Once posted, the
                // receiver holds its own reference, so releasing here does not drop the message.
                var message = new NlmConnectivityChangedMessage(Api.Helper.DecodeConnectivity(newConnectivity));

                // Passing false posts without waiting, so this callback returns to COM before any
                // user handler runs.
                this.FReceiver.Post(message, false);
                message.Release();

                // S_OK is returned whatever the handlers later do, because they have not run yet.
                return (int)wclConsts.S_OK;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int NetworkAdded([In] Guid networkId)
            {
                var message = new NlmNetworkMessage(NlmMessage.WCL_MSG_ID_NLM_NETWORK_ADDED, networkId);

                this.FReceiver.Post(message, false);
                message.Release();

                return (int)wclConsts.S_OK;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int NetworkDeleted([In] Guid networkId)
            {
                var message = new NlmNetworkMessage(NlmMessage.WCL_MSG_ID_NLM_NETWORK_DELETED, networkId);

                this.FReceiver.Post(message, false);
                message.Release();

                return (int)wclConsts.S_OK;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int NetworkConnectivityChanged([In] Guid networkId, [In] NLM_CONNECTIVITY newConnectivity)
            {
                var message = new NlmNetworkConnectivityChangedMessgae(networkId, Api.Helper.DecodeConnectivity(newConnectivity));

                this.FReceiver.Post(message, false);
                message.Release();

                return (int)wclConsts.S_OK;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int NetworkPropertyChanged([In] Guid networkId, [In] NLM_NETWORK_PROPERTY_CHANGE Flags)
            {
                var message = new NlmNetworkPropertyChangedMessage(networkId, Api.Helper.DecodeNetworkChange(Flags));

                this.FReceiver.Post(message, false);
                message.Release();

                return (int)wclConsts.S_OK;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int NetworkConnectionConnectivityChanged([In] Guid connectionId, [In] NLM_CONNECTIVITY newConnectivity)
            {
                var message = new NlmConnectionConnectivityChangedMessage(connectionId, Api.Helper.DecodeConnectivity(newConnectivity));

                this.FReceiver.Post(message, false);
                message.Release();

                return (int)wclConsts.S_OK;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int NetworkConnectionPropertyChanged([In] Guid connectionId, [In] NLM_CONNECTION_PROPERTY_CHANGE Flags)
            {
                var message = new NlmConnectionPropertyChangedMessage(connectionId, Api.Helper.DecodeConnectionProperty(Flags));

                this.FReceiver.Post(message, false);
                message.Release();

                return (int)wclConsts.S_OK;
            }
        }
        #endregion

        private INetworkListManager FManager;
        private wclMessageReceiver FReceiver;
        private wclNlmEventsHelper FHelper;
        private IConnectionPoint FListConnectionPoint;
        private int FListCookie;
        private IConnectionPoint FNetworkConnectionPoint;
        private int FNetworkCookie;
        private IConnectionPoint FConnectionConnectionPoint;
        private int FConnectionCookie;

        /// <summary>
        /// Dispatch point for messages posted by the COM sink. Each id maps to exactly one Do
        /// method, which in turn raises the public event.
        /// </summary>
        private void MessageReceived(wclMessage Message)
        {
            // Only WiFi category messages are handled here.
            if (Message.Category != 2)
                return;
            // The cast in each case relies on the id matching the class that NlmMessage subclasses
            // set for it. Reusing an id for a different message class would make the cast throw.
            switch (Message.Id)
            {
                case NlmMessage.WCL_MSG_ID_NLM_CONNECTIVITY_CHANGED:
                    this.DoConnectivityChanged(((NlmConnectivityChangedMessage)Message).Connectivity);
                    break;
                case NlmMessage.WCL_MSG_ID_NLM_NETWORK_ADDED:
                    this.DoNetworkAdded(((NlmNetworkMessage)Message).NetworkId);
                    break;
                case NlmMessage.WCL_MSG_ID_NLM_NETWORK_DELETED:
                    this.DoNetworkDeleted(((NlmNetworkMessage)Message).NetworkId);
                    break;
                case NlmMessage.WCL_MSG_ID_NLM_NETWORK_CONNECTIVITY_CHANGED:
                    this.DoNetworkConnectivityChanged(((NlmNetworkConnectivityChangedMessgae)Message).NetworkId,
                        ((NlmNetworkConnectivityChangedMessgae)Message).Connectivity);
                    break;
                case NlmMessage.WCL_MSG_ID_NLM_NETWORK_PROPERTY_CHANGED:
                    this.DoNetworkPropertyChanged(((NlmNetworkPropertyChangedMessage)Message).NetworkId,
                        ((NlmNetworkPropertyChangedMessage)Message).Changed);
                    break;
                case NlmMessage.WCL_MSG_ID_NLM_CONNECTION_CONNECTIVITY_CHANGED:
                    this.DoConnectionConnectivityChanged(((NlmConnectionConnectivityChangedMessage)Message).ConnectionId,
                        ((NlmConnectionConnectivityChangedMessage)Message).Connectivity);
                    break;
                case NlmMessage.WCL_MSG_ID_NLM_CONNECTION_PROPERTY_CHANGED:
                    this.DoConnectionPropertyChanged(((NlmConnectionPropertyChangedMessage)Message).ConnectionId,
                        ((NlmConnectionPropertyChangedMessage)Message).Prop);
                    break;
            }
        }

        /// <summary>
        /// Maps Win32 registry result codes to this library's error codes. Success stays 0, and any
        /// code not listed below maps to the generic 151582.
        /// </summary>
        private int DecodeRegError(int Res)
        {
            switch (Res)
            {
                case 0: return 0;          // ERROR_SUCCESS
                case 2: return 151580;     // ERROR_FILE_NOT_FOUND
                case 5: return 151581;     // ERROR_ACCESS_DENIED
            }
            return 151582;
        }

        /// <summary>
        /// Called after connected.
        /// </summary>
        /// <seealso cref="Open"/>
        protected virtual void DoAfterOpen()
        {
            if (this.AfterOpen != null)
                this.AfterOpen(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called before disconnected.
        /// </summary>
        /// <seealso cref="Close"/>
        protected virtual void DoBeforeClose()
        {
            if (this.BeforeClose != null)
                this.BeforeClose(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when connectivity is changed.
        /// </summary>
        /// <param name="Connectivity">Current connectivity.</param>
        protected virtual void DoConnectivityChanged(wclNlmConnectivity Connectivity)
        {
            if (this.OnConnectivityChanged != null)
                this.OnConnectivityChanged(this, Connectivity);
        }

        /// <summary>
        /// Called when network is added to the system.
        /// </summary>
        /// <param name="NetworkId">Identifier of the added network.</param>
        protected virtual void DoNetworkAdded(Guid NetworkId)
        {
            if (this.OnNetworkAdded != null)
                this.OnNetworkAdded(this, NetworkId);
        }

        /// <summary>
        /// Called when network connectivity is changed.
        /// </summary>
        /// <param name="NetworkId">Identifier of the network.</param>
        /// <param name="Connectivity">Current connectivity.</param>
        protected virtual void DoNetworkConnectivityChanged(Guid NetworkId, wclNlmConnectivity Connectivity)
        {
            if (this.OnNetworkConnectivityChanged != null)
                this.OnNetworkConnectivityChanged(this, NetworkId, Connectivity);
        }

        /// <summary>
        /// Called when network is deleted from the system.
        /// </summary>
        /// <param name="NetworkId">Identifier of the deleted network.</param>
        protected virtual void DoNetworkDeleted(Guid NetworkId)
        {
            if (this.OnNetworkDeleted != null)
                this.OnNetworkDeleted(this, NetworkId);
        }

        /// <summary>
        /// Called when network property is changed.
        /// </summary>
        /// <param name="NetworkId">Identifier of the network.</param>
        /// <param name="Change">Detailed change of the network property.</param>
        protected virtual void DoNetworkPropertyChanged(Guid NetworkId, wclNlmNetworkPropertyChange Change)
        {
            if (this.OnNetworkPropertyChanged != null)
                this.OnNetworkPropertyChanged(this, NetworkId, Change);
        }

        /// <summary>
        /// Called when network connection connectivity is changed.
        /// </summary>
        /// <param name="ConnectionId">Identifier of the network connection.</param>
        /// <param name="Connectivity">Current connectivity.</param>
        protected virtual void DoConnectionConnectivityChanged(Guid ConnectionId, wclNlmConnectivity Connectivity)
        {
            if (this.OnConnectionConnectivityChanged != null)
                this.OnConnectionConnectivityChanged(this, ConnectionId, Connectivity);
        }

        /// <summary>
        /// Called when network connection property is changed.
        /// </summary>
        /// <param name="ConnectionId">Identifier of the network connection.</param>
        /// <param name="Prop">Detailed change of the network connection property.</param>
        protected virtual void DoConnectionPropertyChanged(Guid ConnectionId, wclNlmConnectionProperty Prop)
        {
            if (this.OnConnectionPropertyChanged != null)
                this.OnConnectionPropertyChanged(this, ConnectionId, Prop);
        }

        // Public methods

        /// <summary>
        /// Creates a wclNetworkListManager instance.
        /// </summary>
        public wclNetworkListManager()
        {
            // The manager is created only in Open. Null here is the "not open" state that every
            // public method checks.
            this.FManager = null;
            this.FReceiver = new wclMessageReceiver();
            // The receiver is created once per instance and reused across Open and Close cycles.
            // Open and Close only open and close it.
            this.FReceiver.OnMessage += new wclMessageEvent(MessageReceived);
            this.FListConnectionPoint = null;
            this.FListCookie = 0;
            this.FNetworkConnectionPoint = null;
            this.FNetworkCookie = 0;
        }

        /// <summary>
        /// Closes the manager.
        /// </summary>
        /// <returns>
        /// If the function succeeds returns the WCL_E_SUCCESS (S_OK). If the
        /// function fails returns an error code.
        /// </returns>
        public int Close()
        {
            // Close on an instance that is not open reports an error instead of touching the null
            // connection points.
            if (this.FManager == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NOT_OPEN;

            // BeforeClose is raised while everything is still live, so handlers can still query
            // the manager.
            DoBeforeClose();

            // The receiver is closed before unadvising, so any notification that arrives during
            // teardown is not dispatched to handlers.
            FReceiver.Close();

            // Connection points are unadvised in the reverse order of Open: connection, then
            // network, then list. Each cookie is cleared so a later Open starts from zero.
            this.FConnectionConnectionPoint.Unadvise(this.FConnectionCookie);

            this.FConnectionConnectionPoint = null;
            this.FConnectionCookie = 0;
            this.FNetworkConnectionPoint.Unadvise(this.FNetworkCookie);

            this.FNetworkConnectionPoint = null;
            this.FNetworkCookie = 0;
            this.FListConnectionPoint.Unadvise(this.FListCookie);

            this.FListConnectionPoint = null;
            this.FListCookie = 0;

            // Releasing the COM object and clearing FManager puts the instance back into the "not
            // open" state checked everywhere else.
            Marshal.ReleaseComObject(this.FManager);
            this.FManager = null;
            this.FHelper = null;

            return 0;
        }

        /// <summary>
        /// Opens the network manager.
        /// </summary>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS(S_OK). If the
        /// function fails returns an error code.
        /// </returns>
        public int Open()
        {
            // A second Open is refused, so the existing connection points and cookies are not
            // overwritten.
            if (this.FManager != null)
                return tordeVoFramework.WCL_E_WCL_WIFI_ALREADY_OPEN;

            // The receiver must be open before the sink exists, because the sink posts to it from
            // its first callback.
            var res = FReceiver.Open();
            if (res != 0)
                return res;

            try
            {
                // NetworkListManager creation can throw, for example when the COM class is
                // unavailable. That is turned into an error code instead of an exception.
                this.FManager = new NetworkListManagerClass() as INetworkListManager;
            }
            catch
            {
                res = tordeVoFramework.WCL_E_WCL_WIFI_NLM_CREATE;
            }

            if (res == 0)
            {
                // One sink object is advised on all three connection points. After advising, the
                // connection points hold it, so the field can be cleared at the end of Open.
                this.FHelper = new wclNlmEventsHelper(FReceiver);
                // Get connection point container.
                IConnectionPointContainer cpc = null;
                try
                {
                    // The cast performs a QueryInterface for IConnectionPointContainer and throws
                    // if it is not supported.
                    cpc = (IConnectionPointContainer)FManager;
                }
                catch
                {
                    res = tordeVoFramework.WCL_E_WCL_WIFI_CONN_POINT;
                }
                if (res == 0)
                {
                    // Get notification interface for the list events.
                    try
                    {
                        var g = typeof(INetworkListManagerEvents).GUID;

                        // Each FindConnectionPoint is looked up by the GUID of the matching event
                        // interface. The sink must implement that interface or Advise will not
                        // accept it.
                        cpc.FindConnectionPoint(ref g, out this.FListConnectionPoint);
                    }
                    catch
                    {
                        res = tordeVoFramework.WCL_E_WCL_WIFI_NLM_NOTIF;
                    }
                    if (res == 0)
                    {
                        // The list sink is advised before the next lookup. If a later step fails,
                        // the rollback blocks below unadvise it.
                        this.FListConnectionPoint.Advise(this.FHelper, out this.FListCookie);

                        // Get notification interface for the network events.
                        try
                        {
                            var g = typeof(INetworkEvents).GUID;

                            cpc.FindConnectionPoint(ref g, out this.FNetworkConnectionPoint);
                        }
                        catch
                        {
                            res = tordeVoFramework.WCL_E_WCL_WIFI_NLM_NOTIF;
                        }
                        if (res == 0)
                        {
                            this.FNetworkConnectionPoint.Advise(this.FHelper, out this.FNetworkCookie);

                            // Get notification interface for the network connection events.
                            try
                            {
                                var g = typeof(INetworkConnectionEvents).GUID;

                                cpc.FindConnectionPoint(ref g, out this.FConnectionConnectionPoint);
                            }
                            catch
                            {
                                res = tordeVoFramework.WCL_E_WCL_WIFI_NLM_NOTIF;
                            }
                            if (res == 0)
                            {
                                // AfterOpen is raised only when all three sinks are advised, so
                                // its handlers can rely on every event being live.
                                this.FConnectionConnectionPoint.Advise(this.FHelper, out this.FConnectionCookie);

                                DoAfterOpen();
                            }

                            // The rollback unwinds in reverse nesting order. The network sink is
                            // undone here, the list sink in the block below, and the manager after
                            // that. Each block runs only for steps that succeeded, so nothing is
                            // unadvised twice.
                            if (res != 0)
                            {
                                this.FNetworkConnectionPoint.Unadvise(this.FNetworkCookie);
                                this.FNetworkConnectionPoint = null;
                                this.FNetworkCookie = 0;
                            }
                        }
                        if (res != 0)
                        {
                            this.FListConnectionPoint.Unadvise(this.FListCookie);
                            this.FListConnectionPoint = null;
                            this.FListCookie = 0;
                        }
                    }
                }
                // On any failure after creation the COM object is released, so FManager stays null
                // and Open can be called again.
                if (res != 0)
                {
                    Marshal.ReleaseComObject(this.FManager);
                    this.FManager = null;
                }
                this.FHelper = null;
            }

            // The receiver opened at the start is closed on every failure path, leaving the
            // instance as it was before Open.
            if (res != 0)
                FReceiver.Close();

            return res;
        }

        /// <summary>
        /// Retrieves network connectivity on the local computer.
        /// </summary>
        /// <param name="Connected">
        /// Set to <b>true</b> when the local computer is connected to a network,
        /// otherwise contains <b>false</b>.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// The method returns success even when network connection is in RAS dialup
        /// and VPN stage.
        /// </remarks>
        public int GetConnected(out bool Connected)
        {
            // The out value is false on every failure path, including "not open".
            Connected = false;

            if (this.FManager == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NOT_OPEN;

            // A failed HRESULT maps to a single library code; the original HRESULT is not passed
            // to the caller.
            if (wclHelpers.Succeeded(this.FManager.get_IsConnected(out Connected)))
                return 0;
            return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTED;
        }

        /// <summary>
        /// Retrieves connectivity on the local computer.
        /// </summary>
        /// <param name="Connected">
        /// Set to <b>true</b> when the local computer is connected to Internet,
        /// otherwise contains <b>false</b>.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// If this method is in the process of returning true or false, it can
        /// return E_PENDING instead of returning to either of the connectivity
        /// states (implied by true or false).
        /// </remarks>
        public int GetConnectedToInternet(out bool Connected)
        {
            // The out value is false when not open or when the call fails.
            Connected = false;

            if (this.FManager == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NOT_OPEN;

            if (wclHelpers.Succeeded(this.FManager.get_IsConnectedToInternet(out Connected)))
                return 0;
            return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTED;
        }

        /// <summary>
        /// Retrieves connectivity on the local computer.
        /// </summary>
        /// <param name="Connectivity">Returns a set of wclNlmConnectivity.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetConnectivity(out wclNlmConnectivity Connectivity)
        {
            // The out value is the default set when not open or on failure.
            Connectivity = default(wclNlmConnectivity);

            if (this.FManager == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NOT_OPEN;

            NLM_CONNECTIVITY val;
            if (wclHelpers.Succeeded(this.FManager.GetConnectivity(out val)))
            {
                Connectivity = Api.Helper.DecodeConnectivity(val);
                return 0;
            }
            return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTIVITY;
        }

        /// <summary>
        /// Returns a list of network connections on the local computer.
        /// </summary>
        /// <param name="Connections">
        /// Returns an array of network connections or nil when there is no connections.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetConnections(out wclNlmConnection[] Connections)
        {
            // Connections stays null when the enumeration is empty. Callers must treat null as "no
            // connections", not as an error.
            Connections = null;

            if (this.FManager == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NOT_OPEN;

            IEnumNetworkConnections e;
            if (wclHelpers.Failed(this.FManager.GetNetworkConnections(out e)))
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_GET_CONNECTIONS;
            if (e == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_CONNECTIONS_NIL;

            // Reset makes the enumeration start from the first item, even if it was advanced
            // earlier.
            e.Reset();
            for (; ; )
            {
                INetworkConnection c = null;
                uint cnt = 0;
                try
                {
                    // One item is fetched per call. A call that throws or returns a count of 0
                    // ends the loop, so an enumerator error mid-way returns the items collected so
                    // far with success.
                    e.Next(1, out c, ref cnt);
                }
                catch
                {
                    cnt = 0;
                }
                if (cnt == 0)
                    break;
                var con = new wclNlmConnection(c);
                // The array grows by exactly one per item: 1, 2, 3 and so on. Its final length
                // always equals the number of connections returned.
                var idx = (Connections == null) ? 0 : Connections.Length;
                if (Connections == null)
                    Connections = new wclNlmConnection[1];
                else
                    Array.Resize(ref Connections, idx + 1);
                Connections[idx] = con;
            }
            return 0;
        }

        /// <summary>
        /// Gets a network using its network identifier.
        /// </summary>
        /// <param name="NetworkId">Identifier of a network.</param>
        /// <param name="Network">Returns a network information.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetNetwork(Guid NetworkId, out wclNlmNetwork Network)
        {
            // Network stays null on failure. A successful call that still yields a null interface
            // is reported as the same error.
            Network = null;

            if (this.FManager == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NOT_OPEN;

            INetwork n;
            if (wclHelpers.Failed(this.FManager.GetNetwork(NetworkId, out n)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_NETWORK;
            if (n == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_NETWORK;

            Network = new wclNlmNetwork(n);
            return 0;
        }

        /// <summary>
        /// Returns a list of networks on the local computer.
        /// </summary>
        /// <param name="Flags">
        /// Specifies which networks to return. For this method, pass a bitwise
        /// combination of the wclNlmEnumNetwork values.
        /// </param>
        /// <param name="Networks">Returns an array of networks.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetNetworks(wclNlmEnumNetwork Flags, out wclNlmNetwork[] Networks)
        {
            Networks = null;

            if (this.FManager == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NOT_OPEN;

            IEnumNetworks e;
            // The public flags are converted to the COM enumeration flags before the call.
            if (wclHelpers.Failed(this.FManager.GetNetworks(Api.Helper.DecodeNetworkEnum(Flags), out e)))
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_GET_NETWORKS;
            if (e == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_NETWORKS_NIL;

            e.Reset();
            for (; ; )
            {
                INetwork n;
                uint cnt = 0;
                // Here the HRESULT is checked instead of catching an exception. Either a failure
                // or an empty fetch ends the loop.
                if (wclHelpers.Failed(e.Next(1, out n, ref cnt)))
                    cnt = 0;
                if (cnt == 0)
                    break;
                var net = new wclNlmNetwork(n);
                int idx = (Networks == null) ? 0 : Networks.Length;
                if (Networks == null)
                    Networks = new wclNlmNetwork[1];
                else
                    Array.Resize(ref Networks, idx + 1);
                Networks[idx] = net;
            }
            return 0;
        }

        /// <summary>
        /// Deletes a network. This method will delete network profiles of the
        /// network specified on the local computer and delete all its connections.
        /// </summary>
        /// <param name="NetworkId">Identifier of a network.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int DeleteNetwork(Guid NetworkId)
        {
            // This 1024-byte buffer is reused for every ProfileGuid read below and freed at the
            // single exit point. If allocation fails, 65537 is returned before any registry key is
            // opened.
            var buf = wclHelpers.AllocHGlobal(1024);
            if (buf == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            IntPtr key;
            // KEY_READ opens the key with read access, which is used for both opening and
            // enumerating the keys.
            var res = Registry.RegOpenKeyEx(Registry.HKEY_LOCAL_MACHINE,
                                            "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\NetworkList\\Profiles", 0,
                                            Registry.KEY_READ, out key);
            var v = DecodeRegError(res);
            if (v == 0)
            {
                // Guid.ToString gives the bare form without braces. Profile subkeys and
                // ProfileGuid values are compared in braced form, so the braces are added here.
                var s = "{" + NetworkId.ToString() + "}";
                // Delete profiles signatures.
                IntPtr signaturesKey;
                res = Registry.RegOpenKeyEx(Registry.HKEY_LOCAL_MACHINE,
                                            "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\NetworkList\\Signatures\\Unmanaged", 0,
                                            Registry.KEY_READ, out signaturesKey);
                v = DecodeRegError(res);
                if (v == 0)
                {
                    uint ind = 0;
                    // 512 is the capacity of the name buffer in characters, matching the
                    // StringBuilder below.
                    uint cnt = 512;
                    var sb = new System.Text.StringBuilder(512);
                    // Enumeration stops at the first nonzero result, which includes reaching the
                    // end of the subkeys.
                    while (Registry.RegEnumKeyEx(signaturesKey, ind, sb, ref cnt, IntPtr.Zero,
                                                 IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) == 0)
                    {
                        IntPtr signatureKey;
                        res = Registry.RegOpenKeyEx(signaturesKey, sb.ToString(), 0, Registry.KEY_READ, out signatureKey);
                        if (res == 0)
                        {
                            // On input, size is the buffer capacity in bytes. It is reset for
                            // every subkey, because each query overwrites it with the length it
                            // read.
                            uint size = 1024;
                            res = Registry.RegQueryValueEx(signatureKey, "ProfileGuid",
                                                           IntPtr.Zero, IntPtr.Zero,
                                                           buf, ref size);
                            // The subkey handle is closed before the value is compared, so no path
                            // leaves it open.
                            Registry.RegCloseKey(signatureKey);

                            if (res == 0)
                            {
                                // The value is read as a string from the buffer and compared,
                                // ignoring case, with the braced network identifier: Windows
                                // writes ProfileGuid in upper case, Guid.ToString gives lower case.
                                var str = Marshal.PtrToStringAuto(buf);
                                if (str.ToUpper() == s.ToUpper())
                                {
                                    // At most one signature entry is deleted. The loop stops at
                                    // the first match, so the subkey index is never reused after a
                                    // deletion.
                                    Registry.RegDeleteKey(signaturesKey, sb.ToString());
                                    break;
                                }
                            }
                        }
                        // RegEnumKeyEx overwrites cnt with the length of the name it returned, so
                        // it is restored to the full capacity before the next index.
                        cnt = 512;
                        ++ind;
                    }
                    Registry.RegCloseKey(signaturesKey);
                }
                // The profile key is deleted only when the signatures key could be opened. Its
                // result becomes the method's return value; a missing profile yields 151580.
                if (v == 0)
                {
                    res = Registry.RegDeleteKey(key, s);
                    v = DecodeRegError(res);
                }
                // Every opened key is closed on the paths that opened it, and the buffer is freed
                // on all paths.
                Registry.RegCloseKey(key);
            }
            Marshal.FreeHGlobal(buf);

            return v;
        }

        // Public events
        /// <summary>
        /// Occurs after connected.
        /// </summary>
        public event EventHandler AfterOpen;
        /// <summary>
        /// Occurs before diconnected.
        /// </summary>
        public event EventHandler BeforeClose;
        /// <summary>
        /// Occurs when connectivity on the local computer is changed.
        /// </summary>
        public event wclNlmConnectivityChangeEvent OnConnectivityChanged;
        /// <summary>
        /// Occurs when a network is added to the system.
        /// </summary>
        public event wclNlmNetworkEvent OnNetworkAdded;
        /// <summary>
        /// Occurs when a network connectivity is changed.
        /// </summary>
        public event wclNlmNetworkConnectivityChangedEvent OnNetworkConnectivityChanged;
        /// <summary>
        /// Occurs when a network is deleted.
        /// </summary>
        public event wclNlmNetworkEvent OnNetworkDeleted;
        /// <summary>
        /// Occurs when a network property is changed.
        /// </summary>
        public event wclNlmNetworkPropertyChangedEvent OnNetworkPropertyChanged;
        /// <summary>
        /// Occurs when a network connection connectivity is changed.
        /// </summary>
        public event wclNlmConnectionConnectivityChangedEvent OnConnectionConnectivityChanged;
        /// <summary>
        /// Occurs when a network connection property is changed.
        /// </summary>
        public event wclNlmConnectionPropertyChangedEvent OnConnectionPropertyChanged;
    }

    /// <summary>
    /// Representation of a network connection.
    /// </summary>
    public class wclNlmConnection
    {
        /// <summary>
        /// Thin wrapper over one COM connection. Every getter sets its out value to a default
        /// first, so callers see that default when the call fails.
        /// </summary>
        private INetworkConnection FConnection;

        internal wclNlmConnection(INetworkConnection Connection)
        {
            // A null interface is rejected here, so no method below needs its own null check.
            if (Connection == null)
                throw new wclEInvalidArgument("The Connection interface pointer is invalid.");

            this.FConnection = Connection;
        }

        /// <summary>
        /// Returns an identifier of the network adapter.
        /// </summary>
        /// <param name="Id">Identifier of the network adapter.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetAdapterId(out Guid Id)
        {
            Id = Guid.Empty;
            if (wclHelpers.Failed(this.FConnection.GetAdapterId(out Id)))
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_CONNECTION_ADAPTER;
            return 0;
        }

        /// <summary>
        /// Returns network connected status.
        /// </summary>
        /// <param name="Connected">
        /// Set to <b>true</b> when the local computer is connected to a network
        /// through this connection, otherwise contains<b> false</b>.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetConnected(out bool Connected)
        {
            Connected = false;

            if (wclHelpers.Failed(this.FConnection.get_IsConnected(out Connected)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTED;
            return 0;
        }

        /// <summary>
        /// Retrieves connectivity on the network connection.
        /// </summary>
        /// <param name="Connected">
        /// Set to <b>true</b> when the local computer is connected to Internet through
        /// this connection, otherwise contains <b>false</b>.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// If this method is in the process of returning true or false, it can
        /// return E_PENDING instead of returning to either of the connectivity
        /// states (implied by true or false).
        /// </remarks>
        public int GetConnectedToInternet(out bool Connected)
        {
            Connected = false;

            if (wclHelpers.Failed(this.FConnection.get_IsConnectedToInternet(out Connected)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTED;
            return 0;
        }

        /// <summary>
        /// Retrieves connectivity on the network connection.
        /// </summary>
        /// <param name="Connectivity">Returns a set of wclNlmConnectivity.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetConnectivity(out wclNlmConnectivity Connectivity)
        {
            Connectivity = default(wclNlmConnectivity);

            NLM_CONNECTIVITY val;
            if (wclHelpers.Failed(this.FConnection.GetConnectivity(out val)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTIVITY;

            Connectivity = Api.Helper.DecodeConnectivity(val);
            return 0;
        }

        /// <summary>
        /// Returns an enumeration that specifies the NLM domain type.
        /// </summary>
        /// <param name="DomainType">Returns a domain type.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetDomainType(out wclNlmDomainType DomainType)
        {
            DomainType = wclNlmDomainType.nlmNonDomainNetwork;

            NLM_DOMAIN_TYPE val;
            if (wclHelpers.Failed(this.FConnection.GetDomainType(out val)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_DOMAIN_TYPE;

            DomainType = Api.Helper.DecodeDomainType(val);
            return 0;
        }

        /// <summary>
        /// Returns an identifier of the network connection.
        /// </summary>
        /// <param name="Id">Identifier of the network connection.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetId(out Guid Id)
        {
            Id = Guid.Empty;
            if (wclHelpers.Failed(this.FConnection.GetConnectionId(out Id)))
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_CONNECTION_ID;
            return 0;
        }

        /// <summary>
        /// Gets a network information.
        /// </summary>
        /// <param name="Network">Returns a network information.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetNetwork(out wclNlmNetwork Network)
        {
            Network = null;

            INetwork n;
            if (wclHelpers.Failed(this.FConnection.GetNetwork(out n)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_NETWORK;
            if (n == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_NETWORK;

            Network = new wclNlmNetwork(n);
            return 0;
        }
    }

    /// <summary>
    /// Representation of a network.
    /// </summary>
    public class wclNlmNetwork
    {
        /// <summary>
        /// Thin wrapper over one COM network. Getters and setters map failures to library codes
        /// instead of passing exceptions or HRESULTs to the caller.
        /// </summary>
        private INetwork FNetwork;

        internal wclNlmNetwork(INetwork Network)
        {
            if (Network == null)
                throw new wclEInvalidArgument("The Network interface pointer is invalid.");

            this.FNetwork = Network;
        }

        /// <summary>
        /// Retrieves the administratively-assigned pseudo-category of network as
        /// permit or block traffic.
        /// </summary>
        /// <param name="Category">Returns the network category.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// The category is not global, In managed networks, it is a per-network,
        /// per-computer and per-user setting. In unmanaged networks, it is a
        /// per-network and per-computer setting.
        /// </remarks>
        public int GetCategory(out wclNlmNetworkCategory Category)
        {
            // The out value is Private if the COM call fails.
            Category = wclNlmNetworkCategory.nlmCategoryPrivate;

            NLM_NETWORK_CATEGORY val;
            if (wclHelpers.Failed(this.FNetwork.GetCategory(out val)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_NETWORK_CATEGORY;

            Category = Api.Helper.DecodeNetworkCategory(val);
            return 0;
        }

        /// <summary>
        /// Retrieves network connectivity.
        /// </summary>
        /// <param name="Connected">
        /// Set to <b>true</b> when the local computer is connected to a network
        /// through this network, otherwise contains <b>false</b>.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// The method returns success even when network connection is in RAS dialup
        /// and VPN stage.
        /// </remarks>
        public int GetConnected(out bool Connected)
        {
            Connected = false;

            if (wclHelpers.Failed(this.FNetwork.get_IsConnected(out Connected)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTED;
            return 0;
        }

        /// <summary>
        /// Retrieves connectivity on the network connection.
        /// </summary>
        /// <param name="Connected">
        /// Set to <b>true</b> when the local computer is connected to Internet through
        /// this network, otherwise contains <b>false</b>.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// If this method is in the process of returning true or false, it can
        /// return E_PENDING instead of returning to either of the connectivity
        /// states (implied by true or false).
        /// </remarks>
        public int GetConnectedToInternet(out bool Connected)
        {
            Connected = false;

            if (wclHelpers.Failed(this.FNetwork.get_IsConnectedToInternet(out Connected)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTED;
            return 0;
        }

        /// <summary>
        /// Returns a list of  the network connection that make up this network.
        /// </summary>
        /// <param name="Connections">Returns an array of network connections.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// Use the GetConnections method to get a list of physical connections, such
        /// as RalbeNo and 802.11 network connections.
        /// </remarks>
        public int GetConnections(out wclNlmConnection[] Connections)
        {
            Connections = null;

            IEnumNetworkConnections e;
            // Same enumeration rules as the manager's GetConnections: null for none, growth by
            // one, and any enumerator error ending the loop with success.
            if (wclHelpers.Failed(this.FNetwork.GetNetworkConnections(out e)))
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_GET_CONNECTIONS;
            if (e == null)
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_CONNECTIONS_NIL;

            e.Reset();
            for (; ; )
            {
                INetworkConnection c = null;
                uint cnt = 0;
                try
                {
                    e.Next(1, out c, ref cnt);
                }
                catch
                {
                    cnt = 0;
                }
                if (cnt == 0)
                    break;
                var con = new wclNlmConnection(c);
                var idx = (Connections == null) ? 0 : Connections.Length;
                if (Connections == null)
                    Connections = new wclNlmConnection[1];
                else
                    Array.Resize(ref Connections, idx + 1);
                Connections[idx] = con;
            }
            return 0;
        }

        /// <summary>
        /// Returns connectivity on the network.
        /// </summary>
        /// <param name="Connectivity">Returns a set of wclNlmConnectivity.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetConnectivity(out wclNlmConnectivity Connectivity)
        {
            Connectivity = default(wclNlmConnectivity);

            NLM_CONNECTIVITY val;
            if (wclHelpers.Failed(this.FNetwork.GetConnectivity(out val)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_CONNECTIVITY;

            Connectivity = Api.Helper.DecodeConnectivity(val);
            return 0;
        }

        /// <summary>
        /// Returns a string which contains detailed description of the network.
        /// </summary>
        /// <param name="Description">Network description.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// The maximum length of the description is 128 characters.
        /// </remarks>
        public int GetDescription(out string Description)
        {
            // The output is set to an empty string first. The COM out parameter then overwrites it
            // whether the call succeeds or fails.
            Description = "";

            if (wclHelpers.Failed(this.FNetwork.GetDescription(out Description)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_DESCRIPTION;
            return 0;
        }

        /// <summary>
        /// Retrieves an enumeration that specifies the NLM domain type.
        /// </summary>
        /// <param name="DomainType">Returns the domain type.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetDomainType(out wclNlmDomainType DomainType)
        {
            // The out value is nlmDomainAuthenticated if the call fails. The connection wrapper
            // uses nlmNonDomainNetwork instead.
            DomainType = wclNlmDomainType.nlmDomainAuthenticated;

            NLM_DOMAIN_TYPE val;
            if (wclHelpers.Failed(this.FNetwork.GetDomainType(out val)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_DOMAIN_TYPE;

            DomainType = Api.Helper.DecodeDomainType(val);
            return 0;
        }

        /// <summary>
        /// Retrieves the user-friendly network name.
        /// </summary>
        /// <param name="Name">Returns the name of the network.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <remarks>
        /// The maximum length of the name is 128 characters.
        /// </remarks>
        public int GetName(out string Name)
        {
            Name = "";

            if (wclHelpers.Failed(this.FNetwork.GetName(out Name)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_NETWORK_NAME;
            return 0;
        }

        /// <summary>
        /// Retrieves an identifier of the network.
        /// </summary>
        /// <param name="Id">Identifier of the network.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetNetworkId(out Guid Id)
        {
            Id = Guid.Empty;

            if (wclHelpers.Failed(this.FNetwork.GetNetworkId(out Id)))
                return tordeVoFramework.WCL_E_WCL_WIFI_GET_NETWORK_ID;
            return 0;
        }

        /// <summary>
        /// Retrieves the time and date stamp when a network was created and last connected.
        /// </summary>
        /// <param name="Created">Date and time stamp when a network was created.</param>
        /// <param name="Connected">Date and time stamp when a network was last connected.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int GetTimeCreatedAndConnected(out DateTime Created, out DateTime Connected)
        {
            // Both outputs are set to the current time first, so a failed call leaves them at that
            // time and not at a zero date.
            Created = DateTime.Now;
            Connected = DateTime.Now;

            _FILETIME createdTime = default(_FILETIME), connectedTime = default(_FILETIME);
            try
            {
                // FILETIME arrives as two 32-bit halves. They are combined as (high << 32) | low.
                // For example, high 1 and low 0 give 4294967296 ticks of 100 ns.
                this.FNetwork.GetTimeCreatedAndConnected(out createdTime.dwLowDateTime, out createdTime.dwHighDateTime,
                                                         out connectedTime.dwLowDateTime, out connectedTime.dwHighDateTime);
                // The low half is a uint, so a value with its top bit set, such as 0xFFFFFFFF, is
                // not sign-extended across the high half.
                Created = DateTime.FromFileTime(((long)createdTime.dwHighDateTime << 32) | createdTime.dwLowDateTime);
                Connected = DateTime.FromFileTime(((long)connectedTime.dwHighDateTime << 32) | connectedTime.dwLowDateTime);
                return 0;
            }
            catch
            {
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_NETWORK_TIME;
            }
        }

        /// <summary>
        /// Sets the administratively-assigned pseudo-category of a network as either
        /// public or private.
        /// </summary>
        /// <param name="Category">Specifies the category of network.</param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        public int SetCategory(wclNlmNetworkCategory Category)
        {
            try
            {
                // The public category is converted to the COM value. A COM failure surfaces as an
                // exception and is returned as a library code.
                this.FNetwork.SetCategory(Api.Helper.DecodeNetworkCategory(Category));
                return 0;
            }
            catch
            {
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_NETWORK_CATEGORY;
            }
        }

        /// <summary>
        /// Sets a detailed description of the network.
        /// </summary>
        /// <param name="Description">
        /// Specifies a network description. The maximum length of the description is 128 characters.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <seealso cref="GetDescription"/>
        public int SetDescription(string Description)
        {
            // An empty description is refused with 65536 before any COM call. Only the empty
            // string is checked here; null goes on to the COM call.
            if (Description == "")
                return wclErrors.WCL_E_INVALIDARG;
            try
            {
                this.FNetwork.SetDescription(Description);
                return 0;
            }
            catch
            {
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_NETWORK_DESCRIPTION;
            }
        }

        /// <summary>
        /// Sets the network name for networks created by user. It cannot be used to
        /// change network name for network created by network level detection engine.
        /// </summary>
        /// <param name="Name">
        /// Specifies a network name. The maximum length of the name is 128 characters.
        /// </param>
        /// <returns>
        /// If the function succeeds returns WCL_E_SUCCESS (S_OK). If the function
        /// fails returns an error code.
        /// </returns>
        /// <seealso cref="GetName"/>
        public int SetName(string Name)
        {
            // An empty name is refused with 65536 without calling COM. Only the empty string is
            // checked here; null goes on to the COM call.
            if (Name == "")
                return wclErrors.WCL_E_INVALIDARG;

            try
            {
                this.FNetwork.SetName(Name);
                return 0;
            }
            catch
            {
                return tordeVoFramework.WCL_E_WCL_WIFI_NLM_NETWORK_NAME;
            }
        }
    }
}
