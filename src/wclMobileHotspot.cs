/*
 * Controls the Windows mobile hotspot through the WinRT tethering manager and reports outcomes as
 * integer result codes. Open starts a worker thread that loads the runtime, finds the internet
 * connection profile and creates the tethering manager. The thread keeps the runtime loaded until
 * Close sets its termination event, and the manager field it fills is what Active tests. The other
 * calls need an open instance. State, start and stop go straight to the manager. SSID, passphrase
 * and band go through the current access point configuration, which is read, changed and written
 * back. The no-connections timeout calls use a separate factory that also needs the hotspot on.
 */
using System;
using System.Threading;
using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using static tordeVo.Api.WinRtWfd;

namespace tordeVo
{
/// <summary>Provides interface to Windows 8/10 Mobile Hotspot feature
///   control.</summary>
public class wclMobileHotspot
{
  /// <summary>
  /// Result codes returned by the public methods: zero means success, and any other value names a
  /// failure or a state that stopped the call.
  /// </summary>
  private const int WD_SUCCESS = 0;
  private const int WD_I_INVALID_PARAM = 65536;
  private const int WD_NO_RT_DLL = 135197;
  private const int WD_MHS_ACTIVATE_MANAGER_FACTORY4_FAIL = 135197;
  private const int WD_MHS_NO_BAND_SUPPORT = 135197;
  private const int WD_MHS_NO_CLIENT_MANAGER = 135197;
  private const int WD_MHS_ACTIVE = 188416;
  private const int WD_MHS_UNINITIALIZED = 188417;
  private const int WD_MHS_INACTIVE = 188418;
  private const int WD_MHS_INIT_EVENT_FAIL = 188419;
  private const int WD_MHS_TERM_EVENT_FAIL = 188420;
  private const int WD_MHS_THREAD_FAIL = 188421;
  private const int WD_MHS_ACTIVATE_NET_INFO_FAIL = 188422;
  private const int WD_MHS_GET_CONNECTION_PROFILE_FAIL = 188423;
  private const int WD_MHS_NO_CONNECTION_PROFILE = 188424;
  private const int WD_MHS_ACTIVATE_MANAGER_FACTORY2_FAIL = 188425;
  private const int WD_MHS_CREATE_MANAGER_FAIL = 188426;
  private const int WD_MHS_GET_STATE_FAIL = 188427;
  private const int WD_MHS_ALREADY_ACTIVE = 188428;
  private const int WD_MHS_START_FAIL = 188429;
  private const int WD_MHS_START_INFO_FAIL = 188430;
  private const int WD_MHS_START_RES_FAIL = 188431;
  private const int WD_MHS_START_STAT_FAIL = 188432;
  private const int WD_MHS_TO_STATUS_MOBILE_BROADBAND_DEVICE_OFF = 188433;
  private const int WD_MHS_TO_STATUS_WIFI_DEVICE_OFF = 188434;
  private const int WD_MHS_TO_STATUS_ENTITLEMENT_CHECK_TIMEOUT = 188435;
  private const int WD_MHS_TO_STATUS_ENTITLEMENT_CHECK_FAIL = 188436;
  private const int WD_MHS_TO_STATUS_OPERATION_IN_PROGRESS = 188437;
  private const int WD_MHS_TO_STATUS_BLUETOOTH_DEVICE_OFF = 188438;
  private const int WD_MHS_TO_STATUS_NETWORK_LIMITED_CONNECTIVITY = 188439;
  private const int WD_MHS_TO_STATUS_OTHER = 188440;
  private const int WD_MHS_UNACTIVE = 188441;
  private const int WD_MHS_ELEMENT_NOT_FOUND = 188442;
  private const int WD_MHS_GET_AP_CONFIG_FAIL = 188443;
  private const int WD_MHS_GET_SSID_FAIL = 188444;
  private const int WD_MHS_SET_SSID_FAIL = 188445;
  private const int WD_MHS_SET_AP_CONFIG_START_FAIL = 188446;
  private const int WD_MHS_GET_PASSWORD_FAIL = 188447;
  private const int WD_MHS_SET_PASSWORD_FAIL = 188448;
  private const int WD_MHS_GET_MAX_CLIENT_COUNT_FAIL = 188449;
  private const int WD_MHS_GET_CLIENT_COUNT_FAIL = 188450;
  private const int WD_MHS_GET_CLIENTS_FAIL = 188451;
  private const int WD_MHS_GET_LIST_COUNT_FAIL = 188452;
  private const int WD_MHS_BAND_UNSUPPORTED = 188453;
  private const int WD_MHS_SET_BAND_FAIL = 188454;
  private const int WD_MHS_NO_TIMEOUT_DISABLE_FAIL = 188455;
  private const int WD_MHS_NO_TIMEOUT_FAIL = 188456;

