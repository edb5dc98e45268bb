/*
 * Runs Wi-Fi Direct discovery and pairing queries on worker threads. Discover starts a thread that
 * initialises WLAN and WinRT, builds an association-endpoint device watcher, and reports its setup
 * result through FThreadInitEvent. The thread then waits for either enumeration completion or
 * FThreadEvent. Found devices and completion travel as messages through Receiver to
 * MessageReceived, which raises the events and calls Terminate when discovery completes. IsPaired,
 * Unpair, EnumPairedDevices and GetName each start a thread procedure and join it at once,
 * exchanging input and output through FDeviceId, FPaired, FPairedDevices, FName and FThreadResult.
 * The component counts as discovering exactly while FThreadEvent is non-zero.
 */
using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using static tordeVo.Api.WinRtWfd;
using System;
using System.Threading;
using System.Collections.Generic;

namespace tordeVo
{
/// <summary>
/// Main component for discovering and connecting to other RalbeNo Direct devices.
/// </summary>
public class tordeVoDirectDeviceWatcher : wclCustomWiFiDirectComponent
{
    // PRIVATE DATA MEMBERS

    private Thread FThread;
    /// <summary>
    /// Manual-reset stop event of the discovery thread. It is non-zero from its creation in
    /// Discover until Terminate frees it, or until Discover frees it on failure.
    /// </summary>
    private IntPtr FThreadEvent;
    /// <summary>
    /// Exists only during Discover. The discovery thread sets it once, through SetThreadInitResult.
    /// </summary>
    private IntPtr FThreadInitEvent;
    /// <summary>
    /// Result channel from whichever worker thread runs. The caller reads it after the init event
    /// fires or after Join.
    /// </summary>
    private int FThreadResult;
    /// <summary>
    /// Input for the pairing and name procedures, set just before their thread starts.
    /// </summary>
    private string FDeviceId;
    private bool FPaired;
    /// <summary>
    /// Caller-owned list, held only for the duration of EnumPairedDevices.
    /// </summary>
    private List<string> FPairedDevices;
    private string FName;

    /// <summary>
    /// Returns 159747 below Windows 8, 176128 while discovering, and 0 otherwise. This keeps the
    /// one-shot operations from reusing FThread and FThreadResult while the discovery thread owns
    /// them.
    /// </summary>
    private int CanExecuteOperation()
    {
        if (wclOsVersion.OsVersion < wclOsVersion.wclOsVersionType.wclWin8)
            return 159747;
        else
        if (Discovering)
            return 176128;
        else
            return 0;
    }

    /// <summary>
    /// Builds device information for Id and queries it for IDeviceInformation2 to reach its pairing
    /// object. A failed interface cast yields WCL_E_WIFI_GET_DEVINFO2_FAILED, and a failed
    /// get_Pairing yields WCL_E_WIFI_PAIRING_FAILED. Pairing stays null on every failure.
    /// </summary>
    private int CreatePairingInterface(string Id, out IDeviceInformationPairing Pairing)
    {
        Pairing = null;
        IDeviceInformation Info;
        int Res = tordeVoDirectDevice.CreateDeviceInformation(Id, out Info);
        if (Res == 0)
        {
            IDeviceInformation2 Info2;
            try
            {
                Info2 = (IDeviceInformation2)Info;
            }
            catch {
                Info2 = null;
            }
            if (Info2 == null)
                Res = wclErrors.WCL_E_WIFI_GET_DEVINFO2_FAILED;
            else
            {
                int r = Info2.get_Pairing(out Pairing);
                if (wclHelpers.Failed(r))
                    Res = wclErrors.WCL_E_WIFI_PAIRING_FAILED;
                else
                    Res = 0;
            }
        }
        return Res;
    }

    private void SetThreadInitResult(int Res)
    {
        // The result is stored before the event is set, so Discover, once woken, reads the final
        // value.
        FThreadResult = Res;
        Sync.SetEvent(FThreadInitEvent);
    }

