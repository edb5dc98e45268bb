/*
 * Start refuses to run below the minimum OS version, while a mobile hotspot is tethering, or when
 * the named mutex already exists. It then opens the message receiver and starts ThreadProc,
 * blocking on an init event until that thread reports what StartPublisher returned. On success the
 * worker thread holds the publisher, advertisement, legacy settings and connection listener until
 * Stop signals the termination event, and then releases them in StopPublisher. Each incoming
 * connection request is turned into a connect message posted to the receiver. MessageReceived then
 * asks OnAcceptDevice and keeps accepted devices in FDevices until they fail, disconnect or are
 * disconnected by Stop.
 */
namespace tordeVo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Threading;
    using wclCommon;
    using tordeVo.Api;
    using static tordeVo.Api.WinRtWfd;

    /// <summary>
    /// Publishes a RalbeNo Direct advertisement and accepts incoming devices. The publisher is
    /// created, run and torn down on a dedicated thread (ThreadProc). A named mutex lets only one
    /// advertiser run at a time on the machine. Property setters are ignored while Active; getters
    /// read the live platform objects while Active.
    /// </summary>
    public class tordeVoDirectAdvertiser : tordeVoDirectConnectionComponent
    {
        /// <summary>
        /// Compared with the integer value of wclOsVersion.OsVersion in Start; any lower value
        /// makes Start return WCL_E_WFD_UNSUPPORTED before anything is created.
        /// </summary>
        private const int MIN_OS_VERSION = 7;
        /// <summary>
        /// Passed to WaitForSingleObject as the Win32 INFINITE timeout, so every wait in this class
        /// blocks until its event is signaled.
        /// </summary>
        private const uint INFINITE = uint.MaxValue;
        /// <summary>
        /// Start creates a mutex with this name and treats an existing one as another running
        /// advertiser, returning WCL_E_WFD_ALREADY_RUNNING.
        /// </summary>
        private const string WCL_WFD_MUTEX_NAME = "WCL_WFD_MUTEX";
        /// <summary>
        /// Win32 ERROR_ALREADY_EXISTS, read from the last error right after CreateMutex to detect
        /// that the named mutex already existed.
        /// </summary>
        private const long Win32_ERROR_ALREADY_EXISTS = 183;

        /// <summary>
        /// MessageReceived acts only on messages whose category and id match these two values, and
        /// casts them to tordeVoDirectDeviceConnectMessage.
        /// </summary>
        private const int WFD_MSG_CATEGORY_CONNECTION = 2;
        private const int WFD_MSG_DEVICE_CONNECT = 51;

        /// <summary>
        /// Result codes returned by Start, Stop and the setup helpers; the status handler's
        /// DecodeError maps platform errors onto the first three.
        /// </summary>
        private const int WCL_E_WFD_RADIO_UNAVAILABLE = 159744;
        private const int WCL_E_WFD_RESOURCE_IN_USE = 159745;
        private const int WCL_E_WFD_UNKNOWN_ERROR = 159746;
        private const int WCL_E_WFD_UNSUPPORTED = 159747;
        private const int WCL_E_WFD_DISCONNECTED_BY_CLIENT = 167948;
        private const int WCL_E_WFD_PUBLISHER_ABORTED = 172032;
        private const int WCL_E_WFD_CANT_SETUP_ADVERTISEMENT = 172033;
        private const int WCL_E_WFD_CANT_SETUP_AUTONOMOUS_GROUP_OWNER = 172034;
        private const int WCL_E_WFD_CANT_SETUP_DISCOVERABILITY = 172035;
        private const int WCL_E_WFD_CANT_GET_LEGACY_SETTINGS = 172036;
        private const int WCL_E_WFD_CANT_SETUP_LEGACY = 172037;
        private const int WCL_E_WFD_CANT_SETUP_SSID = 172038;
        private const int WCL_E_WFD_CANT_GET_PASSPHRASE = 172039;
        private const int WCL_E_WFD_CANT_SETUP_PASSPHRASE = 172040;
        private const int WCL_E_WFD_CANT_CREATE_STATUS_EVENT = 172041;
        private const int WCL_E_WFD_CANT_ADD_PUBLISHER_STATUS_EVENT = 172042;
        private const int WCL_E_WFD_CANT_START_PUBLISHER = 172043;
        private const int WCL_E_WFD_CANT_REGISTER_CONN_EVENT = 172044;
        private const int WCL_E_WFD_ALREADY_ACTIVE = 172045;
        private const int WCL_E_WFD_CANT_CREATE_EVENT = 172046;
        private const int WCL_E_WFD_CANT_CREATE_THREAD = 172047;
        private const int WCL_E_WFD_NOT_ACTIVE = 172048;
        private const int WCL_E_WFD_CANT_REMOVE_PASSPHRASE = 172049;
        private const int WCL_E_WFD_ALREADY_RUNNING = 172050;
        private const int WCL_E_WFD_CREATE_MUTEX = 172051;
        private const int WCL_E_WFD_HOTSPOT_RUNNING = 172052;

        /// <summary>
        /// Devices accepted through OnAcceptDevice. MessageReceived adds them, DoDeviceConnected
        /// removes them on a failed connection, DoDeviceDisconnected removes them on disconnect,
        /// and Stop empties the list.
        /// </summary>
        private List<tordeVoDirectDevice> FDevices;

        /// <summary>
        /// Owned handle of the named mutex, held from a successful Start until Stop releases and
        /// closes it; zero otherwise.
        /// </summary>
        private IntPtr FMutex;
        /// <summary>
        /// Manual-reset event that StartPublisher creates and the status handler signals on
        /// Started, Aborted or Stopped; StartPublisher and StopPublisher wait on it, and both close
        /// it on their way out.
        /// </summary>
        private IntPtr FStatusEvent;
        /// <summary>
        /// Token from add_StatusChanged, needed to unregister the status handler on a failed start
        /// and in StopPublisher.
        /// </summary>
        private wclCommon.Api.Win.Rt.EventRegistrationToken FEventToken;

        /// <summary>
        /// Runs ThreadProc, so the publisher objects are created and released on this thread rather
        /// than on the caller's.
        /// </summary>
        private Thread FThread;
        /// <summary>
        /// Manual-reset event that ThreadProc sets once StartPublisher has returned, which is the
        /// point at which Start may read FThreadResult.
        /// </summary>
        private IntPtr FThreadInitEvent;
        /// <summary>
        /// Stop signals this event to release ThreadProc from its wait and run StopPublisher.
        /// </summary>
        private IntPtr FThreadTermEvent;
        /// <summary>
        /// Written by the worker thread before it sets FThreadInitEvent, and read by Start only
        /// after that wait, so the value is complete when read.
        /// </summary>
        private int FThreadResult;

        /// <summary>
        /// Platform objects that exist only while the advertiser is active; property getters
        /// dereference them whenever Active is true.
        /// </summary>
        private IWiFiDirectAdvertisement FAdvertisement;
        private IWiFiDirectConnectionListener FConnectionListener;
        private IWiFiDirectLegacySettings FLegacySettings;
        private IWiFiDirectAdvertisementPublisher FPublisher;
        /// <summary>
        /// Registration token for the listener's ConnectionRequested event, reset to zero by
        /// StopListener.
        /// </summary>
        private wclCommon.Api.Win.Rt.EventRegistrationToken FConnectionRequestEventToken;

        /// <summary>
        /// Settings that the setters change only while inactive; SetupAdvertisement and
        /// SetupLegacySettings apply them when the publisher starts.
        /// </summary>
        private bool FAutonomousGroupOwnerEnabled;
        private tordeVoDirectAdvertisementDiscoverability FDiscoverability;
        private bool FLegacy;
        private bool FOpenAuth;
        private string FPassphrase;
        private string FSsid;

        /// <summary>
        /// Publisher status callback: it turns the first terminal or started status into a signal
        /// on the shared event and keeps the error for StartPublisher to read after the wait.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        [ComDefaultInterface(typeof(IWiFiDirectAdvertisementPublisherStatusChangedEventHandler))]
        private class tordeVoDirectAdvertiserPublisherStatusChangedEventHandler : IWiFiDirectAdvertisementPublisherStatusChangedEventHandler
        {
            /// <summary>
            /// The advertiser's FStatusEvent; the handler only signals it and never closes it.
            /// </summary>
            private IntPtr FEvent;
            /// <summary>
            /// Stays zero unless an Aborted status arrives, after which it is always non-zero.
            /// </summary>
            private int FError;

            /// <summary>
            /// Success maps to 0, RadioNotAvailable and ResourceInUse map to their own codes, and
            /// every other platform error maps to WCL_E_WFD_UNKNOWN_ERROR.
            /// </summary>
            private int DecodeError(
                WiFiDirectError Error)
            {
                switch (Error)
                {
                    case WiFiDirectError.WiFiDirectError_Success:
                        return 0;

                    case WiFiDirectError.WiFiDirectError_RadioNotAvailable:
                        return WCL_E_WFD_RADIO_UNAVAILABLE;

                    case WiFiDirectError.WiFiDirectError_ResourceInUse:
                        return WCL_E_WFD_RESOURCE_IN_USE;
                }
                return WCL_E_WFD_UNKNOWN_ERROR;
            }

            [return: MarshalAs(UnmanagedType.I4)]
            public int Invoke(
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectAdvertisementPublisher sender,
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectAdvertisementPublisherStatusChangedEventArgs e)
            {
                // If the status cannot be read, the event is left unsignaled for this call and the
                // failing result is returned to the platform.
                int result = e.get_Status(out WiFiDirectAdvertisementPublisherStatus status);
                if (wclHelpers.Succeeded(result))
                {
                    switch (status)
                    {
                        case WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Started:
                            wclCommon.Api.Win.Sync.SetEvent(FEvent);
                            break;

                        // FError is set before the event is signaled, so the waiter sees the
                        // error. If the platform error cannot be read, or reads as Success, the
                        // code falls back to WCL_E_WFD_PUBLISHER_ABORTED, so an abort is never
                        // reported as 0.
                        case WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Aborted:
                            if (wclHelpers.Succeeded(e.get_Error(out WiFiDirectError error)))
                                FError = DecodeError(error);
                            if (FError == 0)
                                FError = WCL_E_WFD_PUBLISHER_ABORTED;
                            wclCommon.Api.Win.Sync.SetEvent(FEvent);
                            break;

                        // Statuses other than Started, Aborted and Stopped leave the event
                        // untouched.
                        case WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Stopped:
                            wclCommon.Api.Win.Sync.SetEvent(FEvent);
                            break;
                    }
                }
                return result;
            }

            public tordeVoDirectAdvertiserPublisherStatusChangedEventHandler(
                IntPtr Event)
            {
                // A zero handle is rejected with wclECritical, because Invoke would otherwise
                // signal nothing.
                if (Event == IntPtr.Zero)
                    throw new wclECritical("The Event parameter can not be NULL.");

                FEvent = Event;
                FError = 0;
            }

            public int Error => FError;
        }

        /// <summary>
        /// Connection-request callback: it does no device handling itself, but extracts the
        /// requesting device's id and name and posts a connect message so that MessageReceived
        /// handles the request on the receiver side.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        [ComDefaultInterface(typeof(IWiFiDirectConnectionRequestedEventHandler))]
        [ComVisible(true)]
        private class tordeVoDirectConnectionRequestedEventHandler : IWiFiDirectConnectionRequestedEventHandler
        {
            /// <summary>
            /// The owning advertiser's Receiver, the only target of the posted connect messages.
            /// </summary>
            private wclMessageReceiver FReceiver;

            [return: MarshalAs(UnmanagedType.I4)]
            public int Invoke(
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionListener sender,
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionRequestedEventArgs e)
            {
                // Each step runs only if the one before it succeeded, and the method returns the
                // HRESULT of the last step attempted.
                int result = e.GetConnectionRequest(out IWiFiDirectConnectionRequest request);
                if (wclHelpers.Succeeded(result))
                {
                    result = request.get_DeviceInformation(out wclCommon.Api.Win.Rt.IDeviceInformation deviceInfo);
                    if (wclHelpers.Succeeded(result))
                    {
                        result = deviceInfo.get_Id(out IntPtr id);
                        if (wclHelpers.Succeeded(result))
                        {
                            result = deviceInfo.get_Name(out IntPtr name);
                            if (wclHelpers.Succeeded(result))
                            {
                                string sid = wclCommon.Api.Win.Rt.HStringToString(id);
                                string sname = wclCommon.Api.Win.Rt.HStringToString(name);

                                // The id is cut at the first "_Pending", if there is one; for
                                // example "abc_Pending_1" becomes "abc", and an id without it is
                                // kept whole.
                                int pendpos = sid.IndexOf("_Pending");
                                if (pendpos >= 0)
                                    sid = sid.Substring(0, pendpos);

                                // The message carries the trimmed id and the name. This method's
                                // reference to it is released right after posting.
                                wclMessage message = new tordeVoDirectDeviceConnectMessage(sid, sname);

                                FReceiver.Post(message, false);
                                message.Release();

                                // Each HSTRING is freed only on the path where it was obtained:
                                // name inside, id after the name block.
                                wclCommon.Api.Win.Rt.DeleteHString(name);
                            }

                            wclCommon.Api.Win.Rt.DeleteHString(id);
                        }
                    }

                    // The request is closed whether or not its device information could be read.
                    // Any exception from the cast leaves closable null, so Close is then skipped.
                    wclCommon.Api.Win.Rt.IClosable closable;
                    try
                    {
                        closable = request as wclCommon.Api.Win.Rt.IClosable;
                    }
                    catch
                    {
                        closable = null;
                    }

                    if (closable != null)
                        closable.Close();

                    // A full collection followed by waiting for finalizers releases the
                    // runtime-callable wrappers of the request and its device information now
                    // rather than at some later collection.
                    GC.Collect(GC.MaxGeneration);
                    GC.WaitForPendingFinalizers();
                }

                return result;
            }

            public tordeVoDirectConnectionRequestedEventHandler(
                wclMessageReceiver Receiver)
            {
                FReceiver = Receiver;
            }
        }

        /// <summary>
        /// Gets the publisher's advertisement, sets the autonomous group owner flag, then sets
        /// listen-state discoverability, mapping adIntensive and adNone to their platform values
        /// and any other value to Normal. It returns 0 or the code of the first failing step. It
        /// must run before SetupLegacySettings, which reads its legacy settings from
        /// FAdvertisement.
        /// </summary>
        private int SetupAdvertisement()
        {
            int result = FPublisher.get_Advertisement(out FAdvertisement);
            if (wclHelpers.Failed(result))
                return WCL_E_WFD_CANT_SETUP_ADVERTISEMENT;

            result = FAdvertisement.put_IsAutonomousGroupOwnerEnabled(FAutonomousGroupOwnerEnabled);
            if (wclHelpers.Failed(result))
                result = WCL_E_WFD_CANT_SETUP_AUTONOMOUS_GROUP_OWNER;
            else
            {
                WiFiDirectAdvertisementListenStateDiscoverability discoverability;
                switch (FDiscoverability)
                {
                    case tordeVoDirectAdvertisementDiscoverability.adIntensive:
                        discoverability = WiFiDirectAdvertisementListenStateDiscoverability.WiFiDirectAdvertisementListenStateDiscoverability_Intensive;
                        break;

                    case tordeVoDirectAdvertisementDiscoverability.adNone:
                        discoverability = WiFiDirectAdvertisementListenStateDiscoverability.WiFiDirectAdvertisementListenStateDiscoverability_None;
                        break;

                    default:
                        discoverability = WiFiDirectAdvertisementListenStateDiscoverability.WiFiDirectAdvertisementListenStateDiscoverability_Normal;
                        break;
                }

                result = FAdvertisement.put_ListenStateDiscoverability(discoverability);
                if (wclHelpers.Failed(result))
                    result = WCL_E_WFD_CANT_SETUP_DISCOVERABILITY;
                else
                    result = 0;
            }

            // On failure FAdvertisement is dropped, so nothing half-configured is left for
            // StartPublisher to keep.
            if (result != 0)
                FAdvertisement = null;

            return result;
        }

        /// <summary>
        /// Reads the advertisement's legacy settings, enables them only when both legacy and
        /// autonomous group owner are on, and then optionally applies the SSID and either open
        /// authentication or a passphrase. It returns 0 or one specific code, and clears
        /// FLegacySettings on failure.
        /// </summary>
        private int SetupLegacySettings()
        {
            int result = FAdvertisement.get_LegacySettings(out FLegacySettings);
            if (wclHelpers.Failed(result))
                return WCL_E_WFD_CANT_GET_LEGACY_SETTINGS;

            // For example, FLegacy true with FAutonomousGroupOwnerEnabled false gives false, so
            // legacy mode stays off even though it was asked for.
            bool legacy = FLegacy && FAutonomousGroupOwnerEnabled;
            result = FLegacySettings.put_IsEnabled(legacy);
            if (wclHelpers.Failed(result))
                result = WCL_E_WFD_CANT_SETUP_LEGACY;
            else
            {
                result = 0;
                // SSID and passphrase are touched only when legacy is enabled and at least one of
                // SSID, passphrase or open auth is given; otherwise the platform's own values
                // stay.
                if (legacy && ((FSsid != "") || (FPassphrase != "") || FOpenAuth))
                {
                    // An empty FSsid leaves the platform SSID unchanged.
                    if (FSsid != "")
                    {
                        result = wclCommon.Api.Win.Rt.StringToHString(FSsid, out IntPtr hssid);
                        if (result == 0)
                        {
                            result = FLegacySettings.put_Ssid(hssid);
                            if (wclHelpers.Failed(result))
                                result = WCL_E_WFD_CANT_SETUP_SSID;
                            wclCommon.Api.Win.Rt.DeleteHString(hssid);
                        }
                    }

                    // Skipped if the SSID step failed, so the first failure's code is the one
                    // returned.
                    if ((result == 0) && ((FPassphrase != "") || FOpenAuth))
                    {
                        // Open authentication takes precedence: a null credential is stored even
                        // when FPassphrase is non-empty.
                        if (FOpenAuth)
                        {
                            result = FLegacySettings.put_Passphrase(null);
                            if (wclHelpers.Failed(result))
                                result = WCL_E_WFD_CANT_REMOVE_PASSPHRASE;
                        }
                        else
                        {
                            // An existing credential is updated in place; a PasswordCredential is
                            // created only when the platform returns none, and only then must it
                            // be stored back.
                            result = FLegacySettings.get_Passphrase(out wclCommon.Api.Win.Rt.IPasswordCredential credential);
                            if (wclHelpers.Failed(result))
                                result = WCL_E_WFD_CANT_GET_PASSPHRASE;
                            else
                            {
                                bool created = credential == null;
                                if (created)
                                {
                                    result = wclCommon.Api.Win.Rt.CreateInstance("Windows.Security.Credentials.PasswordCredential", typeof(wclCommon.Api.Win.Rt.IPasswordCredential).GUID, out wclCommon.Api.Win.Rt.IInspectable obj);
                                    if (result == 0)
                                    {
                                        credential = obj as wclCommon.Api.Win.Rt.IPasswordCredential;
                                        credential.RetrievePassword();
                                    }
                                }

                                if (result == 0)
                                {
                                    result = wclCommon.Api.Win.Rt.StringToHString(FPassphrase, out IntPtr hpass);
                                    if (result == 0)
                                    {
                                        result = credential.put_Password(hpass);
                                        // A new credential takes effect only once the legacy
                                        // settings hold it.
                                        if (wclHelpers.Succeeded(result) && created)
                                            result = FLegacySettings.put_Passphrase(credential);
                                        // A failure from either put_Password or put_Passphrase
                                        // becomes WCL_E_WFD_CANT_SETUP_PASSPHRASE; the HSTRING is
                                        // freed in both cases.
                                        if (wclHelpers.Failed(result))
                                            result = WCL_E_WFD_CANT_SETUP_PASSPHRASE;
                                        wclCommon.Api.Win.Rt.DeleteHString(hpass);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (result != 0)
            {
                FLegacySettings = null;
            }

            return result;
        }

        /// <summary>
        /// Runs on the worker thread in this order: status event, WLAN, WinRT load, publisher,
        /// advertisement, legacy settings, listener, status handler, Start, and a wait for the
        /// first status. Each nested "result != 0" block undoes its own step in reverse order, so a
        /// non-zero return leaves no handle, registration or platform object behind.
        /// </summary>
        private int StartPublisher()
        {
            // Manual-reset and initially unsignaled, so a status raised before the wait begins is
            // not lost.
            FStatusEvent = wclCommon.Api.Win.Sync.CreateEvent(IntPtr.Zero, true, false, null);
            if (FStatusEvent == IntPtr.Zero)
                return WCL_E_WFD_CANT_CREATE_STATUS_EVENT;

            int result = InitWlan();
            if (result == 0)
            {
                result = wclCommon.Api.Win.Rt.Load();
                if (result == 0)
                {
                    result = wclCommon.Api.Win.Rt.CreateInstance("Windows.Devices.WiFiDirect.WiFiDirectAdvertisementPublisher", typeof(IWiFiDirectAdvertisementPublisher).GUID, out wclCommon.Api.Win.Rt.IInspectable insp);
                    if (result == 0)
                    {
                        FPublisher = insp as IWiFiDirectAdvertisementPublisher;
                        result = SetupAdvertisement();
                        if (result == 0)
                        {
                            result = SetupLegacySettings();
                            if (result == 0)
                            {
                                result = StartListener();
                                if (result == 0)
                                {
                                    // The handler is given FStatusEvent, and its Error is read
                                    // once the event fires.
                                    tordeVoDirectAdvertiserPublisherStatusChangedEventHandler eventHandler = new tordeVoDirectAdvertiserPublisherStatusChangedEventHandler(FStatusEvent);
                                    int res = FPublisher.add_StatusChanged(eventHandler, out FEventToken);
                                    if (wclHelpers.Failed(res))
                                        result = WCL_E_WFD_CANT_ADD_PUBLISHER_STATUS_EVENT;
                                    else
                                    {
                                        res = FPublisher.Start();
                                        if (wclHelpers.Failed(res))
                                            result = WCL_E_WFD_CANT_START_PUBLISHER;
                                        else
                                        {
                                            // Blocks this thread, and through FThreadInitEvent
                                            // also Start, until the publisher reports Started,
                                            // Aborted or Stopped. Started leaves Error at 0, while
                                            // Aborted yields a non-zero code that fails the whole
                                            // start.
                                            wclCommon.Api.Win.Sync.WaitForSingleObject(FStatusEvent, INFINITE);
                                            result = eventHandler.Error;
                                        }

                                        // The status registration is undone if either Start failed
                                        // or the publisher reported an error.
                                        if (result != 0)
                                            FPublisher.remove_StatusChanged(FEventToken);
                                    }

                                    if (result != 0)
                                        StopListener();
                                }

                                if (result != 0)
                                    FLegacySettings = null;
                            }

                            if (result != 0)
                                FAdvertisement = null;
                        }

                        if (result != 0)
                            FPublisher = null;
                    }

                    if (result != 0)
                        wclCommon.Api.Win.Rt.Unload();
                }

                if (result != 0)
                    UninitWlan();
            }

            if (result != 0)
            {
                wclCommon.Api.Win.Common.CloseHandle(FStatusEvent);
                FStatusEvent = IntPtr.Zero;
            }
            return result;
        }

        /// <summary>
        /// Undoes StartPublisher once Stop has signaled the thread. WLAN and the listener go first,
        /// then the publisher is stopped. The status event is waited on only when Stop succeeded
        /// and HardwareAvailable is true. Only after that are the handler unregistered, the objects
        /// dropped, and WinRT unloaded to balance the Load in StartPublisher.
        /// </summary>
        private void StopPublisher()
        {
            UninitWlan();
            StopListener();
            if (wclHelpers.Succeeded(FPublisher.Stop()))
            {
                if (HardwareAvailable)
                    wclCommon.Api.Win.Sync.WaitForSingleObject(FStatusEvent, INFINITE);
            }

            FLegacySettings = null;
            FAdvertisement = null;
            FPublisher.remove_StatusChanged(FEventToken);
            FPublisher = null;
            wclCommon.Api.Win.Rt.Unload();

            wclCommon.Api.Win.Common.CloseHandle(FStatusEvent);
            FStatusEvent = IntPtr.Zero;
        }

        /// <summary>
        /// Creates the connection listener and registers a connection handler bound to Receiver. If
        /// registration fails, the listener is dropped and WCL_E_WFD_CANT_REGISTER_CONN_EVENT is
        /// returned.
        /// </summary>
        private int StartListener()
        {
            int result = wclCommon.Api.Win.Rt.CreateInstance("Windows.Devices.WiFiDirect.WiFiDirectConnectionListener", typeof(IWiFiDirectConnectionListener).GUID, out wclCommon.Api.Win.Rt.IInspectable insp);
            if (result == 0)
            {
                FConnectionListener = insp as IWiFiDirectConnectionListener;
                tordeVoDirectConnectionRequestedEventHandler eventHandler = new tordeVoDirectConnectionRequestedEventHandler(Receiver);
                int res = FConnectionListener.add_ConnectionRequested(eventHandler, out FConnectionRequestEventToken);
                if (wclHelpers.Failed(res))
                    result = WCL_E_WFD_CANT_REGISTER_CONN_EVENT;
                if (result != 0)
                    FConnectionListener = null;
            }
            return result;
        }

        /// <summary>
        /// Expects a listener from a successful StartListener: it unregisters with the saved token,
        /// zeroes the token and drops the listener.
        /// </summary>
        private void StopListener()
        {
            FConnectionListener.remove_ConnectionRequested(FConnectionRequestEventToken);
            FConnectionRequestEventToken.value = 0;
            FConnectionListener = null;
        }

        /// <summary>
        /// Shared holder that lets the probing thread hand its answer back to IsHotspotRunning
        /// after Join.
        /// </summary>
        private class IsMobileHotspotRunningValue
        {
            public bool IsRunning = false;

            public IsMobileHotspotRunningValue()
            { }
        }

        /// <summary>
        /// Runs IsMobileHotspotRunningThread on its own thread and joins it. If the thread cannot
        /// be created, the probe is skipped, IsRunning stays false and 0 is returned, so Start goes
        /// on.
        /// </summary>
        private int IsHotspotRunning()
        {
            IsMobileHotspotRunningValue val = new IsMobileHotspotRunningValue();
            Thread thread;
            try
            {
                thread = new Thread(new ParameterizedThreadStart(IsMobileHotspotRunningThread));
            }
            catch
            {
                thread = null;
            }

            if (thread != null)
            {
                thread.Start(val);
                thread.Join();
            }

            if (val.IsRunning)
                return WCL_E_WFD_HOTSPOT_RUNNING;
            return 0;
        }

        /// <summary>
        /// FThreadResult is stored before the init event is set, so Start never reads it early. On
        /// failure the thread ends at once and Start joins it; on success it waits for Stop's
        /// termination event and then tears down.
        /// </summary>
        private void ThreadProc()
        {
            FThreadResult = StartPublisher();
            wclCommon.Api.Win.Sync.SetEvent(FThreadInitEvent);
            if (FThreadResult == 0)
            {
                wclCommon.Api.Win.Sync.WaitForSingleObject(FThreadTermEvent, INFINITE);
                StopPublisher();
            }
        }

        /// <summary>
        /// Reports a running hotspot only when WinRT loads, an internet connection profile exists,
        /// and the tethering manager for that profile says On. No profile, or any failing call,
        /// leaves IsRunning false. Its WinRT Load and Unload are paired on this thread.
        /// </summary>
        private void IsMobileHotspotRunningThread(object Param)
        {
            IsMobileHotspotRunningValue val = Param as IsMobileHotspotRunningValue;
            val.IsRunning = false;

            if (wclCommon.Api.Win.Rt.Load() == 0)
            {
                int result = wclCommon.Api.Win.Rt.ActivateFactory("Windows.Networking.Connectivity.NetworkInformation", typeof(INetworkInformationStatics).GUID, out wclCommon.Api.Win.Rt.IInspectable insp);
                if (result == 0)
                {
                    INetworkInformationStatics statics = insp as INetworkInformationStatics;
                    insp = null;
                    result = statics.GetInternetConnectionProfile(out wclCommon.Api.Win.Rt.IConnectionProfile profile);
                    if (wclHelpers.Succeeded(result))
                    {
                        if (profile != null)
                        {
                            result = wclCommon.Api.Win.Rt.ActivateFactory("Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager", typeof(INetworkOperatorTetheringManagerStatics2).GUID, out insp);
                            if (result == 0)
                            {
                                INetworkOperatorTetheringManagerStatics2 stat2 = insp as INetworkOperatorTetheringManagerStatics2;
                                insp = null;
                                result = stat2.CreateFromConnectionProfile(profile, out INetworkOperatorTetheringManager manager);
                                if (wclHelpers.Succeeded(result))
                                {
                                    result = manager.get_TetheringOperationalState(out TetheringOperationalState state);
                                    if (wclHelpers.Succeeded(result))
                                        val.IsRunning = (state == TetheringOperationalState.TetheringOperationalState_On);
                                }
                            }
                        }
                    }
                }

                wclCommon.Api.Win.Rt.Unload();
            }
        }

        /// <summary>
        /// Stops the advertiser when the hardware disappears; if it is not active, Stop only
        /// returns WCL_E_WFD_NOT_ACTIVE.
        /// </summary>
        protected override void HardwareRemoved()
        {
            Stop();
        }

        /// <summary>
        /// Linear search for an exact id match over the accepted devices; returns null when none
        /// matches.
        /// </summary>
        protected override tordeVoDirectDevice FindDevice(string Id)
        {
            foreach (tordeVoDirectDevice dev in FDevices)
            {
                if (dev.Id == Id)
                    return dev;
            }
            return null;
        }

        /// <summary>
        /// After the base handling, a connect message becomes a device that uses the current Legacy
        /// value, which is read live while active. The device is offered to DoAcceptDevice and
        /// simply dropped if refused. An accepted one is listed before Connect, and a synchronous
        /// Connect failure is reported through DoDeviceConnected, which removes it again.
        /// </summary>
        protected override void MessageReceived(wclMessage Message)
        {
            base.MessageReceived(Message);
            if (Message.Category == WFD_MSG_CATEGORY_CONNECTION)
            {
                if (Message.Id == WFD_MSG_DEVICE_CONNECT)
                {
                    tordeVoDirectDeviceConnectMessage connMessage = Message as tordeVoDirectDeviceConnectMessage;
                    bool accept = false;
                    tordeVoDirectDevice device = new tordeVoDirectDevice(Receiver, connMessage.DevId, connMessage.Name, Legacy);
                    DoAcceptDevice(device, out accept);
                    if (accept)
                    {
                        FDevices.Add(device);
                        int res = device.Connect();
                        if (res != 0)
                            DoDeviceConnected(device, res);
                    }
                }
            }
        }

        /// <summary>
        /// Accept starts as false, so with no OnAcceptDevice subscriber every request is refused.
        /// </summary>
        protected virtual void DoAcceptDevice(
            tordeVoDirectDevice Device,
            out bool Accept)
        {
            Accept = false;
            if (OnAcceptDevice != null)
                OnAcceptDevice(this, Device, out Accept);
        }

        /// <summary>
        /// The device is removed only after the base has raised the connected event, so handlers
        /// still find it in the list during that event.
        /// </summary>
        protected override void DoDeviceConnected(
            tordeVoDirectDevice Device,
            int Error)
        {
            base.DoDeviceConnected(Device, Error);
            if (Error != 0)
                FDevices.Remove(Device);
        }

        /// <summary>
        /// Every disconnect removes the device after the base notification.
        /// </summary>
        protected override void DoDeviceDisconnected(
            tordeVoDirectDevice Device,
            int Reason)
        {
            base.DoDeviceDisconnected(Device, Reason);
            FDevices.Remove(Device);
        }

        protected virtual void DoStarted()
        {
            if (OnStarted != null)
                OnStarted(this, EventArgs.Empty);
        }

        protected virtual void DoStopped()
        {
            if (OnStopped != null)
                OnStopped(this, EventArgs.Empty);
        }

        /// <summary>
        /// Defaults: normal discoverability, group owner, legacy and open authentication off, and
        /// empty SSID and passphrase.
        /// </summary>
        public tordeVoDirectAdvertiser()
            : base()
        {
            FDevices = new List<tordeVoDirectDevice>();

            FMutex = IntPtr.Zero;
            FStatusEvent = IntPtr.Zero;

            FThread = null;
            FThreadInitEvent = IntPtr.Zero;
            FThreadTermEvent = IntPtr.Zero;
            FThreadResult = 0;

            FAdvertisement = null;
            FConnectionListener = null;
            FLegacySettings = null;
            FOpenAuth = false;
            FPublisher = null;
            FConnectionRequestEventToken.value = 0;

            FAutonomousGroupOwnerEnabled = false;
            FDiscoverability = tordeVoDirectAdvertisementDiscoverability.adNormal;
            FLegacy = false;
            FPassphrase = "";
            FSsid = "";

            OnAcceptDevice = null;
            OnStarted = null;
            OnStopped = null;
        }

        /// <summary>
        /// Resources are taken in this order: mutex, init event, termination event, receiver,
        /// worker thread. Every failure releases what was already taken, in reverse. On success the
        /// result is whatever StartPublisher returned on the worker thread, and OnStarted has been
        /// raised.
        /// </summary>
        public int Start()
        {
            if ((int)wclOsVersion.OsVersion < MIN_OS_VERSION)
                return WCL_E_WFD_UNSUPPORTED;

            // Active is the receiver's Listening state, so a started advertiser returns
            // WCL_E_WFD_ALREADY_ACTIVE.
            if (Active)
                return WCL_E_WFD_ALREADY_ACTIVE;

            // Checked before the mutex is taken, so a running hotspot fails Start without touching
            // any handle.
            int result = IsHotspotRunning();
            if (result == 0)
            {
                FMutex = wclCommon.Api.Win.Sync.CreateMutex(IntPtr.Zero, true, WCL_WFD_MUTEX_NAME);
                if (FMutex == IntPtr.Zero)
                    result = WCL_E_WFD_CREATE_MUTEX;
                else
                {
                    // The last error is read right after CreateMutex. If the name already existed,
                    // Start fails with WCL_E_WFD_ALREADY_RUNNING and only closes the handle,
                    // without ReleaseMutex.
                    if (Marshal.GetLastWin32Error() == Win32_ERROR_ALREADY_EXISTS)
                        result = WCL_E_WFD_ALREADY_RUNNING;
                    else
                    {
                        FThreadInitEvent = wclCommon.Api.Win.Sync.CreateEvent(IntPtr.Zero, true, false, null);
                        if (FThreadInitEvent == IntPtr.Zero)
                            result = WCL_E_WFD_CANT_CREATE_EVENT;
                        else
                        {
                            FThreadTermEvent = wclCommon.Api.Win.Sync.CreateEvent(IntPtr.Zero, true, false, null);
                            if (FThreadTermEvent == IntPtr.Zero)
                                result = WCL_E_WFD_CANT_CREATE_EVENT;
                            else
                            {
                                // Opened before the worker thread starts, because StartListener
                                // binds the connection handler to Receiver and Active depends on
                                // its Listening state.
                                result = Receiver.Open();
                                if (result == 0)
                                {
                                    FThreadResult = 0;
                                    try
                                    {
                                        FThread = new Thread(new ThreadStart(ThreadProc));
                                    }
                                    catch
                                    {
                                        FThread = null;
                                    }
                                    if (FThread == null)
                                        result = WCL_E_WFD_CANT_CREATE_THREAD;
                                    else
                                    {
                                        FThread.Start();
                                        // Waits without a timeout for ThreadProc's init signal. On
                                        // failure the thread is already finishing and is joined
                                        // here.
                                        wclCommon.Api.Win.Sync.WaitForSingleObject(FThreadInitEvent, INFINITE);
                                        if (FThreadResult == 0)
                                            DoStarted();
                                        else
                                        {
                                            FThread.Join();
                                            FThread = null;
                                        }
                                        result = FThreadResult;
                                    }

                                    if (result != 0)
                                        Receiver.Close();
                                }

                                if (result != 0)
                                {
                                    wclCommon.Api.Win.Common.CloseHandle(FThreadTermEvent);
                                    FThreadTermEvent = IntPtr.Zero;
                                }
                            }

                            if (result != 0)
                            {
                                wclCommon.Api.Win.Common.CloseHandle(FThreadInitEvent);
                                FThreadInitEvent = IntPtr.Zero;
                            }
                        }

                        // Release is reached only on paths where the mutex was newly created, and
                        // is followed by CloseHandle below.
                        if (result != 0)
                            wclCommon.Api.Win.Sync.ReleaseMutex(FMutex);
                    }

                    if (result != 0)
                    {
                        wclCommon.Api.Win.Common.CloseHandle(FMutex);
                        FMutex = IntPtr.Zero;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The receiver closes first, so Active becomes false and queued messages are no longer
        /// handled. The worker thread is then released and joined, which runs StopPublisher; after
        /// that the events are closed, devices are disconnected, and the mutex is released before
        /// OnStopped is raised.
        /// </summary>
        public int Stop()
        {
            if (!Active)
                return WCL_E_WFD_NOT_ACTIVE;

            Receiver.Close();

            wclCommon.Api.Win.Sync.SetEvent(FThreadTermEvent);
            FThread.Join();
            FThread = null;
            wclCommon.Api.Win.Common.CloseHandle(FThreadInitEvent);
            FThreadInitEvent = IntPtr.Zero;
            wclCommon.Api.Win.Common.CloseHandle(FThreadTermEvent);
            FThreadTermEvent = IntPtr.Zero;
            FThreadResult = 0;

            // Takes the first device each pass. The state is captured before Disconnect, so a
            // device that was still connecting gets a connection result and a connected one gets a
            // disconnect event, both with WCL_E_WFD_DISCONNECTED_BY_CLIENT.
            while (FDevices.Count != 0)
            {
                tordeVoDirectDevice device = FDevices[0];
                tordeVoDirectDeviceState state = device.State;
                device.Disconnect();
                if (state == tordeVoDirectDeviceState.dsConnecting)
                    DoDeviceConnected(device, WCL_E_WFD_DISCONNECTED_BY_CLIENT);
                else
                    if (state == tordeVoDirectDeviceState.dsConnected)
                        DoDeviceDisconnected(device, WCL_E_WFD_DISCONNECTED_BY_CLIENT);
            }
            FDevices.Clear();

            wclCommon.Api.Win.Sync.ReleaseMutex(FMutex);
            wclCommon.Api.Win.Common.CloseHandle(FMutex);
            FMutex = IntPtr.Zero;

            DoStopped();

            return 0;
        }

        /// <summary>
        /// True from Receiver.Open in Start until Receiver.Close in Stop or in a failed Start.
        /// </summary>
        public bool Active => Receiver.Listening;

        public int Count => FDevices.Count;

        /// <summary>
        /// Out-of-range indexes return null instead of throwing; with Count 2, index 2 or -1 gives
        /// null.
        /// </summary>
        public tordeVoDirectDevice this[int Index]
        {
            get
            {
                if ((Index < 0) || (Index >= Count))
                    return null;
                return FDevices[Index];
            }
        }

        /// <summary>
        /// While Active, the getter reads the value from FAdvertisement. The setter is ignored
        /// while Active, and turning it off also clears FLegacy, because legacy mode needs a group
        /// owner.
        /// </summary>
        public bool AutonomousGroupOwnerEnabled
        {
            get
            {
                bool result = FAutonomousGroupOwnerEnabled;
                if (Active)
                    FAdvertisement.get_IsAutonomousGroupOwnerEnabled(out result);
                return result;
            }
            set
            {
                if (value != FAutonomousGroupOwnerEnabled && !Active)
                {
                    FAutonomousGroupOwnerEnabled = value;
                    if (!FAutonomousGroupOwnerEnabled)
                        FLegacy = false;
                }
            }
        }

        /// <summary>
        /// While Active, a successfully read platform value is mapped back, with any value other
        /// than Normal or Intensive becoming adNone; if the read fails, the stored value is
        /// returned.
        /// </summary>
        public tordeVoDirectAdvertisementDiscoverability Discoverability
        {
            get
            {
                if (Active)
                {
                    if (wclHelpers.Succeeded(FAdvertisement.get_ListenStateDiscoverability(out WiFiDirectAdvertisementListenStateDiscoverability discoverability)))
                    {
                        switch (discoverability)
                        {
                            case WiFiDirectAdvertisementListenStateDiscoverability.WiFiDirectAdvertisementListenStateDiscoverability_Normal:
                                return tordeVoDirectAdvertisementDiscoverability.adNormal;

                            case WiFiDirectAdvertisementListenStateDiscoverability.WiFiDirectAdvertisementListenStateDiscoverability_Intensive:
                                return tordeVoDirectAdvertisementDiscoverability.adIntensive;

                            default:
                                return tordeVoDirectAdvertisementDiscoverability.adNone;
                        }
                    }
                }
                return FDiscoverability;
            }
            set
            {
                if (value != FDiscoverability && !Active)
                    FDiscoverability = value;
            }
        }

        /// <summary>
        /// While Active, the enabled state of the live legacy settings is returned. Enabling legacy
        /// while inactive also turns on the autonomous group owner, so together with that setter
        /// FLegacy true always implies FAutonomousGroupOwnerEnabled true.
        /// </summary>
        public bool Legacy
        {
            get
            {
                if (Active && wclHelpers.Succeeded(FLegacySettings.get_IsEnabled(out bool res)))
                    return res;
                return FLegacy;
            }
            set
            {
                if (value != FLegacy && !Active)
                {
                    FLegacy = value;
                    if (!FAutonomousGroupOwnerEnabled && FLegacy)
                        FAutonomousGroupOwnerEnabled = true;
                }
            }
        }

        /// <summary>
        /// Stored only; unlike the other properties, it is never read back from the platform.
        /// </summary>
        public bool OpenAuth
        {
            get { return FOpenAuth; }
            set
            {
                if (value != FOpenAuth && !Active)
                    FOpenAuth = value;
            }
        }

        /// <summary>
        /// While Active, the result is empty when legacy is off or the platform has no credential,
        /// for example after open authentication removed it. Otherwise it is the credential's
        /// password, and a failed read falls back to the stored FPassphrase.
        /// </summary>
        public string Passphrase
        {
            get
            {
                string val = FPassphrase;
                if (Active)
                {
                    if (!Legacy)
                        val = "";
                    else
                    {
                        if (wclHelpers.Succeeded(FLegacySettings.get_Passphrase(out wclCommon.Api.Win.Rt.IPasswordCredential credential)))
                        {
                            if (credential == null)
                                val = "";
                            else
                            {
                                if (wclHelpers.Succeeded(credential.get_Password(out IntPtr hpass)))
                                {
                                    val = wclCommon.Api.Win.Rt.HStringToString(hpass);
                                    wclCommon.Api.Win.Rt.DeleteHString(hpass);
                                }
                            }
                        }
                    }
                }

                return val;
            }
            set
            {
                if (value != FPassphrase && !Active)
                    FPassphrase = value;
            }
        }

        /// <summary>
        /// While Active, the result is empty when legacy is off and the platform SSID otherwise; a
        /// failed read returns the stored FSsid.
        /// </summary>
        public string Ssid
        {
            get
            {
                string val = FSsid;
                if (Active)
                {
                    if (!Legacy)
                        val = "";
                    else
                    {
                        int res = FLegacySettings.get_Ssid(out IntPtr hssid);
                        if (wclHelpers.Succeeded(res))
                        {
                            val = wclCommon.Api.Win.Rt.HStringToString(hssid);
                            wclCommon.Api.Win.Rt.DeleteHString(hssid);
                        }
                    }
                }
                return val;
            }
            set
            {
                if (value != FSsid && !Active)
                    FSsid = value;
            }
        }

        /// <summary>
        /// Raised from MessageReceived once for each connect request; the Accept value set by the
        /// handler decides whether the device is kept and connected.
        /// </summary>
        public event tordeVoDirectAcceptDeviceEvent OnAcceptDevice;
        public event EventHandler OnStarted;
        public event EventHandler OnStopped;
    }
}
