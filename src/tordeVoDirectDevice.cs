/*
 * Connects to one Wi-Fi Direct device through WinRT on a dedicated worker thread and reports
 * results by posting messages to a receiver. Connect starts the thread. The thread loads WinRT,
 * prepares pairing, pairs when needed, opens the Wi-Fi Direct device, reads the endpoint addresses
 * and posts the connect result. On success the thread then blocks on FThreadEvent until Disconnect
 * sets it, and tears everything down on the same thread. Each connect step undoes the earlier ones
 * in reverse order if a later one fails. Pairing parameters are requested from the receiver
 * through a posted message and a named event.
 */
using System;
using System.Threading;
using System.Diagnostics;

using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using static tordeVo.Api.WinRtWfd;

namespace tordeVo
{
  public class tordeVoDirectDevice
  {
    private string FId;
    private bool FLegacy;
    private string FLocalAddress;
    private string FName;
    private string FRemoteAddress;
    private tordeVoDirectDeviceState FState;
    private wclMessageReceiver FReceiver;

    /// <summary>
    /// FDevice is non-null only between a successful CreateDevice and DestroyDevice. FDeviceEvent
    /// holds the status-change registration token.
    /// </summary>
    private IWiFiDirectDevice FDevice;
    private EventRegistrationToken FDeviceEvent;
    /// <summary>
    /// The pairing interfaces are obtained only when not in legacy mode.
    /// </summary>
    private IDeviceInformationPairing FPairing;
    private IDeviceInformationPairing2 FPairing2;

    private Thread FThread;
    /// <summary>
    /// This is a manual-reset event that Disconnect sets. It also aborts the wait for pairing
    /// parameters in SetPairingParams.
    /// </summary>
    private IntPtr FThreadEvent;
    /// <summary>
    /// The worker thread sets this flag when the whole connect sequence succeeds. Disconnect relies
    /// on it to report disconnection even when it changed the state first.
    /// </summary>
    private bool FConnectSucceeded;
    /// <summary>
    /// This lock guards the connecting-to-connected step on the worker against the change to
    /// disconnecting in Disconnect.
    /// </summary>
    private readonly object FStateLock = new object();

    /// <summary>
    /// Creates a DeviceInformation from the identifier by calling CreateFromIdAsync and blocking in
    /// WaitAsync until it completes. Info is meaningful only when success is returned. The HSTRING
    /// is deleted on every path once it has been created.
    /// </summary>
    internal static int CreateDeviceInformation(string DevId, out IDeviceInformation Info)
    {
      Info = null;
      IntPtr HDevId;
      int Result = StringToHString(DevId, out HDevId);
      if (Result == wclErrors.WCL_E_SUCCESS)
      {
        IInspectable insp;
        Result = ActivateFactory(wclWinRt.DEVINFO_CLASS, typeof(IDeviceInformationStatics).GUID, out insp);
        if (Result == wclErrors.WCL_E_SUCCESS)
        {
          IDeviceInformationStatics ds = insp as IDeviceInformationStatics;

          IDeviceInformationAsyncOperation op;
          int res = ds.CreateFromIdAsync(HDevId, out op);
          if (wclHelpers.Failed(res))
            Result = wclErrors.WCL_E_WINRT_DEV_INFO_CREATE_FAILED;
          else
          {
            IAsyncInfo ai;
            try
            {
              ai = op as IAsyncInfo;
            }
            catch
            {
              ai = null;
            }
            if (ai == null)
              Result = wclErrors.WCL_E_WINRT_ASYNC_OP_FAILED;
            else
            {
              Result = WaitAsync(ai);
              if (Result == wclErrors.WCL_E_SUCCESS)
              {
                res = op.GetResults(out Info);
                if (wclHelpers.Failed(res))
                  Result = 167942;
                else
                  Result = wclErrors.WCL_E_SUCCESS;
              }

              // The async info is closed whether or not the wait succeeded.
              ai.Close();
            }
          }
        }

        DeleteHString(HDevId);
      }

      return Result;
    }

