/*
 * Serves as the callback object for two device-watcher events. Each Added notification reads the
 * device's id and name and posts a found message with both to the receiver. EnumerationCompleted
 * only signals the event handle passed in, which the discovery thread waits on to learn that
 * enumeration has ended. The constructor rejects a null receiver or a zero event handle with
 * wclECritical.
 */
using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using System;
using System.Runtime.InteropServices;

namespace tordeVo
{

[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IDeviceInformationEventHandler))]
[ComVisible(true)]
internal class WiFiDirectDeviceDiscoveringEventsHandler : IDeviceInformationEventHandler, IDeviceWatcherEventHandler
{
    // PRIVATE DATA MEMBERS

    private wclMessageReceiver FReceiver;
    /// <summary>
    /// Event handle owned by the caller; this object only signals it and never closes it.
    /// </summary>
    private IntPtr FEvent;

    // PUBLIC METHODS

    [return: MarshalAs(UnmanagedType.I4)]
    int IDeviceInformationEventHandler.Invoke([In] [MarshalAs(UnmanagedType.Interface)] IDeviceWatcher sender, [In] [MarshalAs(UnmanagedType.Interface)] IDeviceInformation e)
    {
        IntPtr pstr;
        int Res = e.get_Id(out pstr);
        if (wclHelpers.Succeeded(Res))
        {
            string id = Rt.HStringToString(pstr);
            // The id HSTRING is freed right after conversion, so the same pointer variable can be
            // reused for the name.
            Rt.DeleteHString(pstr);
            Res = e.get_Name(out pstr);
            if (wclHelpers.Succeeded(Res))
            {
                string name = Rt.HStringToString(pstr);
                Rt.DeleteHString(pstr);
                // A message is posted only when both id and name were read; a failed read drops
                // the device silently.
                wclMessage msg = new tordeVoDirectDeviceFoundMessage(id, name);
                FReceiver.Post(msg, false);
                msg.Release();
            }
        }
        // Unlike the completion callback, this one returns the failing HRESULT of the id or name
        // read to the watcher.
        return Res;
    }

    [return: MarshalAs(UnmanagedType.I4)]
    int IDeviceWatcherEventHandler.Invoke([In] [MarshalAs(UnmanagedType.Interface)] IDeviceWatcher sender, [In] [MarshalAs(UnmanagedType.Interface)] IInspectable e)
    {
        // Only sets the event. The waiting thread then stops the watcher and reports completion.
        Sync.SetEvent(FEvent);
        return 0;
    }

    // PUBLIC

    public WiFiDirectDeviceDiscoveringEventsHandler(wclMessageReceiver Receiver, IntPtr Event)
	{

        if (Receiver == null)
            throw new wclECritical("The Receiver parameter can not be null.");
        if (Event == IntPtr.Zero)
            throw new wclECritical("The event parameter can not be NULL.");
        FReceiver = Receiver;
        FEvent = Event;
    }
}
}