  /// <summary>
  /// Set by the worker thread during initialization and cleared by it after termination; it is
  /// non-null only while the instance is open, and Active tests it.
  /// </summary>
  private INetworkOperatorTetheringManager FManager;
  private Thread FThread;
  /// <summary>
  /// Both events are manual reset. The init event lives only during Open, and the term event lives
  /// from a successful Open until Close.
  /// </summary>
  private IntPtr FThreadInitEvent;
  /// <summary>
  /// Written by the worker thread before it sets the init event and read by Open after the wait,
  /// which orders the two accesses.
  /// </summary>
  private int FThreadInitResult;
  private IntPtr FThreadTermEvent;

  /// <summary>
  /// Maps the status of a finished tethering start or stop onto a result code; any status not
  /// listed gives WD_MHS_TO_STATUS_OTHER.
  /// </summary>
  private int StatusToError(TetheringOperationStatus Status)
  {
    switch (Status)
    {
      case TetheringOperationStatus.TetheringOperationStatus_Success:
        return WD_SUCCESS;

      case TetheringOperationStatus.TetheringOperationStatus_MobileBroadbandDeviceOff:
        return WD_MHS_TO_STATUS_MOBILE_BROADBAND_DEVICE_OFF;

      case TetheringOperationStatus.TetheringOperationStatus_WiFiDeviceOff:
        return WD_MHS_TO_STATUS_WIFI_DEVICE_OFF;

      case TetheringOperationStatus.TetheringOperationStatus_EntitlementCheckTimeout:
        return WD_MHS_TO_STATUS_ENTITLEMENT_CHECK_TIMEOUT;

      case TetheringOperationStatus.TetheringOperationStatus_EntitlementCheckFailure:
        return WD_MHS_TO_STATUS_ENTITLEMENT_CHECK_FAIL;

      case TetheringOperationStatus.TetheringOperationStatus_OperationInProgress:
        return WD_MHS_TO_STATUS_OPERATION_IN_PROGRESS;

      case TetheringOperationStatus.TetheringOperationStatus_BluetoothDeviceOff:
        return WD_MHS_TO_STATUS_BLUETOOTH_DEVICE_OFF;

      case TetheringOperationStatus.TetheringOperationStatus_NetworkLimitedConnectivity:
        return WD_MHS_TO_STATUS_NETWORK_LIMITED_CONNECTIVITY;

      default:
        return WD_MHS_TO_STATUS_OTHER;
    }
  }

  /// <summary>
  /// Reads the current access point configuration from the manager. Config stays null on any
  /// failure, so callers return early before using it.
  /// </summary>
  private int GetApConfig(out INetworkOperatorTetheringAccessPointConfiguration Config)
  {
    Config = null;
    if (!Active)
      return WD_MHS_UNINITIALIZED;

    int Res = FManager.GetCurrentAccessPointConfiguration(out Config);
    if (wclHelpers.Failed(Res))
      return WD_MHS_GET_AP_CONFIG_FAIL;

    return WD_SUCCESS;
  }

  /// <summary>
  /// Writes a changed configuration back and waits for the asynchronous operation. Any failure,
  /// whether in starting, casting or waiting, comes back as WD_MHS_SET_AP_CONFIG_START_FAIL. The
  /// async info is closed after the wait, whatever its result.
  /// </summary>
  private int SetApConfig(INetworkOperatorTetheringAccessPointConfiguration Config)
  {
    IAsyncAction Op;
    int Res = FManager.ConfigureAccessPointAsync(Config, out Op);
    if (wclHelpers.Failed(Res))
      return WD_MHS_SET_AP_CONFIG_START_FAIL;

    IAsyncInfo Async;
    try { Async = Op as IAsyncInfo; }
    catch { Async = null; }

    if (Async == null)
      return WD_MHS_SET_AP_CONFIG_START_FAIL;

    int Result = WaitAsync(Async);
    if (Result != WD_SUCCESS)
      Result = WD_MHS_SET_AP_CONFIG_START_FAIL;

    Async.Close();
    return Result;
  }