    /// <summary>
    /// Obtains the group-owner intent, configuration methods and pairing procedure from the
    /// receiver, then builds the WinRT connection parameters. The event name joins the identifier,
    /// "_pair_" and the process id as eight hex digits; for example, process 4660 gives "00001234".
    /// The event is manual-reset and starts unsignalled. The component's pair-params handler fills
    /// p and signals it.
    /// </summary>
    private int SetPairingParams(out DevicePairingKinds Kind, out IDevicePairingSettings Settings)
    {
      Kind = DevicePairingKinds.DevicePairingKinds_None;
      Settings = null;

      string EventName = FId + "_pair_" + Process.GetCurrentProcess().Id.ToString("X8");
      IntPtr ev = Sync.CreateEvent(IntPtr.Zero, true, false, EventName);
      if (ev == IntPtr.Zero)
        return wclErrors.WCL_E_WIFI_CREATE_P2P_PAIR_PARAMS_EVENT_FAILED;

      IntPtr[] evs = new IntPtr[] { ev, FThreadEvent };
      tordeVoDirectPairParams p = new tordeVoDirectPairParams(EventName);
      wclMessage m = new tordeVoDirectDevicePairParamsMessage(FId, p);
      FReceiver.Post(m, false);
      m.Release();

      // The wait has no timeout. Index 0 means the parameters arrived. Index 1 means Disconnect
      // set the thread event, and the call reports an abort.
      uint wfso = Sync.WaitForMultipleObjects((uint)evs.Length, evs, false, Sync.INFINITE);
      int Result;
      if (wfso == Sync.WAIT_OBJECT_0)
        Result = wclErrors.WCL_E_SUCCESS;
      else
      {
        if (wfso == Sync.WAIT_OBJECT_0 + 1)
          Result = wclErrors.WCL_E_WIFI_PAIR_PARAMS_ABORTED;
        else
          Result = wclErrors.WCL_E_WIFI_PAIR_PARAMS_FAILED;
      }

      if (Result == wclErrors.WCL_E_SUCCESS)
      {
        IInspectable insp;
        Result = CreateInstance(wclWinRt.WFD_CONN_PARAMS_CLASS, typeof(IWiFiDirectConnectionParameters).GUID, out insp);
        if (Result == wclErrors.WCL_E_SUCCESS)
        {
          IWiFiDirectConnectionParameters cp = insp as IWiFiDirectConnectionParameters;

          int res = cp.put_GroupOwnerIntent(p.Intent);
          if (wclHelpers.Failed(res))
            Result = wclErrors.WCL_E_WIFI_CREATE_P2P_PAIR_PARAMS_FAILED;
          else
          {
            IWiFiDirectConnectionParameters2 cp2;
            try
            {
              cp2 = cp as IWiFiDirectConnectionParameters2;
            }
            catch
            {
              cp2 = null;
            }
            if (cp2 == null)
              Result = wclErrors.WCL_E_WIFI_GET_CONNPARAMS2_FAILED;
            else
            {
              tordeVoDirectConfigurationMethod methods = p.Methods;
              // cmDefault turns on all three methods. For example, cmProvidePin alone gives Kind =
              // ProvidePin only.
              if (methods == tordeVoDirectConfigurationMethod.cmDefault)
                methods = tordeVoDirectConfigurationMethod.cmDisplayPin | tordeVoDirectConfigurationMethod.cmProvidePin | tordeVoDirectConfigurationMethod.cmPushButton;

              if ((methods & tordeVoDirectConfigurationMethod.cmDisplayPin) != 0)
                Kind |= DevicePairingKinds.DevicePairingKinds_DisplayPin;
              if ((methods & tordeVoDirectConfigurationMethod.cmProvidePin) != 0)
                Kind |= DevicePairingKinds.DevicePairingKinds_ProvidePin;
              if ((methods & tordeVoDirectConfigurationMethod.cmPushButton) != 0)
                Kind |= DevicePairingKinds.DevicePairingKinds_ConfirmOnly;

              WiFiDirectPairingProcedure proc;
              // Every value other than group owner negotiation maps to Invitation.
              if (p.Proc == tordeVoDirectPairingProcedure.ppGroupOwnerNegotiation)
                proc = WiFiDirectPairingProcedure.WiFiDirectPairingProcedure_GroupOwnerNegotiation;
              else
                proc = WiFiDirectPairingProcedure.WiFiDirectPairingProcedure_Invitation;
              res = cp2.put_PreferredPairingProcedure(proc);
              if (wclHelpers.Failed(res))
                Result = wclErrors.WCL_E_WIFI_PUT_PAIR_PROC_FAILED;
              else
              {
                try
                {
                  // The same connection-parameters object serves as the pairing settings passed to
                  // the custom pairing call.
                  Settings = cp as IDevicePairingSettings;
                }
                catch
                {
                  Settings = null;
                }
                if (Settings == null)
                  Result = wclErrors.WCL_E_WIFI_GET_PAIRING_SETTINGS_FAILED;
                else
                  Result = wclErrors.WCL_E_SUCCESS;
              }
            }
          }
        }
      }

      // p is released and the event handle is closed on every path that reaches here, including
      // the aborted wait.
      p.Release();
      Common.CloseHandle(ev);
      return Result;
    }

