using System;
using wclCommon;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.IpHlpApi;
using static wclCommon.Api.Win.Registry;
using static wclCommon.Api.Win.Sync;
using static wclCommon.Api.Win.WinErr;
using static wclCommon.Api.Win.WinSvc;
using static wclCommon.Api.Win.WlanSvc;

namespace tordeVo
{
    // IpMonitor notifies of the IP settings change
    sealed class IpMonitor
    {
        Guid FId;                         // interface ID
        IntPtr FInitEvent;           // the initialization, when creates thread, event
        bool FInitResult;            // the initialization status
        wclMessageReceiver FReceiver;     // the owner receiver
        IntPtr FTermEvent;           // the termination event
        System.Threading.Thread FThread;       // the thread

        // reads the IP settings
        // Key is the interface ip key
        // Ip will contain the IP settings
        // returns false if an error has occured
        bool ReadIpSettings(IntPtr Key, ref tordeVoIpSettings Ip)
        {
            // If this first read fails, the address fields are left untouched and false is
            // returned.
            if (tordeVo.Ip.ReadDhcpEnabled(Key, out Ip.Static) != WCL_E_SUCCESS)
                return false;

            if (Ip.Static)
                return tordeVo.Ip.ReadStaticIp(Key, out Ip.Address, out Ip.Mask, out Ip.Gateway,
                    out Ip.Dns1, out Ip.Dns2) == WCL_E_SUCCESS;
            else
                return tordeVo.Ip.ReadDhcpIp(Key, out Ip.Address, out Ip.Mask, out Ip.Gateway,
                    out Ip.Dns1, out Ip.Dns2) == WCL_E_SUCCESS;
        }

        // the thread procedure
        void ThreadProc()
        {
            IntPtr key = IntPtr.Zero;
            // Auto-reset and initially non-signalled, so each registry notification wakes the wait
            // once and then re-arms itself.
            IntPtr regEvent = CreateEvent(IntPtr.Zero, false, false, null);

            if (regEvent == IntPtr.Zero)
                FInitResult = false;
            else
            {
                // The key is opened only when the event exists. On failure the event is closed so
                // the thread leaves nothing open.
                FInitResult = Ip.OpenIpSettingsKey(FId, true, out key) == WCL_E_SUCCESS;
                if (!FInitResult)
                {
                    Common.CloseHandle(regEvent);
                    regEvent = IntPtr.Zero;
                }
            }

            // Signalled only after FInitResult is final, so whoever waits on FInitEvent reads a
            // settled result. It is signalled on every path, so that waiter never hangs.
            SetEvent(FInitEvent);

            if (FInitResult)
            {
                // The termination event sits at index 0. When both are signalled, the wait reports
                // the lowest index, so a stop request wins over a pending change.
                IntPtr[] waitEvents = { FTermEvent, regEvent };
                tordeVoIpSettings newIp = new tordeVoIpSettings(); // the new IP settings
                tordeVoIpSettings oldIp = new tordeVoIpSettings(); // the last IP settings
                wclMessage message;

                // Empty strings as the previous state make the first notice carry blank old values
                // against the current settings.
                oldIp.Static = false;
                oldIp.Address = "";
                oldIp.Mask = "";
                oldIp.Gateway = "";
                oldIp.Dns1 = "";
                oldIp.Dns2 = "";

                ReadIpSettings(key, ref newIp);

                // The initial notice is sent only when someone is listening. The baseline is taken
                // either way.
                if (FReceiver.HasListeners)
                {
                    message = new tordeVoIpChangedMessage(FId, oldIp, newIp);
                    FReceiver.Post(message, false);
                    message.Release();
                }

                oldIp = newIp;

                while (true)
                {
                    // wait for changes
                    RegNotifyChangeKeyValue(key, false, REG_NOTIFY_CHANGE_LAST_SET, regEvent, true);

                    // uint.MaxValue waits with no timeout, so the loop leaves only through the
                    // termination event.
                    uint result = WaitForMultipleObjects(2, waitEvents, false, uint.MaxValue);

                    if (result == WCL_WAIT_OBJECT_0)
                        // termination signal
                        break;
                    else if (result == WCL_WAIT_OBJECT_0 + 1)
                    {
                        // registry changed
                        ReadIpSettings(key, ref newIp);

                        // Registry writes that leave every field unchanged produce no notice.
                        if ((newIp.Static != oldIp.Static) || (newIp.Address != oldIp.Address) ||
                            (newIp.Mask != oldIp.Mask) || (newIp.Gateway != oldIp.Gateway) ||
                            (newIp.Dns1 != oldIp.Dns1) || (newIp.Dns2 != oldIp.Dns2))
                        {
                            if (FReceiver.HasListeners)
                            {
                                message = new tordeVoIpChangedMessage(FId, oldIp, newIp);
                                FReceiver.Post(message, false);
                                message.Release();
                            }

                            // The reported settings become the baseline for the next comparison.
                            oldIp = newIp;
                            continue;
                        }
                    }
                }

                // The key and event are released only after the loop ends, on the monitor thread
                // that opened them.
                RegCloseKey(key);
                Common.CloseHandle(regEvent);
            }
        }