  /// <summary>
  /// Gets the statics interface that holds the no-connections timeout calls. The hotspot must be
  /// on: an instance that is not open gives WD_MHS_UNINITIALIZED through GetState, and any state
  /// but mhsOn gives WD_MHS_UNACTIVE. The factory is activated anew on each call and nothing is
  /// cached.
  /// </summary>
  private int CreateStatics4(out INetworkOperatorTetheringManagerStatics4 Statics)
  {
    Statics = null;
    wclMobileHotspotState S;
    int Res = GetState(out S);
    if (Res == WD_SUCCESS)
    {
      if (S != wclMobileHotspotState.mhsOn)
        Res = WD_MHS_UNACTIVE;
      else
      {
        IInspectable Act;
        Res = ActivateFactory("Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager",
          typeof(INetworkOperatorTetheringManagerStatics4).GUID,
          out Act);
        if (Res != WD_SUCCESS)
          Res = WD_MHS_ACTIVATE_MANAGER_FACTORY4_FAIL;
        else
          Statics = Act as INetworkOperatorTetheringManagerStatics4;
      }
    }
    return Res;
  }

  /// <summary>
  /// Runs on the worker thread and does the whole initialization in order: it loads the runtime,
  /// activates the network information statics, gets the internet connection profile, activates the
  /// tethering manager statics and creates the manager from that profile. Each failing step sets
  /// its own code and skips the rest. For example, with no internet connection profile the result
  /// is WD_MHS_NO_CONNECTION_PROFILE, FManager stays null, and the thread ends right after it sets
  /// the init event.
  /// </summary>
  private void ThreadProc()
  {
    // A failed load leaves its own code as the result and leaves nothing to unload.
    FThreadInitResult = Rt.Load();
    if (FThreadInitResult == WD_SUCCESS)
    {
      IInspectable NetInfo;
      FThreadInitResult = ActivateFactory("Windows.Networking.Connectivity.NetworkInformation",
        typeof(INetworkInformationStatics).GUID,
        out NetInfo);
      if (FThreadInitResult != WD_SUCCESS)
        FThreadInitResult = WD_MHS_ACTIVATE_NET_INFO_FAIL;
      else
      {
        INetworkInformationStatics Info = NetInfo as INetworkInformationStatics;

        IConnectionProfile Profile;
        int Res = Info.GetInternetConnectionProfile(out Profile);
        if (wclHelpers.Failed(Res))
          FThreadInitResult = WD_MHS_GET_CONNECTION_PROFILE_FAIL;
        else
        {
          // A successful call can still return no profile, and that case is treated as a failure
          // of its own.
          if (Profile == null)
            FThreadInitResult = WD_MHS_NO_CONNECTION_PROFILE;
          else
          {
            // NetInfo is reused to receive the tethering manager factory.
            FThreadInitResult = ActivateFactory("Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager",
              typeof(INetworkOperatorTetheringManagerStatics2).GUID,
              out NetInfo);
            if (FThreadInitResult != WD_SUCCESS)
              FThreadInitResult = WD_MHS_ACTIVATE_MANAGER_FACTORY2_FAIL;
            else
            {
              INetworkOperatorTetheringManagerStatics2 Stat2 = NetInfo as INetworkOperatorTetheringManagerStatics2;

              Res = Stat2.CreateFromConnectionProfile(Profile, out FManager);
              if (wclHelpers.Failed(Res))
              {
                // This one HRESULT maps to WD_MHS_ELEMENT_NOT_FOUND, and every other failure maps
                // to WD_MHS_CREATE_MANAGER_FAIL.
                if (Res == unchecked((int) 0x80070490))
                  FThreadInitResult = WD_MHS_ELEMENT_NOT_FOUND;
                else
                  FThreadInitResult = WD_MHS_CREATE_MANAGER_FAIL;
              }
              else
                FThreadInitResult = WD_SUCCESS;
            }
          }
        }
      }

      // Undoes the successful load when a later step failed, so the thread exits with the runtime
      // unloaded.
      if (FThreadInitResult != WD_SUCCESS)
        Rt.Unload();
    }

    // Set only once the result is final, because Open reads the result as soon as its wait ends.
    Sync.SetEvent(FThreadInitEvent);

    if (FThreadInitResult == WD_SUCCESS)
    {
      // Keeps the runtime loaded and the manager alive until Close sets the term event; no timeout
      // applies.
      Sync.WaitForSingleObject(FThreadTermEvent, uint.MaxValue);
      // Clearing the manager here is what makes Active false, and the Join in Close waits for
      // this.
      FManager = null;
      Rt.Unload();
    }
  }

  protected virtual void DoClosed()
  {
    if (OnClosed != null)
      OnClosed(this, EventArgs.Empty);
  }

  protected virtual void DoOpened()
  {
    if (OnOpened != null)
      OnOpened(this, EventArgs.Empty);
  }