    /// <summary>
    /// Pairs through custom WinRT pairing unless the device is legacy or already paired. A failed
    /// IsPaired query counts as not paired. JustPaired is true only when this call produced a new
    /// pairing, so InternalConnect removes only pairings it created.
    /// </summary>
    private int Pair(out bool JustPaired)
    {
      JustPaired = false;

      if (FLegacy)
        return wclErrors.WCL_E_SUCCESS; // Pairing not needed in Legacy mode

      // Checking if already paired

      if (wclHelpers.Failed(FPairing.get_IsPaired(out bool paired)))
        paired = false;
      if (paired)
        return wclErrors.WCL_E_SUCCESS;

      // Pairing not completed yet

      DevicePairingKinds Kind;
      IDevicePairingSettings Settings;
      int Result = SetPairingParams(out Kind, out Settings);
      if (Result == wclErrors.WCL_E_SUCCESS)
      {
        IDeviceInformationCustomPairing dcp;
        int res = FPairing2.get_Custom(out dcp);
        if (wclHelpers.Failed(res))
          Result = wclErrors.WCL_E_WIFI_GET_CUSTOM_PAIRING_FAILED;
        else
        {

          // Setting pairing request event handler

          EventRegistrationToken PairRequested;
          // The handler is given FReceiver, so pairing requests during the ceremony reach the
          // component's message handling.
          WiFiDirectDevicePairRequestEventHandler dpr = new WiFiDirectDevicePairRequestEventHandler(FReceiver);
          res = dcp.add_PairingRequested(dpr, out PairRequested);
          if (wclHelpers.Failed(res))
            Result = wclErrors.WCL_E_WIFI_SET_PAIRINGREQUEST_HANDLER_FAILED;
          else
          {
            IDevicePairingResultAsyncOperation op;
            res = dcp.PairWithProtectionLevelAndSettingsAsync(Kind, DevicePairingProtectionLevel.DevicePairingProtectionLevel_Default, Settings, out op);
            if (wclHelpers.Failed(res))
              Result = wclErrors.WCL_E_WIFI_CUSTOM_PAIRING_FAILED;
            else
            {
              IAsyncInfo ai;
              try
              {
                ai = op as IAsyncInfo;
              }
              catch
              {
                ai = null;
              }
              if (ai == null)
                Result = wclErrors.WCL_E_WINRT_ASYNC_OP_FAILED;
              else
              {
                Result = WaitAsync(ai);
                if (Result == wclErrors.WCL_E_SUCCESS)
                {
                  IDevicePairingResult pr;
                  res = op.GetResults(out pr);
                  if (wclHelpers.Failed(res))
                    Result = 167958;
                  else
                  {
                    res = pr.get_Status(out DevicePairingResultStatus st);
                    if (wclHelpers.Failed(res))
                      st = DevicePairingResultStatus.DevicePairingResultStatus_Failed;

                    // The completion message is posted for every status obtained, failures
                    // included, before success is decided.
                    PairCompleted(st);

                    // AlreadyPaired counts as success but leaves JustPaired false.
                    bool Error = st != DevicePairingResultStatus.DevicePairingResultStatus_Paired && st != DevicePairingResultStatus.DevicePairingResultStatus_AlreadyPaired;
                    if (Error)
                      Result = 167959;
                    else
                    {
                      JustPaired = st == DevicePairingResultStatus.DevicePairingResultStatus_Paired;
                      Result = wclErrors.WCL_E_SUCCESS;
                    }
                  }
                }

                ai.Close();
              }
            }

            // The pairing-request handler is removed after every attempt, whatever the outcome.
            dcp.remove_PairingRequested(PairRequested);
          }
        }
      }

      return Result;
    }