    /// <summary>
    /// Each setup step is nested inside the previous one, so teardown runs in reverse order:
    /// handlers removed, event handles closed, selector freed, WinRT unloaded, WLAN released. Every
    /// path calls SetThreadInitResult exactly once, either with an error or with 0 before the long
    /// wait. Discover's infinite wait therefore always ends.
    /// </summary>
    private void ThreadProc()
    {
        FThreadResult = InitWlan();
        if (FThreadResult != 0)
            SetThreadInitResult(FThreadResult);
        else
        {
            FThreadResult = Rt.Load();
            if (FThreadResult != 0)
                SetThreadInitResult(FThreadResult);
            else
            {
                IInspectable inst;
                // A factory failure is reported as 176132 rather than the raw code.
                // SetThreadInitResult overwrites the raw value kept in FThreadResult.
                FThreadResult = Rt.ActivateFactory("Windows.Devices.WiFiDirect.WiFiDirectDevice", typeof(IWiFiDirectDeviceStatics).GUID, out inst);
                if (FThreadResult != 0)
                    SetThreadInitResult(176132);
                else
                {
                    IWiFiDirectDeviceStatics Stat = (IWiFiDirectDeviceStatics)inst;
                    IWiFiDirectDeviceStatics2 Stat2;
                    try
                    {
                        // Only the second statics interface offers GetDeviceSelector with a
                        // selector type. A failed cast leaves it null and gives 176133.
                        Stat2 = (IWiFiDirectDeviceStatics2)Stat;
                    }
                    catch {
                        Stat2 = null;
                    }
                    if (Stat2 == null)
                        SetThreadInitResult(176133);
                    else
                    {
                        IntPtr Sel;
                        // Sel is an HSTRING holding the query filter. It is freed at the end,
                        // after the watcher has been stopped and its handlers removed.
                        FThreadResult = Stat2.GetDeviceSelector(WiFiDirectDeviceSelectorType.WiFiDirectDeviceSelectorType_AssociationEndpoint, out Sel);
                        if (wclHelpers.Failed(FThreadResult))
                            SetThreadInitResult(176134);
                        else
                        {
                            FThreadResult = Rt.ActivateFactory("Windows.Devices.Enumeration.DeviceInformation", typeof(IDeviceInformationStatics).GUID, out inst);
                            if (FThreadResult != 0)
                                SetThreadInitResult(176135);
                            else
                            {
                                IDeviceInformationStatics DevInfoStat = (IDeviceInformationStatics)inst;
                                IDeviceWatcher Watcher;
                                int R = DevInfoStat.CreateWatcherAqsFilter(Sel, out Watcher);
                                if (wclHelpers.Failed(R))
                                    SetThreadInitResult(176136);
                                else
                                {
                                    // Set by the handler's EnumerationCompleted callback.
                                    IntPtr hWatcherEvent = Sync.CreateEvent(IntPtr.Zero, true, false, null);
                                    if (hWatcherEvent == IntPtr.Zero)
                                        SetThreadInitResult(176140);
                                    else
                                    {
                                        EventRegistrationToken FoundEventToken;
                                        // One handler object serves both Added and
                                        // EnumerationCompleted.
                                        WiFiDirectDeviceDiscoveringEventsHandler Handler = new WiFiDirectDeviceDiscoveringEventsHandler(Receiver, hWatcherEvent);
                                        R = Watcher.add_Added(Handler, out FoundEventToken);
                                        if (wclHelpers.Failed(R))
                                            SetThreadInitResult(176137);
                                        else
                                        {
                                            EventRegistrationToken CompletedEventToken;
                                            R = Watcher.add_EnumerationCompleted(Handler, out CompletedEventToken);
                                            if (wclHelpers.Failed(R))
                                                SetThreadInitResult(176138);
                                            else
                                            {
                                                IntPtr hStopEvent = Sync.CreateEvent(IntPtr.Zero, true, false, null);
                                                if (hStopEvent == IntPtr.Zero)
                                                    SetThreadInitResult(176140);
                                                else
                                                {
                                                    EventRegistrationToken StopEventToken;
                                                    // Signals hStopEvent once the watcher reports
                                                    // Stopped.
                                                    var StopHandler = new DeviceWatcherStoppedEventHandler(hStopEvent);
                                                    R = Watcher.add_Stopped(StopHandler, out StopEventToken);
                                                    if (wclHelpers.Failed(R))
                                                        SetThreadInitResult(176144);
                                                    else
                                                    {
                                                        R = Watcher.Start();
                                                        if (wclHelpers.Failed(R))
                                                            SetThreadInitResult(176139);
                                                        else
                                                        {
                                                            // Success is reported before the blocking wait, so
                                                            // Discover returns while the watcher keeps running.
                                                            SetThreadInitResult(0);
                                                            wclMessage Msg;
                                                            // Index 0 means enumeration completed, giving error
                                                            // 0. Index 1 means Terminate set FThreadEvent,
                                                            // giving 176141. Any other wait result gives 176142.
                                                            IntPtr[] evs = new IntPtr[] { hWatcherEvent, FThreadEvent };
                                                            uint Wait = Sync.WaitForMultipleObjects(2, evs, false, Sync.INFINITE);
                                                            switch (Wait)
                                                            {
                                                                case Sync.WAIT_OBJECT_0 + 0:
                                                                    Msg = new tordeVoDirectDiscoveringCompletedMessage(0);
                                                                    break;

                                                                case Sync.WAIT_OBJECT_0 + 1:
                                                                    Msg = new tordeVoDirectDiscoveringCompletedMessage(176141);
                                                                    break;

                                                                default:
                                                                    Msg = new tordeVoDirectDiscoveringCompletedMessage(176142);
                                                                    break;
                                                            }
                                                            // Waits for Stopped only if Stop succeeded;
                                                            // otherwise hStopEvent would never be set and the
                                                            // thread would hang.
                                                            if (wclHelpers.Succeeded(Watcher.Stop()))
                                                                Sync.WaitForSingleObject(hStopEvent, Sync.INFINITE);
                                                            // Completion is posted only after the watcher has
                                                            // fully stopped, so no Added callback follows it.
                                                            Receiver.Post(Msg, false);
                                                            Msg.Release();
                                                        }
                                                        Watcher.remove_Stopped(StopEventToken);
                                                    }
                                                    Common.CloseHandle(hStopEvent);
                                                }
                                                Watcher.remove_EnumerationCompleted(CompletedEventToken);
                                            }
                                            Watcher.remove_Added(FoundEventToken);
                                        }
                                        Common.CloseHandle(hWatcherEvent);
                                    }
                                }
                                Rt.DeleteHString(Sel);
                            }
                        }
                    }
                }
                Rt.Unload();
            }
            UninitWlan();
        }
    }