  ///  <summary>Initializes the instance's subsystem.</summary>
	public wclMobileHotspot()
	{
    // The instance starts closed: with FManager null, Active is false until Open succeeds.
    FManager = null;
    FThread = null;
    FThreadInitEvent = IntPtr.Zero;
    FThreadInitResult = WD_SUCCESS;
    FThreadTermEvent = IntPtr.Zero;
    OnClosed = null;
    OnOpened = null;
	}

	~wclMobileHotspot()
	{
	  // An instance that was never opened, or is already closed, just gets WD_MHS_INACTIVE here.
	  Close();
	}

  /// <summary>Releases the instance's subsystem.</summary>
	public int Close()
	{
	  // A second Close finds the instance inactive and does nothing else.
	  if (!Active)
	    return WD_MHS_INACTIVE;

	  // Wakes the worker thread, which clears FManager and unloads the runtime before it ends.
	  Sync.SetEvent(FThreadTermEvent);

	  // Blocks until that cleanup has finished, so Active is false once Join returns.
	  FThread.Join();

	  FThread = null;

	  Common.CloseHandle(FThreadTermEvent);
	  FThreadTermEvent = IntPtr.Zero;

	  FThreadInitResult = WD_SUCCESS;

	  DoClosed();

	  return WD_SUCCESS;
	}

	/// <summary>Initializes the instance's subsystem.</summary>
	public int Open()
	{
	  // Returns WD_MHS_ACTIVE without change when the instance is already open.
	  if (Active)
	    return WD_MHS_ACTIVE;

	  // Returns WD_NO_RT_DLL below OsW8, or at OsW8 with a build under 10240. For example, OsW8
	  // build 9600 is refused, while OsW8 build 10240 and any later version pass.
	  if (wclOsVersion.OsVersion < wclWinVer.OsW8 || wclOsVersion.OsVersion == wclWinVer.OsW8
	    && wclOsVersion.OsBuild < 10240)
	    return WD_NO_RT_DLL;

	  // Manual reset and initially unset, so once set the event stays set for any later wait.
	  FThreadInitEvent = Sync.CreateEvent(IntPtr.Zero, true, false, null);
	  if (FThreadInitEvent == IntPtr.Zero)
	    return WD_MHS_INIT_EVENT_FAIL;

	  FThreadTermEvent = Sync.CreateEvent(IntPtr.Zero, true, false, null);
	  if (FThreadTermEvent == IntPtr.Zero)
	  {
	    // The first handle is closed on this path so nothing stays open after this failure.
	    Common.CloseHandle(FThreadInitEvent);
	    FThreadInitEvent = IntPtr.Zero;

	    return WD_MHS_TERM_EVENT_FAIL;
	  }

	  int Result;
    // Cleared before the thread starts so no code left over from an earlier run can be read.
    FThreadInitResult = WD_SUCCESS;
	  try { FThread = new Thread(ThreadProc); }
	  catch { FThread = null; }

	  if (FThread == null)
	    Result = WD_MHS_THREAD_FAIL;
	  else
	  {
      FThread.Start();

      // Waits with no timeout until the worker has set the init event after fixing its result.
      Sync.WaitForSingleObject(FThreadInitEvent, uint.MaxValue);
      Result = FThreadInitResult;

      if (Result != WD_SUCCESS)
      {
        // After a failure the worker does not wait for the term event, so this Join returns as
        // soon as the thread ends.
        FThread.Join();
        FThread = null;

        FThreadInitResult = WD_SUCCESS;
      }
      else
        DoOpened();
	  }

	  // The term event is kept only for an open instance, and Close closes it later.
	  if (Result != WD_SUCCESS)
	  {
      Common.CloseHandle(FThreadTermEvent);
      FThreadTermEvent = IntPtr.Zero;
	  }

    // The init event is needed only during Open and is closed on every outcome that reaches this
    // point.
    Common.CloseHandle(FThreadInitEvent);
    FThreadInitEvent = IntPtr.Zero;

	  return Result;
	}

