using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using System;
using System.Runtime.InteropServices;

namespace tordeVo
{

/// <summary>
/// Receives the watcher's Stopped callback and sets the event the discovery thread waits on
/// before it removes its handlers.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IDeviceWatcherEventHandler))]
[ComVisible(true)]
internal class DeviceWatcherStoppedEventHandler : IDeviceWatcherEventHandler
{
    // PRIVATE DATA MEMBERS

    private IntPtr FEvent;

    // PUBLIC METHODS

    /// <summary>
    /// Runs on a WinRT thread; it only sets the event.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I4)]
    int IDeviceWatcherEventHandler.Invoke([In] [MarshalAs(UnmanagedType.Interface)] IDeviceWatcher sender, [In] [MarshalAs(UnmanagedType.Interface)] IInspectable e)
    {
        Sync.SetEvent(FEvent);
        return 0;
    }

    // PUBLIC

    public DeviceWatcherStoppedEventHandler(IntPtr StopEvent)
    {
        if (StopEvent == IntPtr.Zero)
            throw new wclECritical("The event parameter can not be NULL.");
        FEvent = StopEvent;
    }
}
}
