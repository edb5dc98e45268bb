/*
 * Manages one outgoing connection to a device given by id. Connect opens the receiver, initializes
 * WLAN and starts connecting a single tordeVoDirectDevice held in FDevice. The connected and
 * disconnected overrides close the receiver and WLAN on failure or disconnect, then drop FDevice,
 * which leaves the client ready for another Connect.
 */
namespace tordeVo
{
    using wclCommon;

    public class tordeVoDirectClient : tordeVoDirectConnectionComponent
    {
        private const int MIN_OS_VERSION = 7;

        private const int WCL_E_INVALID_ARGUMENT = 65536;
        private const int WCL_E_WFD_UNSUPPORTED = 159747;
        private const int WCL_E_WFD_DEVICE_ALREADY_CONNECTED = 167936;
        private const int WCL_E_WFD_DEVICE_ALREADY_DISCONNECTED = 167937;
        private const int WCL_E_WFD_DISCONNECTED_BY_CLIENT = 167948;

        private tordeVoDirectDevice FDevice;

        protected override void HardwareRemoved()
        {
            Disconnect();
        }

        protected override tordeVoDirectDevice FindDevice(string Id)
        {
            if (FDevice == null)
                return null;

            if (FDevice.Id == Id)
                return FDevice;

            return null;
        }

        /// <summary>
        /// On failure the receiver and WLAN are released before the base raises the event, and
        /// FDevice is cleared afterwards only if the receiver is still closed.
        /// </summary>
        protected override void DoDeviceConnected(tordeVoDirectDevice Device, int Error)
        {
            if (Error != 0)
            {
                Receiver.Close();
                UninitWlan();
            }

            base.DoDeviceConnected(Device, Error);
            if ((Error != 0) && !Receiver.Listening)
                FDevice = null;
        }

        protected override void DoDeviceDisconnected(tordeVoDirectDevice Device, int Reason)
        {
            Receiver.Close();
            UninitWlan();
            base.DoDeviceDisconnected(Device, Reason);
            if (!Receiver.Listening)
                FDevice = null;
        }

        public tordeVoDirectClient()
            : base()
        {
            FDevice = null;
        }

        public int Connect(string Id)
        {
            if ((int)wclOsVersion.OsVersion < MIN_OS_VERSION)
                return WCL_E_WFD_UNSUPPORTED;

            // Only the empty string is rejected here.
            if (Id == "")
                return WCL_E_INVALID_ARGUMENT;

            if (FDevice != null)
                return WCL_E_WFD_DEVICE_ALREADY_CONNECTED;

            int result = Receiver.Open();
            if (result == 0)
            {
                result = InitWlan();
                if (result == 0)
                {
                    // The device is created with an empty name and legacy off. A failed Connect
                    // drops it and undoes WLAN and then the receiver, in reverse order of setup.
                    FDevice = new tordeVoDirectDevice(Receiver, Id, "", false);
                    result = FDevice.Connect();
                    if (result != 0)
                        FDevice = null;

                    if (result != 0)
                        UninitWlan();
                }

                if (result != 0)
                    Receiver.Close();
            }

            return result;
        }

        public int Disconnect()
        {
            // With no device, State is dsDisconnected, so this also covers the case where FDevice
            // is null.
            if (State == tordeVoDirectDeviceState.dsDisconnected || State == tordeVoDirectDeviceState.dsDisconnecting)
                return WCL_E_WFD_DEVICE_ALREADY_DISCONNECTED;

            tordeVoDirectDeviceState st = FDevice.State;
            // A connected device posts its disconnected message and a pairing one its completion,
            // which the receiver's thread would handle as well: the receiver is closed first, as
            // the advertiser's Stop does.
            Receiver.Close();
            FDevice.Disconnect();
            // A device that was still connecting gets a connection result of
            // WCL_E_WFD_DISCONNECTED_BY_CLIENT; any other gets a disconnect with reason 0.
            if (st == tordeVoDirectDeviceState.dsConnecting)
                DoDeviceConnected(FDevice, WCL_E_WFD_DISCONNECTED_BY_CLIENT);
            else
                DoDeviceDisconnected(FDevice, 0);

            return 0;
        }

        public string LocalAddress => FDevice != null ? FDevice.LocalAddress : "";

        public string RemoteAddress => FDevice != null ? FDevice.RemoteAddress : "";

        /// <summary>
        /// Reports dsDisconnected whenever no device is held.
        /// </summary>
        public tordeVoDirectDeviceState State => FDevice != null ? FDevice.State : tordeVoDirectDeviceState.dsDisconnected;
    }
}