    /// <summary>
    /// Maps a WinRT pairing status to a library error code and posts it as a pair-completed
    /// message. Paired maps to success, and any status not listed maps to WCL_E_WIFI_PAIR_FAILED.
    /// </summary>
    private void PairCompleted(DevicePairingResultStatus Status)
    {
      int Result;
      switch(Status)
      {
        case DevicePairingResultStatus.DevicePairingResultStatus_Paired:
          Result = wclErrors.WCL_E_SUCCESS;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_AlreadyPaired:
          Result = wclErrors.WCL_E_WIFI_PAIR_ALREADY_PAIRED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_NotReadyToPair:
          Result = wclErrors.WCL_E_WIFI_PAIR_NOT_READY;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_NotPaired:
          Result = wclErrors.WCL_E_WIFI_PAIR_NOT_PAIRED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_ConnectionRejected:
          Result = wclErrors.WCL_E_WIFI_PAIR_REJECTED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_TooManyConnections:
          Result = wclErrors.WCL_E_WIFI_PAIR_TO_MANY_CONN;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_HardwareFailure:
          Result = wclErrors.WCL_E_WIFI_PAIR_HARDWARE_FAILED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_AuthenticationTimeout:
          Result = wclErrors.WCL_E_WIFI_PAIR_AUTH_TIMEOUT;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_AuthenticationNotAllowed:
          Result = wclErrors.WCL_E_WIFI_PAIR_AUTH_NOT_ALLOWED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_AuthenticationFailure:
          Result = wclErrors.WCL_E_WIFI_PAIR_AUTH_FAILED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_NoSupportedProfiles:
          Result = wclErrors.WCL_E_WIFI_PAIR_NO_SUPPORTED_PROF;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_ProtectionLevelCouldNotBeMet:
          Result = wclErrors.WCL_E_WIFI_PAIR_PROTECTION_NOT_MET;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_AccessDenied:
          Result = wclErrors.WCL_E_WIFI_PAIR_ACCESS_DENIED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_InvalidCeremonyData:
          Result = wclErrors.WCL_E_WIFI_PAIR_INVALID_CEREMONY_DATA;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_PairingCanceled:
          Result = wclErrors.WCL_E_WIFI_PAIR_CANCELED;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_OperationAlreadyInProgress:
          Result = wclErrors.WCL_E_WIFI_PAIR_IN_PROGRESS;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_RequiredHandlerNotRegistered:
          Result = wclErrors.WCL_E_WIFI_PAIR_NO_HANDLER;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_RejectedByHandler:
          Result = wclErrors.WCL_E_WIFI_PAIR_REJECTED_BY_HANDLER;
          break;
        case DevicePairingResultStatus.DevicePairingResultStatus_RemoteDeviceHasAssociation:
          Result = wclErrors.WCL_E_WIFI_PAIR_REMOTE_HAS_ASSOC;
          break;
        default:
          Result = wclErrors.WCL_E_WIFI_PAIR_FAILED;
          break;
      }
      wclMessage m = new tordeVoDirectDevicePairCompletedMessage(FId, Result);
      FReceiver.Post(m, false);
      m.Release();
    }

