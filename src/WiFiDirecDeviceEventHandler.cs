/*
 * Listens for connection-status changes on a Wi-Fi Direct device. When the device reports
 * Disconnected, it reads the device id, posts a disconnect message carrying that id to the
 * receiver given at construction, and frees the id string.
 */
using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using static tordeVo.Api.WinRtWfd;
using System;
using System.Runtime.InteropServices;

namespace tordeVo
{

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IWiFiDirectDeviceEventHandler))]
[ComVisible(true)]
internal class WiFiDirecDeviceEventHandler : IWiFiDirectDeviceEventHandler
{
    // PRIVATE DATA MEMBERS

    private wclMessageReceiver FReceiver;

    // PUBLIC METHODS

    [return: MarshalAs(UnmanagedType.I4)]
    public int Invoke([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectDevice sender, [In] [MarshalAs(UnmanagedType.Interface)] IInspectable e)
    {
        WiFiDirectConnectionStatus Status;
        int Res = sender.get_ConnectionStatus(out Status);
        // Other statuses, and a failed status read, post nothing.
        if (wclHelpers.Succeeded(Res) && Status == WiFiDirectConnectionStatus.WiFiDirectConnectionStatus_Disconnected)
        {
            IntPtr DevId;
            Res = sender.get_DeviceId(out DevId);
            if (wclHelpers.Succeeded(Res))
            {
                string sDevId = Rt.HStringToString(DevId);
                wclMessage Msg = new tordeVoDirectDeviceDisconnectMessage(sDevId);
                FReceiver.Post(Msg, false);
                // The message is released right after posting, so this handler keeps no reference
                // to it once the receiver has it.
                Msg.Release();
                Rt.DeleteHString(DevId);
            }
        }
        // Returns 0 even when a read fails, so the event source never sees an error from this
        // callback.
        return 0;
    }

    // PUBLIC

    public WiFiDirecDeviceEventHandler(wclMessageReceiver Receiver)
    {
        FReceiver = Receiver;
    }
}

}