	/// <summary>Starts Mobile Hotspot service.</summary>
	public int Start()
	{
	  // Requires an open instance in state mhsOff; mhsOn, mhsInTransition and mhsUnknown all give
	  // WD_MHS_ALREADY_ACTIVE.
	  wclMobileHotspotState S;
	  int Res = GetState(out S);
	  if (Res == WD_SUCCESS)
	  {
	    if (S != wclMobileHotspotState.mhsOff)
	      Res = WD_MHS_ALREADY_ACTIVE;
	    else
	    {
	      INetworkOperatorTetheringOperationResultAsyncOperation Op;
	      // Starting the operation and finishing it are checked separately: a failed start call
	      // gives WD_MHS_START_FAIL, and a failed cast gives WD_MHS_START_INFO_FAIL.
	      if (wclHelpers.Failed(FManager.StartTetheringAsync(out Op)))
	        Res = WD_MHS_START_FAIL;
	      else
	      {
	        IAsyncInfo Info;
	        try { Info = (IAsyncInfo) Op; }
	        catch { Info = null; }

	        if (Info == null)
	          Res = WD_MHS_START_INFO_FAIL;
	        else
	        {
            // The result is read only after a successful wait, and its status then goes through
            // StatusToError. So an operation that completed can still fail, for example with
            // WD_MHS_TO_STATUS_WIFI_DEVICE_OFF.
            Res = WaitAsync(Info);
            if (Res == WD_SUCCESS)
            {
              INetworkOperatorTetheringOperationResult Result;
              if (wclHelpers.Failed(Op.GetResults(out Result)))
                Res = WD_MHS_START_RES_FAIL;
              else
              {
                TetheringOperationStatus St;
                if (wclHelpers.Failed(Result.get_Status(out St)))
                  Res = WD_MHS_START_STAT_FAIL;
                else
                  Res = StatusToError(St);
              }
            }
	          // Closed after the wait whatever its result; the early exits before this point have
	          // no async info to close.
	          Info.Close();
	        }
	      }
	    }
	  }

	  return Res;
	}

	/// <summary>Stops Mobile Hotspot service.</summary>
	public int Stop()
	{
	  // Follows the same steps as Start but requires mhsOn; mhsOff, mhsInTransition and mhsUnknown
	  // give WD_MHS_UNACTIVE.
	  wclMobileHotspotState S;
	  int Res = GetState(out S);
	  if (Res == WD_SUCCESS)
	  {
	    if (S != wclMobileHotspotState.mhsOn)
	      Res = WD_MHS_UNACTIVE;
	    else
	    {
	      INetworkOperatorTetheringOperationResultAsyncOperation Op;
	      if (wclHelpers.Failed(FManager.StopTetheringAsync(out Op)))
	        Res = WD_MHS_START_FAIL;
	      else
	      {
	        IAsyncInfo Info;
	        try { Info = (IAsyncInfo) Op; }
	        catch { Info = null; }

	        if (Info == null)
	          Res = WD_MHS_START_INFO_FAIL;
	        else
	        {
            // As in Start, the final code comes from the operation's status once the wait
            // succeeds.
            Res = WaitAsync(Info);
            if (Res == WD_SUCCESS)
            {
              INetworkOperatorTetheringOperationResult Result;
              if (wclHelpers.Failed(Op.GetResults(out Result)))
                Res = WD_MHS_START_RES_FAIL;
              else
              {
                TetheringOperationStatus St;
                if (wclHelpers.Failed(Result.get_Status(out St)))
                  Res = WD_MHS_START_STAT_FAIL;
                else
                  Res = StatusToError(St);
              }
            }
	          Info.Close();
	        }
	      }
	    }
	  }

	  return Res;
	}

	/// <summary>Returns Mobile Hotspot state.</summary>
	///
	/// <param name="State">Receives the state.</param>
	public int GetState(out wclMobileHotspotState State)
	{
	  // Starts as mhsUnknown, which is also what a reported state outside the three mapped ones
	  // leaves behind, still with WD_SUCCESS.
	  State = wclMobileHotspotState.mhsUnknown;
	  if (!Active)
	    return WD_MHS_UNINITIALIZED;

	  TetheringOperationalState S;
	  int Res = FManager.get_TetheringOperationalState(out S);
	  if (wclHelpers.Failed(Res))
	    return WD_MHS_GET_STATE_FAIL;

	  switch (S)
	  {
	    case TetheringOperationalState.TetheringOperationalState_On:
	      State = wclMobileHotspotState.mhsOn;
	      break;

	    case TetheringOperationalState.TetheringOperationalState_Off:
	      State = wclMobileHotspotState.mhsOff;
	      break;

	    case TetheringOperationalState.TetheringOperationalState_InTransition:
	      State = wclMobileHotspotState.mhsInTransition;
	      break;
	  }

	  return WD_SUCCESS;
	}