    /// <summary>
    /// Removes the pairing and waits for it to finish. All errors are ignored, and legacy devices
    /// are skipped.
    /// </summary>
    private void Unpair()
    {
      if (!FLegacy)
      {
        int res = FPairing2.UnpairAsync(out IDeviceUnpairingResultAsyncOperation op);
        if (wclHelpers.Succeeded(res))
        {
          IAsyncInfo ai;
          try
          {
            ai = op as IAsyncInfo;
          }
          catch
          {
            ai = null;
          }
          if (ai != null)
          {
            WaitAsync(ai);
            ai.Close();
          }
        }
      }
    }

    /// <summary>
    /// In legacy mode with a known name, nothing is done. In legacy mode with an empty name, device
    /// information is created only to read the name. Otherwise both pairing interfaces are
    /// obtained. A failure to read the name stops the call before the pairing interfaces are
    /// requested.
    /// </summary>
    private int CreatePairingInterface()
    {
      if (FName == "" || !FLegacy)
      {
        int Result = CreateDeviceInformation(FId, out IDeviceInformation idi);
        if (Result == wclErrors.WCL_E_SUCCESS)
        {
          if (FName == "")
          {
            int res = idi.get_Name(out IntPtr HName);
            if (wclHelpers.Failed(res))
              Result = wclErrors.WCL_E_WIFI_GET_NAME_FAILED;
            else
            {
              FName = HStringToString(HName);
              DeleteHString(HName);
            }
          }

          if (Result == wclErrors.WCL_E_SUCCESS && !FLegacy)
          {
            IDeviceInformation2 idi2;
            try
            {
              idi2 = idi as IDeviceInformation2;
            }
            catch
            {
              idi2 = null;
            }
            if (idi2 == null)
              Result = wclErrors.WCL_E_WIFI_GET_DEVINFO2_FAILED;
            else
            {
              int res = idi2.get_Pairing(out FPairing);
              if (wclHelpers.Failed(res))
                Result = wclErrors.WCL_E_WIFI_PAIRING_FAILED;
              else
              {
                try
                {
                  FPairing2 = FPairing as IDeviceInformationPairing2;
                }
                catch
                {
                  FPairing2 = null;
                }
                if (FPairing2 == null)
                  Result = wclErrors.WCL_E_WIFI_PAIRING2_FAILED;
                else
                  Result = wclErrors.WCL_E_SUCCESS;

                // FPairing is cleared when the second interface is missing, so the two fields are
                // set together or not at all.
                if (Result != wclErrors.WCL_E_SUCCESS)
                  FPairing = null;
              }
            }
          }
        }

        return Result;
      }
      else
        return wclErrors.WCL_E_SUCCESS; // No pairing in Legacy mode
    }

    /// <summary>
    /// Only the references are dropped. No WinRT call is made here.
    /// </summary>
    private void DestroyPairingInterface()
    {
      if (!FLegacy)
      {
        FPairing2 = null;
        FPairing = null;
      }
    }