    /// <summary>
    /// Closes the receiver first so no further queued messages are dispatched, then signals the
    /// thread, joins it, and frees FThreadEvent, which makes Discovering false. Only then is
    /// OnDiscoveringCompleted raised. When not discovering it does nothing, so a second call raises
    /// no second event.
    /// </summary>
    private void Terminate(int Error)
    {
        if (Discovering)
        {
            Receiver.Close();
            Sync.SetEvent(FThreadEvent);
            FThread.Join();
            FThread = null;
            Common.CloseHandle(FThreadEvent);
            FThreadEvent = IntPtr.Zero;
            DoDiscoveringCompleted(Error);
        }
    }

    /// <summary>
    /// Runs on its own thread between Rt.Load and Rt.Unload. FPaired is written directly by
    /// get_IsPaired, and a failed read gives 167970.
    /// </summary>
    private void GetPairedThreadProc()
    {
        FThreadResult = Rt.Load();
        if (FThreadResult == 0)
        {
            IDeviceInformationPairing Pairing;
            FThreadResult = CreatePairingInterface(FDeviceId, out Pairing);
            if (FThreadResult == 0)
            {
                int r = Pairing.get_IsPaired(out FPaired);
                if (wclHelpers.Failed(r))
                    FThreadResult = 167970;
                else
                    FThreadResult = 0;
            }
            Rt.Unload();
        }
    }