        /// <summary>
        /// The interface ID.
        /// </summary>
        public Guid Id { get { return FId; } }
        /// <summary>
        /// Creates a new instance of the IP settings monitor.
        /// </summary>
        /// <remarks>
        /// The Start method creates a thread.<br />
        /// The thread will monitor the IP settings changes and notifies of any changes.
        /// </remarks>
        /// <param name="Id">The interface ID.</param>
        /// <param name="Receiver">The message receiver.</param>
        /// <exception cref="wclCommon.wclEInvalidArgument">Receiver is nil.</exception>
        public IpMonitor(Guid Id, wclMessageReceiver Receiver)
        {
            if (Receiver == null)
                throw new wclEInvalidArgument("Message receiver must be valid.");

            FId = Id;
            FInitEvent = IntPtr.Zero;
            FInitResult = true;
            FReceiver = Receiver;
            FTermEvent = IntPtr.Zero;
            FThread = null;
        }

        /// <summary>
        /// Starts the IP settings monitoring.
        /// </summary>
        /// <remarks>
        /// This function creates the thread and waits until it has opened the interface IP key.<br />
        /// Returns False if the monitoring could not be started.<br />
        /// Returns True otherwise.<br />
        /// </remarks>
        public bool Start()
        {
            // returns False if the thread is already running
            if (FTermEvent != IntPtr.Zero) return false;

            FTermEvent = CreateEvent(IntPtr.Zero, false, false, null);
            if (FTermEvent == IntPtr.Zero) return false;

            FInitEvent = CreateEvent(IntPtr.Zero, false, false, null);
            if (FInitEvent == IntPtr.Zero)
                FInitResult = false;
            else
            {
                FThread = new System.Threading.Thread(ThreadProc);
                FThread.IsBackground = true;
                FThread.Start();

                // The thread signals the event on every path once FInitResult is final.
                WaitForSingleObject(FInitEvent, INFINITE);
                Common.CloseHandle(FInitEvent);
                FInitEvent = IntPtr.Zero;

                // A thread that failed to initialize has already left its procedure.
                if (!FInitResult)
                {
                    FThread.Join();
                    FThread = null;
                }
            }

            if (!FInitResult)
            {
                Common.CloseHandle(FTermEvent);
                FTermEvent = IntPtr.Zero;
            }

            return FInitResult;
        }

        /// <summary>
        /// Stops the IP settings monitoring.
        /// </summary>
        /// <remarks>
        /// This function signals the thread to stop and waits until it has been fully terminated.<br />
        /// Returns False if the thread is not running.<br />
        /// Returns True otherwise.<br />
        /// </remarks>
        public bool Stop()
        {
            // returns False if thread is not created
            if (FTermEvent == IntPtr.Zero) return false;

            // stops the thread
            SetEvent(FTermEvent);
            // Join ensures the thread has closed its key and registry event before the termination
            // event it waits on is closed.
            FThread.Join();
            FThread = null;

            // delete the event
            Common.CloseHandle(FTermEvent);
            FTermEvent = IntPtr.Zero;

            return true;
        }
    }
}