    /// <summary>
    /// Opens the WiFiDirectDevice for FId and registers a connection-status handler that reports to
    /// FReceiver. If the wait fails and the error code cannot be read, the WaitAsync result is
    /// returned unchanged.
    /// </summary>
    private int CreateDevice()
    {
      int Result = ActivateFactory(wclWinRt.WFD_DEVICE_CLASS, typeof(IWiFiDirectDeviceStatics).GUID, out IInspectable insp);
      if (Result == wclErrors.WCL_E_SUCCESS)
      {
        IWiFiDirectDeviceStatics wdds = insp as IWiFiDirectDeviceStatics;

        Result = StringToHString(FId, out IntPtr HDevId);
        if (Result == wclErrors.WCL_E_SUCCESS)
        {
          int res = wdds.FromIdAsync(HDevId, out IWiFiDirectDeviceAsyncOperation op);
          if (wclHelpers.Failed(res))
            Result = wclErrors.WCL_E_WIFI_CREATE_P2P_DEVICE_FAILED;
          else
          {
            IAsyncInfo ai;
            try
            {
              ai = op as IAsyncInfo;
            }
            catch
            {
              ai = null;
            }
            if (ai == null)
              Result = wclErrors.WCL_E_WINRT_ASYNC_OP_FAILED;
            else
            {
              Result = WaitAsync(ai);
              if (Result != wclErrors.WCL_E_SUCCESS)
              {
                if (wclHelpers.Succeeded(ai.get_ErrorCode(out int ErrorCode)))
                {
                  if (ErrorCode == unchecked((int)0x800705B4)) // Sometimes Windows WinRT reports this error, but starting to work in a few seconds
                    Result = wclErrors.WCL_E_WIFI_OBJECT_ISREG;
                  else
                    Result = wclErrors.WCL_E_WIFI_DEVICE_FROM_ID_FAILED;
                }
              }
              else
              {
                res = op.GetResults(out FDevice);
                if (wclHelpers.Failed(res))
                  Result = wclErrors.WCL_E_WIFI_P2P_GETRESULTS_FAILED;
                else
                {
                  if (FDevice == null)
                    Result = wclErrors.WCL_E_WIFI_DEVICE_GET_FAILED;
                  else
                  {
                    WiFiDirecDeviceEventHandler ddeh = new WiFiDirecDeviceEventHandler(FReceiver);
                    res = FDevice.add_ConnectionStatusChanged(ddeh, out FDeviceEvent);
                    if (wclHelpers.Failed(res))
                      Result = wclErrors.WCL_E_WIFI_ADD_EVENT_HANDLER_FAILED;
                    else
                      Result = wclErrors.WCL_E_SUCCESS;

                    // On a failed registration the device reference is dropped, so FDevice is
                    // never left set without a registered handler.
                    if (Result != wclErrors.WCL_E_SUCCESS)
                      FDevice = null;
                  }
                }
              }
              ai.Close();
            }
          }

          DeleteHString(HDevId);
        }
      }

      return Result;
    }