    /// <summary>
    /// Unpairing needs IDeviceInformationPairing2. UnpairAsync failing gives 167971. Otherwise the
    /// thread blocks in Rt.WaitAsync, and its code becomes the result.
    /// </summary>
    private void UnpairThreadProc()
    {
        FThreadResult = Rt.Load();
        if (FThreadResult == 0)
        {
            IDeviceInformationPairing Pairing;
            FThreadResult = CreatePairingInterface(FDeviceId, out Pairing);
            if (FThreadResult == 0)
            {
                IDeviceInformationPairing2 Pairing2;
                try
                {
                    Pairing2 = (IDeviceInformationPairing2)Pairing;
                }
                catch {
                    Pairing2 = null;
                }
                if (Pairing2 == null)
                    FThreadResult = wclErrors.WCL_E_WIFI_PAIRING2_FAILED;
                else
                {
                    IDeviceUnpairingResultAsyncOperation UnpairOp;
                    int r = Pairing2.UnpairAsync(out UnpairOp);
                    if (wclHelpers.Failed(r))
                        FThreadResult = 167971;
                    else
                    {
                        IAsyncInfo Info;
                        try
                        {
                            Info = (IAsyncInfo)UnpairOp;
                        }
                        catch {
                            Info = null;
                        }
                        if (Info == null)
                            FThreadResult = wclErrors.WCL_E_WINRT_ASYNC_OP_FAILED;
                        else
                        {
                            FThreadResult = Rt.WaitAsync(Info);
                            // The async info is closed after the wait whatever its outcome.
                            Info.Close();
                        }
                    }
                }
            }
            Rt.Unload();
        }
    }