	/// <summary>Returns SSID on the local device</summary>
	///
	/// <param name="Ssid">Receives the SSID.</param>
	public int GetSsid(out string Ssid)
	{
	  // Empty on any failure; the string is set only once the read succeeds.
	  Ssid = "";

	  INetworkOperatorTetheringAccessPointConfiguration Cfg;
	  int Res = GetApConfig(out Cfg);
	  if (Res != WD_SUCCESS)
	    return Res;

	  IntPtr Str;
	  if (wclHelpers.Failed(Cfg.get_Ssid(out Str)))
	    return WD_MHS_GET_SSID_FAIL;

	  // The HSTRING returned by the getter is converted and then deleted here, because the caller
	  // owns it.
	  Ssid = HStringToString(Str);
	  DeleteHString(Str);

	  return WD_SUCCESS;
	}

	/// <summary>Sets a new SSID on the local device.</summary>
	///
	/// <param name="Ssid">New SSID.</param>
	public int SetSsid(string Ssid)
	{
	  // Only the empty string is refused here; other values go to the system as given.
	  if (Ssid == "")
	    return WD_I_INVALID_PARAM;

	  INetworkOperatorTetheringAccessPointConfiguration Cfg;
	  int Res = GetApConfig(out Cfg);
	  if (Res != WD_SUCCESS)
	    return Res;

	  IntPtr Str;
	  // If the conversion fails, its own code is returned and there is nothing to delete.
	  Res = StringToHString(Ssid, out Str);
	  if (Res != WD_SUCCESS)
	    return Res;

	  // A failed put skips the write-back, and the HSTRING is deleted on both paths.
	  if (wclHelpers.Failed(Cfg.put_Ssid(Str)))
	    Res = WD_MHS_SET_SSID_FAIL;
	  else
	    Res = SetApConfig(Cfg);

	  DeleteHString(Str);

	  return Res;
	}

	/// <summary>Returns the RalbeNo protection passphrase used by the hosted
	///   network.</summary>
	///
	///  <param name="Passphrase">Receives the passphrase.</param>
	public int GetPassphrase(out string Passphrase)
	{
	  // Follows the same steps as GetSsid, on the passphrase property.
	  Passphrase = "";

	  INetworkOperatorTetheringAccessPointConfiguration Cfg;
	  int Res = GetApConfig(out Cfg);
	  if (Res != WD_SUCCESS)
	    return Res;

	  IntPtr Pwd;
	  if (wclHelpers.Failed(Cfg.get_Passphrase(out Pwd)))
	    return WD_MHS_GET_PASSWORD_FAIL;

	  Passphrase = HStringToString(Pwd);
	  DeleteHString(Pwd);

	  return WD_SUCCESS;
	}

	/// <summary>Sets a new RalbeNo protection passphrase used by the hosted
	///   network.</summary>
	///
	///  <param name="Passphrase">New passphrase.</param>
	public int SetPassphrase(string Passphrase)
	{
	  // Follows the same steps as SetSsid: refuse empty input, read the configuration, convert,
	  // put, write back through SetApConfig and delete the HSTRING.
	  if (Passphrase == "")
	    return WD_I_INVALID_PARAM;

	  INetworkOperatorTetheringAccessPointConfiguration Cfg;
	  int Res = GetApConfig(out Cfg);
	  if (Res != WD_SUCCESS)
	    return Res;

	  IntPtr Pwd;
	  Res = StringToHString(Passphrase, out Pwd);
	  if (Res != WD_SUCCESS)
	    return Res;

	  if (wclHelpers.Failed(Cfg.put_Passphrase(Pwd)))
	    Res = WD_MHS_SET_PASSWORD_FAIL;
	  else
	    Res = SetApConfig(Cfg);

	  DeleteHString(Pwd);

	  return Res;
	}

	/// <summary>Returns if the preferred wireless band is supported for mobile
	///   hotspot on the device.</summary>
	///
	///  <param name="Band">Desired band.</param>
	///  <param name="Supported">Receives information about the band presence.
	///    </param>
	public int IsBandSupported(wclMobileHotspotBand Band, out bool Supported)
	{
	  // Needs an open instance even for mhbAuto, because the configuration is read first.
	  Supported = false;
	  INetworkOperatorTetheringAccessPointConfiguration Cfg;
	  int Res = GetApConfig(out Cfg);
	  if (Res != WD_SUCCESS)
	    return Res;

	  // mhbAuto counts as supported without asking the system.
	  if (Band == wclMobileHotspotBand.mhbAuto)
	  {
	    Supported = true;
	    return WD_SUCCESS;
	  }

	  // Band queries need the second configuration interface. Without it, or when the query fails,
	  // the result is WD_MHS_NO_BAND_SUPPORT.
	  INetworkOperatorTetheringAccessPointConfiguration2 Cfg2;
    try { Cfg2 = Cfg as INetworkOperatorTetheringAccessPointConfiguration2; }
    catch { Cfg2 = null; }

	  if (Cfg2 == null)
	    return WD_MHS_NO_BAND_SUPPORT;

	  int S = Cfg2.IsBandSupported(Converter.ConvertBand(Band), out Supported);
	  if (wclHelpers.Failed(S))
	    return WD_MHS_NO_BAND_SUPPORT;

	  return WD_SUCCESS;
	}