    /// <summary>
    /// Requires a non-null FDevice, which holds only after a successful CreateDevice. It
    /// unregisters the handler, closes the device, drops the reference, then runs a full collection
    /// and waits for finalizers, so wrappers dropped here are finalized before the method returns.
    /// </summary>
    private void DestroyDevice()
    {
      FDevice.remove_ConnectionStatusChanged(FDeviceEvent);
      FDeviceEvent.value = 0;
      
      IClosable c;
      try
      {
        c = FDevice as IClosable;
      }
      catch
      {
        c = null;
      }
      if (c != null)
        c.Close();
      FDevice = null;

      GC.Collect(GC.MaxGeneration);
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Only the first endpoint pair is read, and its canonical host name is returned. An empty
    /// vector gives WCL_E_WIFI_NO_DEVICE_ADDRESS.
    /// </summary>
    private int GetAddress(bool Local, out string Ip)
    {
      Ip = "";

      int res = FDevice.GetConnectionEndpointPairs(out IEndpointPairVectorView ev);
      if (wclHelpers.Failed(res))
        return wclErrors.WCL_E_WIFI_GET_ENDPOINTPAIR_FAILED;

      int Result;
      res = ev.get_Size(out uint vs);
      if (wclHelpers.Failed(res))
        Result = wclErrors.WCL_E_WIFI_GET_ENDPOINT_SIZE_FAILED;
      else
      {
        if (vs == 0)
          Result = wclErrors.WCL_E_WIFI_NO_DEVICE_ADDRESS;
        else
        {
          res = ev.GetAt(0, out IEndpointPair ep);
          if (wclHelpers.Failed(res))
            Result = wclErrors.WCL_E_WIFI_GET_ENDPOINT_FAILED;
          else
          {
            IHostName hn;
            if (Local) res = ep.get_LocalHostName(out hn);
            else res = ep.get_RemoteHostName(out hn);
            if (wclHelpers.Failed(res))
              Result = wclErrors.WCL_E_WIFI_GET_HOSTNAME_FAILED;
            else 
            {
              res = hn.get_CanonicalName(out IntPtr ip);
              if (wclHelpers.Failed(res))
                Result = wclErrors.WCL_E_WIFI_GET_CANONICAL_FAILED;
              else
              {
                Ip = HStringToString(ip);
                DeleteHString(ip);
                Result = wclErrors.WCL_E_SUCCESS;
              }
            }
          }
        }
      }

      return Result;
    }

    /// <summary>
    /// The remote address is read first. If the local read fails, the remote address is cleared,
    /// and the local address is already empty from its out initialisation, so both end up empty.
    /// </summary>
    private int GetAddresses()
    {
      int Result = GetAddress(false, out FRemoteAddress);
      if (Result == wclErrors.WCL_E_SUCCESS)
      {
        Result = GetAddress(true, out FLocalAddress);
        if (Result != wclErrors.WCL_E_SUCCESS)
          FRemoteAddress = "";
      }

      return Result;
    }

    /// <summary>
    /// Runs the connect steps in order: WinRT load, pairing interface, pair, device, addresses. The
    /// failure checks after each nested block unwind in reverse. For example, an address failure
    /// destroys the device, unpairs if this call paired, drops the pairing interfaces and unloads
    /// WinRT.
    /// </summary>
    private int InternalConnect()
    {
      int Result = Rt.Load();
      if (Result == wclErrors.WCL_E_SUCCESS)
      {
        Result = CreatePairingInterface();
        if (Result == wclErrors.WCL_E_SUCCESS)
        {
          Result = Pair(out bool Paired);
          if (Result == wclErrors.WCL_E_SUCCESS)
          {
            Result = CreateDevice();
            if (Result == wclErrors.WCL_E_SUCCESS)
            {
              Result = GetAddresses();
              if (Result == wclErrors.WCL_E_SUCCESS)
              {
                FConnectSucceeded = true;
                // The state moves to connected only if it is still connecting. If Disconnect
                // already switched it to disconnecting, it stays there, and FConnectSucceeded
                // records the success.
                lock (FStateLock)
                {
                  if (FState == tordeVoDirectDeviceState.dsConnecting)
                    FState = tordeVoDirectDeviceState.dsConnected;
                }
              }

              if (Result != wclErrors.WCL_E_SUCCESS)
                DestroyDevice();              
            }

            if (Result != wclErrors.WCL_E_SUCCESS & Paired)
              Unpair();
          }

          if (Result != wclErrors.WCL_E_SUCCESS)
            DestroyPairingInterface();
        }

        if (Result != wclErrors.WCL_E_SUCCESS)
          Rt.Unload();
      }

      return Result;
    }

    private void InternalDisconnect()
    {
      // Check and disconnect the device
      DestroyDevice();
      DestroyPairingInterface();
      Rt.Unload();
    }

    /// <summary>
    /// The connect result is posted first. The thread then waits for disconnection only after a
    /// success, since InternalConnect has already cleaned up after a failure. If Disconnect set the
    /// event early, the wait returns at once and the teardown follows.
    /// </summary>
    private void ThreadProc()
    {
      int ExitCode = InternalConnect();

      wclMessage m = new tordeVoDirectDeviceConnectedMessage(FId, ExitCode);
      FReceiver.Post(m, false);
      m.Release();

      if (ExitCode == wclErrors.WCL_E_SUCCESS)
      {
        Sync.WaitForSingleObject(FThreadEvent, Sync.INFINITE);
        InternalDisconnect();
      }
    }

    /// <summary>
    /// Allowed only from the disconnected state. On success the state stays connecting until the
    /// worker finishes. A failure to create the event or the thread returns the state to
    /// disconnected.
    /// </summary>
    internal int Connect()
    {
      if (FState != tordeVoDirectDeviceState.dsDisconnected)
        return wclErrors.WCL_E_WIFI_ALREADY_CONNECTED;

      FState = tordeVoDirectDeviceState.dsConnecting;
      FConnectSucceeded = false;

      FThreadEvent = wclCommon.Api.Win.Sync.CreateEvent(IntPtr.Zero, true, false, null);
      int Result;
      if (FThreadEvent == IntPtr.Zero)
        Result = wclErrors.WCL_E_WIFI_CREATE_P2P_EVENT_FAILED;
      else
      {
        try
        {
          FThread = new Thread(new ThreadStart(this.ThreadProc));
        }
        catch
        {
          FThread = null;
        }
        if (FThread == null)
          Result = wclErrors.WCL_E_WIFI_CREATE_P2P_THREAD_FAILED;
        else
        {
          FThread.Start();
          Result = wclErrors.WCL_E_SUCCESS;
        }

        if (Result != wclErrors.WCL_E_SUCCESS)
        {
          wclCommon.Api.Win.Common.CloseHandle(FThreadEvent);
          FThreadEvent = IntPtr.Zero;
        }
      }

      if (Result != wclErrors.WCL_E_SUCCESS)
        FState = tordeVoDirectDeviceState.dsDisconnected;

      return Result;
    }


    /// <summary>
    /// Throws for a null receiver or an empty identifier. An empty Name is filled in from device
    /// information during connect.
    /// </summary>
    public tordeVoDirectDevice(wclMessageReceiver Receiver, string Id, string Name = "", bool Legacy = false)
    {
      if (Receiver == null)
        throw new wclEInvalidArgument("Receiver parameter can not be nil.");
      if (Id == "")
        throw new wclEInvalidArgument("Id parameter can not be empty string.");

      this.FId = Id;
      this.FLegacy = Legacy;
      this.FLocalAddress = "";
      this.FName = Name;
      this.FRemoteAddress = "";
      this.FReceiver = Receiver;
      this.FState = tordeVoDirectDeviceState.dsDisconnected;

      this.FThread = null;
      this.FThreadEvent = IntPtr.Zero;

      this.FDevice = null;
      this.FDeviceEvent.value = 0;
      this.FPairing = null;
      this.FPairing2 = null;
    }

    /// <summary>
    /// Sets the thread event and blocks in Join until the worker has posted its result and torn
    /// down. A disconnected message is posted only if the device had connected, which the old state
    /// or FConnectSucceeded shows. After a failed connect, this call posts nothing.
    /// </summary>
    public int Disconnect()
    {
      if (FState == tordeVoDirectDeviceState.dsDisconnected || FState == tordeVoDirectDeviceState.dsDisconnecting)
        return wclErrors.WCL_E_WIFI_ALREADY_DISCONNECTED;

      tordeVoDirectDeviceState OldState;
      lock (FStateLock)
      {
        OldState = FState;
        FState = tordeVoDirectDeviceState.dsDisconnecting;
      }

      wclCommon.Api.Win.Sync.SetEvent(FThreadEvent);
      FThread.Join();
      FThread = null;
      wclCommon.Api.Win.Common.CloseHandle(FThreadEvent);
      FThreadEvent = IntPtr.Zero;

      FState = tordeVoDirectDeviceState.dsDisconnected;

      if (OldState == tordeVoDirectDeviceState.dsConnected || FConnectSucceeded)
      {
        wclMessage m = new tordeVoDirectDeviceDisconnectedMessage(FId);
        FReceiver.Post(m, false);
        m.Release();
      }

      return wclErrors.WCL_E_SUCCESS;
    }

    public string Id
    {
      get
      {
        return FId;
      }
    }

    public bool Legacy
    {
      get
      {
        return FLegacy;
      }
    }

    /// <summary>
    /// This address is set only by a successful connect, and nothing here clears it on disconnect.
    /// </summary>
    public string LocalAddress
    {
      get
      {
        return FLocalAddress;
      }
    }

    public string Name
    {
      get
      {
        return FName;
      }
    }

    public string RemoteAddress
    {
      get
      {
        return FRemoteAddress;
      }
    }

    /// <summary>
    /// The state is read without FStateLock.
    /// </summary>
    public tordeVoDirectDeviceState State
    {
      get
      {
        return FState;
      }
    }
  }
}