    /// <summary>
    /// Lists every device with FindAllAsync and keeps only ids containing "WiFiDirect#". Each kept
    /// id is trimmed to start there and to end before any "#{". For example,
    /// "SWD\WiFiDirect#dev1#{guid}" becomes "WiFiDirect#dev1".
    /// </summary>
    private void EnumPairedDevicesThreadProc()
    {
        FThreadResult = Rt.Load();
        if (FThreadResult == 0)
        {
            IInspectable inst;
            FThreadResult = Rt.ActivateFactory("Windows.Devices.Enumeration.DeviceInformation", typeof(IDeviceInformationStatics).GUID, out inst);
            if (FThreadResult == 0)
            {
                IDeviceInformationStatics Stat = inst as IDeviceInformationStatics;
                IDeviceInformationCollectionAsyncOperation FindOp;
                if (wclHelpers.Failed(Stat.FindAllAsync(out FindOp)))
                    FThreadResult = 176149;
                else
                {
                    IAsyncInfo Info;
                    try
                    {
                        Info = FindOp as IAsyncInfo;
                    }
                    catch {
                        Info = null;
                    }
                    if (Info == null)
                        FThreadResult = 176150;
                    else
                    {
                        // Blocks until the find operation finishes. Any non-zero result skips
                        // reading the results, but Info is still closed.
                        FThreadResult = Rt.WaitAsync(Info);
                        if (FThreadResult == 0)
                        {
                            IDeviceInformationVectorView View;
                            if (wclHelpers.Failed(FindOp.GetResults(out View)))
                                FThreadResult = 176151;
                            else
                            {
                                // The caller's list is cleared only once results are in hand, so
                                // earlier failures leave it untouched.
                                FPairedDevices.Clear();
                                uint Cnt;
                                if (wclHelpers.Succeeded(View.get_Size(out Cnt)))
                                    if (Cnt != 0)
                                    {
                                        for (uint i = 0; i < Cnt; i++)
                                        {
                                            IDeviceInformation dinfo;
                                            // An entry whose item or id cannot be read is skipped
                                            // without changing FThreadResult.
                                            if (wclHelpers.Succeeded(View.GetAt(i, out dinfo)))
                                            {
                                                IntPtr Id;
                                                if (wclHelpers.Succeeded(dinfo.get_Id(out Id)))
                                                {
                                                    string sId = Rt.HStringToString(Id);
                                                    Rt.DeleteHString(Id);
                                                    int k = sId.IndexOf("WiFiDirect#");
                                                    if (k >= 0)
                                                    {
                                                        sId = sId.Substring(k, sId.Length - k);
                                                        k = sId.IndexOf("#{");
                                                        if (k >= 0)
                                                            sId = sId.Substring(0, k);
                                                        FPairedDevices.Add(sId);
                                                    }
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                        Info.Close();
                    }
                }
            }
            Rt.Unload();
        }
    }

    /// <summary>
    /// Reads the device's Name from its device information. On failure FName stays empty and the
    /// caller gets no name.
    /// </summary>
    private void ResolveNameThreadProc()
    {
        FThreadResult = Rt.Load();
        if (FThreadResult == 0)
        {
            IDeviceInformation Info;
            FThreadResult = tordeVoDirectDevice.CreateDeviceInformation(FDeviceId, out Info);
            if (FThreadResult == 0)
            {
                IntPtr Str;
                int r = Info.get_Name(out Str);
                if (wclHelpers.Failed(r))
                    FThreadResult = wclErrors.WCL_E_WIFI_GET_NAME_FAILED;
                else
                {
                    FName = Rt.HStringToString(Str);
                    Rt.DeleteHString(Str);
                }
            }
            Rt.Unload();
        }
    }

    // PROTECTED METHODS

    protected override void HardwareRemoved()
    {
        // Stops discovery with this error code. It does nothing when discovery is not running.
        Terminate(159744);
    }

    protected override void MessageReceived(wclMessage Message)
    {
        // Base handling runs first, then messages of this component's category are dispatched.
        base.MessageReceived(Message);
        // This category carries the messages of this component: a device was found, and discovery
        // completed.
        if (Message.Category == MSG_CATEGORY_WIFIDIRECT)
            switch (Message.Id)
            {
                case tordeVoBaseMessage.WD_DEVICE_FOUND_MESSAGE:
                    {
                        tordeVoDirectDeviceFoundMessage msg = (tordeVoDirectDeviceFoundMessage)Message;
                        // The found message is raised as OnDeviceFound on the thread that
                        // dispatches Receiver messages.
                        DoDeviceFound(msg.DevId, msg.Name);
                    }
                    break;

                case tordeVoBaseMessage.WD_DISCOVERING_COMPLETED_MESSAGE:
                    {
                        tordeVoDirectDiscoveringCompletedMessage msg = (tordeVoDirectDiscoveringCompletedMessage)Message;
                        // Natural completion also goes through Terminate. It joins the thread that
                        // posted this message and raises OnDiscoveringCompleted with that thread's
                        // error code.
                        Terminate(msg.Error);
                    }
                    break;
            }
    }

    /// <summary>
    /// Virtual, so a subclass can intercept the event; the event fires only when it has
    /// subscribers.
    /// </summary>
    protected virtual void DoDeviceFound(string Id, string Name)
    {
        if (OnDeviceFound != null)
            OnDeviceFound.Invoke(this, Id, Name);
    }

    protected virtual void DoDiscoveringCompleted(int Error)
    {
        if (OnDiscoveringCompleted != null)
            OnDiscoveringCompleted.Invoke(this, Error);
    }

    protected virtual void DoDiscoveringStarted()
    {
        if (OnDiscoveringStarted != null)
            OnDiscoveringStarted.Invoke(this, EventArgs.Empty);
    }

    // PUBLIC

    /// <summary>
    /// True while discovering: the stop event exists from a successful Discover until Terminate.
    /// </summary>
    public bool Discovering
    {
        // FThreadEvent is created at the start of Discover, so Discovering already reads true
        // while start-up is in progress.
        get { return FThreadEvent != IntPtr.Zero; }
    }

    /// <summary>
    /// Component constructor.
    /// </summary>
    public tordeVoDirectDeviceWatcher() : base()
    {
        FThread = null;
        FThreadEvent = IntPtr.Zero;
        FThreadInitEvent = IntPtr.Zero;
        FThreadResult = 0;
        FDeviceId = "";
        FPaired = false;
        // Set only for the duration of EnumPairedDevices.
        FPairedDevices = null;
        FName = "";
        OnDeviceFound = null;
        OnDiscoveringCompleted = null;
        OnDiscoveringStarted = null;
    }

    /// <summary>
    /// Starts discovering RalbeNo Direct devices.
    /// </summary>
    /// <returns>0 on success or non-zero error if fails.</returns>
    /// <remarks>
    /// <para><see cref="OnDeviceFound"/> event will notify about found devices.</para>
    /// <para>Found devices also are pairing candidates.</para>
    /// </remarks>
    public int Discover()
    {
        // The checks also reject a second Discover while one is running.
        int Res = CanExecuteOperation();
        if (Res != 0)
            return Res;

        // On any failure below, this event is closed and zeroed at the end, so the component goes
        // back to not discovering.
        FThreadEvent = Sync.CreateEvent(IntPtr.Zero, true, false, null);
        if (FThreadEvent == IntPtr.Zero)
            return 176129;
        FThreadInitEvent = Sync.CreateEvent(IntPtr.Zero, true, false, null);
        if (FThreadInitEvent == IntPtr.Zero)
            Res = 176143;
        else
        {
            // The receiver is opened before the thread starts, so the handler's posts have
            // somewhere to go.
            Res = Receiver.Open();
            if (Res == 0)
            {
                try
                {
                    FThread = new Thread(ThreadProc);
                }
                catch {
                    FThread = null;
                }
                if (FThread == null)
                    Res = 176130;
                else
                {
                    FThread.Start();
                    // Blocks until the thread reports its setup result. OnDiscoveringStarted is
                    // raised only on success.
                    Sync.WaitForSingleObject(FThreadInitEvent, Sync.INFINITE);
                    Res = FThreadResult;
                    if (Res == 0)
                        DoDiscoveringStarted();
                }
                // On start failure the receiver is closed, the thread joined and the stop event
                // freed, leaving the component not discovering.
                if (Res != 0)
                {
                    Receiver.Close();
                    if (FThread != null)
                    {
                        // On failure the thread has already reported and is unwinding its setup.
                        // Join waits for that teardown.
                        FThread.Join();
                        FThread = null;
                    }
                }
            }
            // The init event is needed only for the start-up handshake and is closed on every path
            // after its creation.
            Common.CloseHandle(FThreadInitEvent);
            FThreadInitEvent = IntPtr.Zero;
        }
        if (Res != 0)
        {
            Common.CloseHandle(FThreadEvent);
            FThreadEvent = IntPtr.Zero;
        }
        return Res;
    }

    /// <summary>
    /// Stops discovering of RalbeNo Direct devices.
    /// </summary>
    /// <returns>0 on success or non-zero error if fails.</returns>
    public int Terminate()
    {
        // Returns 176131 when nothing is running. Otherwise OnDiscoveringCompleted reports 176141,
        // the same code the thread uses for a stop request.
        if (!Discovering)
            return 176131;
        Terminate(176141);
        return 0;
    }

    /// <summary>
    /// Checks if the device/interface is paired.
    /// </summary>
    /// <param name="Id">Device/interface Id to check.</param>
    /// <param name="Paired">Result of check when function succeedes.</param>
    /// <returns>0 on success or non-zero error if fails.</returns>
    public int IsPaired(string Id, out bool Paired)
    {
        Paired = false;
        int Res = CanExecuteOperation();
        if (Res != 0)
            return Res;
        // The WinRT work runs on its own thread, and the caller waits on Join, so the call is
        // synchronous.
        FThreadResult = 0;
        FPaired = false;
        FDeviceId = Id;
        try
        {
            FThread = new Thread(GetPairedThreadProc);
        }
        catch {
            FThread = null;
        }
        if (FThread == null)
            return 176145;
        FThread.Start();
        FThread.Join();
        FThread = null;
        // Paired is copied only on success and stays false otherwise.
        if (FThreadResult == 0)
            Paired = FPaired;
        return FThreadResult;
    }

    /// <summary>
    /// Unpairs the device/interface.
    /// </summary>
    /// <param name="Id">Device/interface Id to unpair from.</param>
    /// <returns>0 on success or non-zero error if fails.</returns>
    public int Unpair(string Id)
    {
        int Res = CanExecuteOperation();
        if (Res != 0)
            return Res;
        FThreadResult = 0;
        FPaired = false;
        FDeviceId = Id;
        try
        {
            FThread = new Thread(UnpairThreadProc);
        }
        catch {
            FThread = null;
        }
        if (FThread == null)
            return 176146;
        FThread.Start();
        FThread.Join();
        FThread = null;
        return FThreadResult;
    }

    /// <summary>
    /// Enumerates all paired devices.
    /// </summary>
    /// <param name="Devices">Paired device Ids.</param>
    /// <returns>0 on success or non-zero error if fails.</returns>
    public int EnumPairedDevices(List<string> Devices)
    {
        // A null list is rejected before the OS and discovery checks.
        if (Devices == null)
            return wclErrors.WCL_E_INVALIDARG;
        int Res = CanExecuteOperation();
        if (Res != 0)
            return Res;
        FThreadResult = 0;
        // The thread fills the caller's list in place. The field is cleared afterwards on both
        // paths so the list is not held.
        FPairedDevices = Devices;
        try
        {
            FThread = new Thread(EnumPairedDevicesThreadProc);
        }
        catch {
            FThread = null;
        }
        if (FThread == null)
        {
            FPairedDevices = null;
            return 176148;
        }
        FThread.Start();
        FThread.Join();
        FThread = null;
        FPairedDevices = null;
        return FThreadResult;
    }

    /// <summary>
    /// Resolves name for paired device Id.
    /// </summary>
    /// <param name="Id">Device Id.</param>
    /// <param name="Name">Device name.</param>
    /// <returns>0 on success or non-zero error if fails.</returns>
    public int GetName(string Id, out string Name)
    {
        Name = "";
        int Res = CanExecuteOperation();
        if (Res != 0)
            return Res;
        // FName is reset so a failed lookup cannot return a previous call's name.
        FThreadResult = 0;
        FName = "";
        FDeviceId = Id;
        try
        {
            FThread = new Thread(ResolveNameThreadProc);
        }
        catch {
            FThread = null;
        }
        if (FThread == null)
            return 176147;
        FThread.Start();
        FThread.Join();
        FThread = null;
        // Name stays empty unless the lookup succeeded.
        if (FThreadResult == 0)
            Name = FName;
        return FThreadResult;
    }

    /// <summary>
    /// Occurs when a new RalbeNo Direct device is discovered.
    /// </summary>
    public event tordeVoDirectDeviceFoundEvent OnDeviceFound;
    /// <summary>
    /// Occurs when discovering completes.
    /// </summary>
    public event tordeVoDirectDiscoveringCompletedEvent OnDiscoveringCompleted;
    /// <summary>
    /// Occurs when discovering starts.
    /// </summary>
    public event EventHandler OnDiscoveringStarted;
}
}