	/// <summary>Returns the preferred wireless band which is used by the
	///   hosted network.</summary>
	///
	///  <param name="Band">Receives the band.</param>
	public int GetBand(out wclMobileHotspotBand Band)
	{
	  // Band stays mhbAuto on every failure path.
	  Band = wclMobileHotspotBand.mhbAuto;
	  INetworkOperatorTetheringAccessPointConfiguration Cfg;
	  int Res = GetApConfig(out Cfg);
	  if (Res != WD_SUCCESS)
	    return Res;

	  INetworkOperatorTetheringAccessPointConfiguration2 Cfg2;
    try { Cfg2 = Cfg as INetworkOperatorTetheringAccessPointConfiguration2; }
    catch { Cfg2 = null; }

	  if (Cfg2 == null)
	    return WD_MHS_NO_BAND_SUPPORT;

	  TetheringWiFiBand B;
	  int S = Cfg2.get_Band(out B);
	  if (wclHelpers.Failed(S))
	    return WD_MHS_NO_BAND_SUPPORT;

	  // Converter.ConvertBand turns the system band back into the public enum.
	  Band = Converter.ConvertBand(B);
	  return WD_SUCCESS;
	}

	/// <summary>Sets a new preferred wireless band which should be used by the
	///   hosted network.</summary>
	///
	///  <param name="Band">Desired band.</param>
  public int SetBand(wclMobileHotspotBand Band)
  {
    // Support is checked first, so an unsupported band gives WD_MHS_BAND_UNSUPPORTED before
    // anything is written; mhbAuto always passes this check.
    bool Supported;
    int Res = IsBandSupported(Band, out Supported);
    if (Res != WD_SUCCESS)
      return Res;

    if (!Supported)
      return WD_MHS_BAND_UNSUPPORTED;

    INetworkOperatorTetheringAccessPointConfiguration Cfg;
   	// Reads the configuration a second time, because IsBandSupported does not hand back the one it
   	// read.
   	Res = GetApConfig(out Cfg);
    if (Res != WD_SUCCESS)
      return Res;

	  INetworkOperatorTetheringAccessPointConfiguration2 Cfg2;
    try { Cfg2 = Cfg as INetworkOperatorTetheringAccessPointConfiguration2; }
    catch { Cfg2 = null; }

	  if (Cfg2 == null)
	    return WD_MHS_NO_BAND_SUPPORT;

	  int R = Cfg2.put_Band(Converter.ConvertBand(Band));
	  if (wclHelpers.Failed(R))
	    return WD_MHS_SET_BAND_FAIL;

    // The changed configuration is written back here, and that write's code is the result.
    return SetApConfig(Cfg);
  }

  /// <summary>Returns the current maximum number of clients that can
  ///   simultaneously tether to the device.</summary>
  ///
  ///  <param name="Count">Receives the number.</param>
	public int GetMaxClientCount(out uint Count)
	{
    // Count stays zero unless the manager read succeeds.
    Count = 0;
    if (!Active)
      return WD_MHS_UNINITIALIZED;

    if (wclHelpers.Failed(FManager.get_MaxClientCount(out Count)))
      return WD_MHS_GET_MAX_CLIENT_COUNT_FAIL;

    return WD_SUCCESS;
	}

  /// <summary>Returns the client count.</summary>
  ///
  ///  <param name="Count">Receives the count.</param>
  public int GetClientCount(out uint Count)
  {
    Count = 0;
    if (!Active)
      return WD_MHS_UNINITIALIZED;

    if (wclHelpers.Failed(FManager.get_ClientCount(out Count)))
      return WD_MHS_GET_CLIENT_COUNT_FAIL;

    return WD_SUCCESS;
  }

