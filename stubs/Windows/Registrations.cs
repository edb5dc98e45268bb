// Stand-in for what the Windows machine has installed: the DLLs the library loads, the COM classes
// it creates and the WinRT runtime classes it activates, each mapped to its stand-in here.
namespace Windows
{
    public static class Registrations
    {
        static Registrations()
        {
            World.AddLibrary("wlanapi.dll", typeof(WlanApi));
            wclCommon.Api.Win.Rt.Register("Windows.Networking.Connectivity.NetworkInformation", () => new Tethering.NetworkInformation(), null);
            wclCommon.Api.Win.Rt.Register("Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager", () => new Tethering.ManagerStatics(), null);
            World.AddComClass(tordeVo.Api.NetCfg.CLSID_CNetCfg, () => new NetConfig());
            World.AddLibrary("Iphlpapi.dll", typeof(Iphlpapi));

            // Wi-Fi Direct (WiFiDirect.cs, DeviceEnumeration.cs, Credentials.cs)
            wclCommon.Api.Win.Rt.Register("Windows.Devices.WiFiDirect.WiFiDirectDevice", () => new WiFiDirect.DeviceStatics(), null);
            wclCommon.Api.Win.Rt.Register("Windows.Devices.Enumeration.DeviceInformation", () => new DeviceEnumeration.Statics(), null);
            wclCommon.Api.Win.Rt.Register("Windows.Devices.WiFiDirect.WiFiDirectConnectionParameters", null, () => new WiFiDirect.ConnectionParameters());
            wclCommon.Api.Win.Rt.Register("Windows.Devices.WiFiDirect.WiFiDirectAdvertisementPublisher", null, () => new WiFiDirect.Publisher());
            wclCommon.Api.Win.Rt.Register("Windows.Devices.WiFiDirect.WiFiDirectConnectionListener", null, () => new WiFiDirect.ConnectionListener());
            wclCommon.Api.Win.Rt.Register("Windows.Security.Credentials.PasswordCredential", null, () => new PasswordCredential());
        }

        // Runs the registrations once, before the first lookup.
        public static void Run()
        {
        }
    }
}
