/*
 * Handles a custom-pairing request. It holds the request open with a deferral and creates a named
 * manual-reset event built from the device id and process id. It then posts a confirm, display-pin
 * or provide-pin message whose parameters carry that event name, and blocks the callback thread
 * until the event is set. Afterwards it accepts or declines based on the parameters that came
 * back. Once the deferral is obtained it is completed on every path. The result is -1 when the
 * event cannot be created or the request is not accepted.
 */
using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace tordeVo
{

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IDevicePairingRequestedEventHandler))]
[ComVisible(true)]
internal class WiFiDirectDevicePairRequestEventHandler : IDevicePairingRequestedEventHandler
{
    // PRIVATE DATA MEMBERS

    private wclMessageReceiver FReceiver;

    // PUBLIC METHODS

    [return: MarshalAs(UnmanagedType.I4)]
    public int Invoke([In] [MarshalAs(UnmanagedType.Interface)] IDeviceInformationCustomPairing sender, [In] [MarshalAs(UnmanagedType.Interface)] IDevicePairingRequestedEventArgs e)
    {
        IDeferral Deferral;
        // The deferral keeps the pairing request pending while this callback blocks on the answer;
        // without it the request could finish before Accept is called.
        int Res = e.GetDeferral(out Deferral);
        if (wclHelpers.Succeeded(Res))
        {
            IDeviceInformation Info;
            Res = e.get_DeviceInformation(out Info);
            if (wclHelpers.Succeeded(Res))
            {
                IntPtr DevId;
                Res = Info.get_Id(out DevId);
                if (wclHelpers.Succeeded(Res))
                {
                    string sDevId = Rt.HStringToString(DevId);
                    // For example, process id 1234 gives "000004D2", so the name is the device id
                    // followed by "_pair_000004D2". The answering side finds the event through
                    // this name, which the params carry.
                    string sEventName = sDevId + "_pair_" + Process.GetCurrentProcess().Id.ToString("X8");
                    // Manual-reset and initially unsignalled, so the wait below returns only after
                    // an explicit set.
                    IntPtr hEvent = Sync.CreateEvent(IntPtr.Zero, true, false, sEventName);
                    if (hEvent == IntPtr.Zero)
                        Res = -1;
                    else
                    {
                        wclMessage Msg = null;
                        tordeVoDirectPairConfirmParams Params = null;
                        tordeVoDirectPairPinParams PinParams = null;
                        DevicePairingKinds kind;
                        Res = e.get_PairingKind(out kind);
                        if (wclHelpers.Succeeded(Res))
                        {
                            IntPtr PinStr;
                            // Any other pairing kind leaves Msg null, so nothing is posted and the
                            // request is neither accepted nor waited on.
                            switch (kind)
                            {
                                case DevicePairingKinds.ConfirmOnly:
                                    Params = new tordeVoDirectPairConfirmParams(sEventName);
                                    Msg = new tordeVoDirectDevicePairConfirmMessage(sDevId, Params);
                                    break;

                                case DevicePairingKinds.DisplayPin:
                                    Res = e.get_Pin(out PinStr);
                                    if (wclHelpers.Succeeded(Res))
                                    {
                                        // The PIN shown to the user is copied into the params
                                        // before its HSTRING is freed.
                                        PinParams = new tordeVoDirectPairPinParams(sEventName, Rt.HStringToString(PinStr));
                                        Rt.DeleteHString(PinStr);
                                        Msg = new tordeVoDirectDevicePairDisplayPinMessage(sDevId, PinParams);
                                    }
                                    break;

                                case DevicePairingKinds.ProvidePin:
                                    // Starts with an empty PIN. The Pin value in these params is
                                    // read after the wait and passed to AcceptWithPin.
                                    PinParams = new tordeVoDirectPairPinParams(sEventName, "");
                                    Msg = new tordeVoDirectDevicePairProvidePinMessage(sDevId, PinParams);
                                    break;
                            }
                            if (Msg != null)
                            {
                                FReceiver.Post(Msg, false);
                                Msg.Release();
                                // Blocks this callback thread with no timeout until the event is
                                // signalled: by the answer, or as not processed when the message
                                // is dropped unanswered.
                                Sync.WaitForSingleObject(hEvent, Sync.INFINITE);
                                // Reset to -1 so that every path that does not accept reports
                                // failure.
                                Res = -1;
                                switch (kind)
                                {
                                    case DevicePairingKinds.ConfirmOnly:
                                        // Confirm-only needs both an affirmative answer and
                                        // Processed. The PIN kinds need only Processed.
                                        if (Params.Confirm && Params.Processed)
                                            Res = e.Accept();
                                        break;

                                    case DevicePairingKinds.DisplayPin:
                                        if (PinParams.Processed)
                                            Res = e.Accept();
                                        break;

                                    case DevicePairingKinds.ProvidePin:
                                        if (PinParams.Processed)
                                        {
                                            int R = Rt.StringToHString(PinParams.Pin, out PinStr);
                                            // If the PIN cannot be converted to an HSTRING, Res
                                            // stays -1 and the request is left unaccepted.
                                            if (R == 0)
                                            {
                                                Res = e.AcceptWithPin(PinStr);
                                                Rt.DeleteHString(PinStr);
                                            }
                                        }
                                        break;
                                }
                                // Only one of the two param objects is non-null, depending on the
                                // pairing kind; both checks release whichever was created.
                                if (Params != null)
                                    Params.Release();
                                if (PinParams != null)
                                    PinParams.Release();
                            }
                        }
                        // The named event is closed on every path after its creation, whether or
                        // not a message was posted.
                        Common.CloseHandle(hEvent);
                    }
                    Rt.DeleteHString(DevId);
                }
            }
            // Completing the deferral releases the pairing request. This runs on every path once
            // GetDeferral succeeded, including failures further in.
            Deferral.Complete();
        }
        return Res;
    }

    // PUBLIC

    public WiFiDirectDevicePairRequestEventHandler(wclMessageReceiver Receiver)
    {
        FReceiver = Receiver;
    }
}

}