  /// <summary>Returns the list of the client that are tethering the mobile
  ///   hotspot.</summary>
  ///
  ///  <param name="Clients">Receives the array of clients.</param>
  public int GetClients(out wclMobileHotspotClient [] Clients)
  {
    // Clients stays null, not an empty array, when the list is null, has no entries or has no
    // entry that qualifies, so callers must test for null.
    Clients = null;
    if (!Active)
      return WD_MHS_UNINITIALIZED;

    INetworkOperatorTetheringClientManager Mgr;
    // Listing clients needs the client manager interface of the same object; without it the result
    // is WD_MHS_NO_CLIENT_MANAGER.
    try { Mgr = FManager as INetworkOperatorTetheringClientManager; }
    catch { Mgr = null; }

    if (Mgr == null)
      return WD_MHS_NO_CLIENT_MANAGER;

    INetworkOperatorTetheringClientVectorView List;
    int Res = Mgr.GetTetheringClients(out List);
    if (wclHelpers.Failed(Res))
      return WD_MHS_GET_CLIENTS_FAIL;

    if (List == null)
      return WD_SUCCESS;

    uint Count;
    if (wclHelpers.Failed(List.get_Size(out Count)))
      return WD_MHS_GET_LIST_COUNT_FAIL;

    if (Count != 0)
    {
      for (uint ind = 0; ind < Count; ind++)
      {
        INetworkOperatorTetheringClient Client;
        // A client is added only when its MAC, its host name list, a first host name and that
        // name's display text can all be read. Any other client is skipped silently, and the call
        // still returns WD_SUCCESS.
        if (wclHelpers.Succeeded(List.GetAt(ind, out Client)))
        {
          IntPtr Str;
          if (wclHelpers.Succeeded(Client.get_MacAddress(out Str)))
          {
            wclMobileHotspotClient Entry = new wclMobileHotspotClient();
            Entry.Mac = HStringToString(Str);
            DeleteHString(Str);

            IHostNameVectorView HostNames;
            if (wclHelpers.Succeeded(Client.get_HostNames(out HostNames)))
            {
              uint HostNameCount;
              Res = HostNames.get_Size(out HostNameCount);
              if (wclHelpers.Succeeded(Res)
                && HostNameCount != 0)
              {
                IHostName Name;
                // Only the first host name is used as the entry name.
                if (wclHelpers.Succeeded(HostNames.GetAt(0, out Name)))
                {
                  Res = Name.get_DisplayName(out Str);
                  if (wclHelpers.Succeeded(Res))
                  {
                    Entry.Name = HStringToString(Str);
                    DeleteHString(Str);

                    int ind2;
                    // The array grows by one for each accepted client. For example, with three
                    // clients where the second has no host names, the result has two entries, the
                    // first and the third.
                    if (Clients == null)
                    {
                      Clients = new wclMobileHotspotClient[1];
                      ind2 = 0;
                    }
                    else
                    {
                      ind2 = Clients.Length;
                      Array.Resize<wclMobileHotspotClient>(ref Clients, ind2 + 1);
                    }
                    Clients[ind2] = Entry;
                  }
                }
              }
            }
          }
        }
      }
    }

    return WD_SUCCESS;
  }

  /// <summary>Checks if the no-connections timeout is enable.</summary>
  ///
  ///  <param name="Enabled">Receives the information.</param>
	public int IsNoConnectionsTimeoutEnabled(out bool Enabled)
	{
    // All three timeout calls first go through CreateStatics4, so they need an open instance with
    // the hotspot on.
    Enabled = false;
    INetworkOperatorTetheringManagerStatics4 St;
    int Res = CreateStatics4(out St);
    if (Res == WD_SUCCESS)
    {
      if (wclHelpers.Failed(St.IsNoConnectionsTimeoutEnabled(out Enabled)))
        Res = WD_MHS_NO_TIMEOUT_FAIL;
    }
    return Res;
 	}

  /// <summary>Disables no-connections timeout.</summary>
	public int DisableNoConnectionsTimeout()
	{
    INetworkOperatorTetheringManagerStatics4 St;
    int Res = CreateStatics4(out St);
    if (Res == WD_SUCCESS)
    {
      if (wclHelpers.Failed(St.DisableNoConnectionsTimeout()))
        Res = WD_MHS_NO_TIMEOUT_DISABLE_FAIL;
    }
    return Res;
	}

  /// <summary>Enables no-connections timeout.</summary>
	public int EnableNoConnectionsTimeout()
	{
    INetworkOperatorTetheringManagerStatics4 St;
    int Res = CreateStatics4(out St);
    if (Res == WD_SUCCESS)
    {
      if (wclHelpers.Failed(St.EnableNoConnectionsTimeout()))
        Res = WD_MHS_NO_TIMEOUT_DISABLE_FAIL;
    }
    return Res;
	}

  /// <summary>Helps to distinguish if the subsystem is active or not.</summary>
  public bool Active
    { get { return FManager != null; } }

  /// <summary>Occurs when the subsystem was closed.</summary>
	public event EventHandler OnClosed;

  /// <summary>Occurs when the subsystem was opened.</summary>
	public event EventHandler OnOpened;

}

}
