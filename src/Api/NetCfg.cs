/*
 * Declares, for .NET COM interop, the Windows network configuration engine: its HRESULT codes,
 * device class GUIDs, component INF ids, flag enums, the OBO_TOKEN structure and the COM
 * interfaces. A caller creates the engine from CLSID_CNetCfg. To make changes, it takes an
 * INetCfgLock write lock, then calls Initialize. From there it walks components with
 * EnumComponents or FindComponent and reaches bindings, class setup and binding paths. The session
 * ends with Apply or Cancel and then Uninitialize. Every method keeps its native HRESULT as an int
 * through PreserveSig, so no exception is raised on failure and callers must test each return code
 * themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace tordeVo.Api
{
  // Declares managed prototypes for unmanaged functions.
  internal static class NetCfg
  {
    /// <summary>
    /// Parts of an HRESULT: bit 31 is the severity, bits 16 to 26 are the facility, and the low
    /// word is the code. FACILITY_ITF (4) is the facility that every NETCFG code below carries.
    /// </summary>
    private const int SEVERITY_SUCCESS = 0;
    private const int SEVERITY_ERROR = 1;
    private const int FACILITY_ITF = 4;

    // From netcfgx.h/Winerror.h
    public const int NETCFG_S_REBOOT = 303136;
    /// <summary>
    /// The NETCFG_S values are positive success codes written in decimal. For example, 303136 is
    /// 0x0004A020: severity 0, facility 4, code 0xA020. NETCFG_S_REBOOT therefore succeeds but
    /// still asks for a restart. A test of hr == 0 would take these for something else, so test hr
    /// &gt;= 0 for success and compare exactly to tell them apart.
    /// </summary>
    public const int NETCFG_S_DISABLE_QUERY = 303138;
    public const int NETCFG_S_STILL_REFERENCED = 303139;
    public const int NETCFG_S_CAUSED_SETUP_CHANGE = 303140;
    public const int NETCFG_S_COMMIT_NOW = 303141;
    /// <summary>
    /// Error codes set bit 31. 0x8004A020 has severity 1, facility 4 and the same low word 0xA020
    /// as NETCFG_S_REBOOT, so the two groups differ only in severity. unchecked is needed because
    /// these hex literals exceed int.MaxValue.
    /// </summary>
    public const int NETCFG_E_ALREADY_INITIALIZED = unchecked((int)0x8004A020);
    public const int NETCFG_E_NOT_INITIALIZED = unchecked((int)0x8004A021);
    public const int NETCFG_E_IN_USE = unchecked((int)0x8004A022);
    public const int NETCFG_E_NO_WRITE_LOCK = unchecked((int)0x8004A024);
    public const int NETCFG_E_NEED_REBOOT = unchecked((int)0x8004A025);
    public const int NETCFG_E_ACTIVE_RAS_CONNECTIONS = unchecked((int)0x8004A026);
    public const int NETCFG_E_ADAPTER_NOT_FOUND = unchecked((int)0x8004A027);
    public const int NETCFG_E_COMPONENT_REMOVED_PENDING_REBOOT = unchecked((int)0x8004A028);
    public const int NETCFG_E_MAX_FILTER_LIMIT = unchecked((int)0x8004A029);
    public const int NETCFG_E_VMSWITCH_ACTIVE_OVER_ADAPTER = unchecked((int)0x8004A02A);
    public const int NETCFG_E_DUPLICATE_INSTANCEID = unchecked((int)0x8004A02B);

    // Class GUIDs
    public static readonly Guid CLSID_CNetCfg = new Guid(0x5b035261, 0x40f9, 0x11d1, 0xaa, 0xec, 0x00, 0x80, 0x5f,
        0xc1, 0x27, 0x0e);
    /// <summary>
    /// Device setup class GUIDs, passed as pguidClass to INetCfg.EnumComponents or QueryNetCfgClass
    /// to pick adapters, services, protocols or clients. The four differ only in their first field.
    /// </summary>
    public static readonly Guid GUID_DEVCLASS_NET = new Guid(0x4d36e972, 0xe325, 0x11ce, 0xbf, 0xc1, 0x08, 0x00, 0x2b,
        0xe1, 0x03, 0x18);
    public static readonly Guid GUID_DEVCLASS_NETSERVICE = new Guid(0x4d36e974, 0xe325, 0x11ce, 0xbf, 0xc1, 0x08,
        0x00, 0x2b, 0xe1, 0x03, 0x18);
    public static readonly Guid GUID_DEVCLASS_NETTRANS = new Guid(0x4d36e975, 0xe325, 0x11ce, 0xbf, 0xc1, 0x08, 0x00,
        0x2b, 0xe1, 0x03, 0x18);
    public static readonly Guid GUID_DEVCLASS_NETCLIENT = new Guid(0x4d36e973, 0xe325, 0x11ce, 0xbf, 0xc1, 0x08, 0x00,
        0x2b, 0xe1, 0x03, 0x18);

    // CIDs
    public const string NETCFG_SERVICE_CID_MS_SERVER = "ms_server";
    /// <summary>
    /// Component ids are INF ids passed as pszwInfId to FindComponent or Install. GetId reports the
    /// same kind of id for an installed component.
    /// </summary>
    public const string NETCFG_SERVICE_CID_MS_WLBS = "ms_wlbs";
    public const string NETCFG_SERVICE_CID_MS_PSCHED = "ms_pschedpc";
    public const string NETCFG_SERVICE_CID_MS_NETBIOS = "ms_netbios";
    public const string NETCFG_TRANS_CID_MS_APPLETALK = "ms_appletalk";
    public const string NETCFG_TRANS_CID_MS_NETBEUI = "ms_netbeui";
    public const string NETCFG_TRANS_CID_MS_NETMON = "ms_netmon";
    public const string NETCFG_TRANS_CID_MS_NWIPX = "ms_nwipx";
    public const string NETCFG_TRANS_CID_MS_NWSPX = "ms_nwspx";
    public const string NETCFG_TRANS_CID_MS_TCPIP = "ms_tcpip";
    public const string NETCFG_CLIENT_CID_MS_MSClient = "ms_msclient";

    /// <summary>
    /// Bit mask read through INetCfgComponent.GetCharacteristics, and a component can carry several
    /// bits at once. For example, 0x0000000A is NCF_SOFTWARE_ENUMERATED | NCF_HIDDEN, so test
    /// single bits with &amp; rather than comparing the whole value with ==.
    /// </summary>
    [Flags]
    public enum COMPONENT_CHARACTERISTICS : uint
    {
      NCF_VIRTUAL = 0x00000001,
      NCF_SOFTWARE_ENUMERATED = 0x00000002,
      NCF_PHYSICAL = 0x00000004,
      NCF_HIDDEN = 0x00000008,
      NCF_NO_SERVICE = 0x00000010,
      NCF_NOT_USER_REMOVABLE = 0x00000020,
      NCF_MULTIPORT_INSTANCED_ADAPTER = 0x00000040,
      NCF_HAS_UI = 0x00000080,
      NCF_SINGLE_INSTANCE = 0x00000100,
      NCF_FILTER = 0x00000400,
      NCF_DONTEXPOSELOWER = 0x00001000,
      NCF_HIDE_BINDING = 0x00002000,
      NCF_NDIS_PROTOCOL = 0x00004000,
      NCF_FIXED_BINDING = 0x00020000,
      NCF_LW_FILTER = 0x00040000,
    }

    /// <summary>
    /// Chooses whether EnumBindingPaths lists paths above or below the component. The enum is int
    /// while the dwFlags parameter is uint, so callers cast it.
    /// </summary>
    public enum ENUM_BINDING_PATHS_FLAGS
    {
      EBP_ABOVE = 0x00000001,
      EBP_BELOW = 0x00000002,
    }

    /// <summary>
    /// The layout must match the native OBO_TOKEN field for field. Type goes as a 4-byte value and
    /// fRegistered as a 4-byte BOOL, not a 1-byte bool. Reordering the fields or setting Pack
    /// would shift every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OBO_TOKEN
    {
      /// <summary>
      /// Type decides which later fields the engine reads: OBO_COMPONENT uses pncc, OBO_SOFTWARE
      /// uses the manufacturer, product and display name strings, and OBO_USER needs neither.
      /// </summary>
      [MarshalAs(UnmanagedType.U4)]
      public OBO_TOKEN_TYPE Type;
      [MarshalAs(UnmanagedType.Interface)]
      public INetCfgComponent pncc;
      [MarshalAs(UnmanagedType.LPWStr)]
      public string pszwManufacturer;
      [MarshalAs(UnmanagedType.LPWStr)]
      public string pszwProduct;
      [MarshalAs(UnmanagedType.LPWStr)]
      public string pszwDisplayName;
      [MarshalAs(UnmanagedType.Bool)]
      public bool fRegistered;
    }

    /// <summary>
    /// Values start at 1, so a default OBO_TOKEN has Type 0, which matches none of them. Set Type
    /// before passing a token.
    /// </summary>
    public enum OBO_TOKEN_TYPE
    {
      OBO_USER = 1,
      OBO_COMPONENT = 2,
      OBO_SOFTWARE = 3,
    }

    /// <summary>
    /// Passed, cast to uint, as RaisePropertyUi dwFlags. NCRP_QUERY_PROPERTY_UI only asks whether
    /// property pages exist, and NCRP_SHOW_PROPERTY_UI displays them.
    /// </summary>
    public enum NCRP_FLAGS
    {
      NCRP_QUERY_PROPERTY_UI = 0x00000001,
      NCRP_SHOW_PROPERTY_UI = 0x00000002,
    }

    /// <summary>
    /// Passed, cast to uint, as SupportsBindingInterface dwFlags to ask about the component's lower
    /// or upper edge.
    /// </summary>
    public enum SUPPORTS_BINDING_INTERFACE_FLAGS
    {
      NCF_LOWER = 0x00000001,
      NCF_UPPER = 0x00000002,
    }

    /// <summary>
    /// Each [Guid] is the interface IID used when casting or calling QueryInterface. With ComImport
    /// and InterfaceIsIUnknown, methods map to vtable slots in declared order after the three
    /// IUnknown slots. Reordering, inserting or removing a method therefore calls the wrong native
    /// function.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE90-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumNetCfgBindingInterface
    {
      /// <summary>
      /// rgelt receives a single interface, so each call asks for celt 1. The call returns S_OK (0)
      /// when an element is fetched, and S_FALSE (1) with pceltFetched 0 at the end. A loop must
      /// therefore stop on hr != 0, not only on hr &lt; 0.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Next(
              [In, MarshalAs(UnmanagedType.U4)] uint celt,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgBindingInterface rgelt,
              [MarshalAs(UnmanagedType.U4)] out uint pceltFetched
          );

      /// <summary>
      /// Skip advances the position and returns S_FALSE if fewer than celt items remain.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Skip(
              [In, MarshalAs(UnmanagedType.U4)] uint celt
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Reset();

      /// <summary>
      /// Clone yields a second enumerator starting at the same position, so the two can advance
      /// separately.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Clone(
              [MarshalAs(UnmanagedType.Interface)] out IEnumNetCfgBindingInterface ppenum
          );
    }

    /// <summary>
    /// Follows the same Next, Skip, Reset and Clone contract, yielding binding paths. Each fetched
    /// path is its own COM reference, which the caller may release with Marshal.ReleaseComObject
    /// when done.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE91-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumNetCfgBindingPath
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Next(
              [In, MarshalAs(UnmanagedType.U4)] uint celt,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgBindingPath rgelt,
              [MarshalAs(UnmanagedType.U4)] out uint pceltFetched
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Skip(
              [In, MarshalAs(UnmanagedType.U4)] uint celt);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Reset();

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Clone(
              [MarshalAs(UnmanagedType.Interface)] out IEnumNetCfgBindingPath ppenum
          );
    }

    /// <summary>
    /// Returned by INetCfg.EnumComponents and INetCfgClass.EnumComponents. It yields one component
    /// for each Next call with celt 1.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE92-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumNetCfgComponent
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Next(
              [In, MarshalAs(UnmanagedType.U4)] uint celt,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent rgelt,
              [MarshalAs(UnmanagedType.U4)] out uint pceltFetched
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Skip(
              [In, MarshalAs(UnmanagedType.U4)] uint celt
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Reset();

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Clone(
              [MarshalAs(UnmanagedType.Interface)] out IEnumNetCfgComponent ppenum
          );
    }


    /// <summary>
    /// Obtained by creating CLSID_CNetCfg. Initialize must succeed before any other call, and a
    /// second Initialize gives NETCFG_E_ALREADY_INITIALIZED. Changes stay pending until Apply
    /// writes them or Cancel drops them.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE93-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfg
    {
      /// <summary>
      /// pvReserved is IntPtr.Zero. To write, acquire INetCfgLock on this same object first;
      /// changes made without the lock can fail with NETCFG_E_NO_WRITE_LOCK.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Initialize(
              [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Uninitialize();

      /// <summary>
      /// Apply may return NETCFG_S_REBOOT, a success that still needs a restart before it takes
      /// full effect.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Apply();

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Cancel();


      /// <summary>
      /// LPStruct on a Guid passes a pointer to it, matching the native const GUID* parameter.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int EnumComponents(
              [In, MarshalAs(UnmanagedType.LPStruct)] Guid pguidClass,
              [MarshalAs(UnmanagedType.Interface)] out IEnumNetCfgComponent ppenumComponent
          );

      /// <summary>
      /// Returns S_FALSE with a null component when no component has that INF id, so check the out
      /// value as well as hr.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int FindComponent(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwInfId,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent pComponent
          );

      /// <summary>
      /// ppvObject is a raw pointer to the interface named by riid, such as the IID of INetCfgClass
      /// or INetCfgClassSetup. Wrap it with Marshal.GetObjectForIUnknown, then Marshal.Release the
      /// raw pointer.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int QueryNetCfgClass(
              [In, MarshalAs(UnmanagedType.LPStruct)] Guid pguidClass,
              [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid,
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppvObject
          );
    }

    [ComImport]
    [Guid("C0E8AE94-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgBindingInterface
    {
      /// <summary>
      /// String results come back as IntPtr because the engine allocates them. Read them with
      /// Marshal.PtrToStringUni and free them with Marshal.FreeCoTaskMem, or the memory leaks. The
      /// same holds for every IntPtr string out below.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetName(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwInterfaceName
          );

      /// <summary>
      /// A binding interface joins the component above it to the one below it within a path.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetUpperComponent(
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetLowerComponent(
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppnccItem
          );
    }


    [ComImport]
    [Guid("C0E8AE96-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgBindingPath
    {
      /// <summary>
      /// IsSamePathAs, IsSubPathOf and IsEnabled answer with S_OK for yes and S_FALSE for no, not a
      /// bool, so compare hr to 0.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int IsSamePathAs(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgBindingPath pPath
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int IsSubPathOf(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgBindingPath pPath
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int IsEnabled();

      /// <summary>
      /// fEnable goes to native code as a 4-byte BOOL. The change stays pending until
      /// INetCfg.Apply.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Enable(
              [In, MarshalAs(UnmanagedType.Bool)] bool fEnable
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetPathToken(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwPathToken
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetOwner(
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppComponent
          );

      /// <summary>
      /// The depth is the number of binding interfaces in the path, the count that
      /// EnumBindingInterfaces yields.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetDepth(
              [MarshalAs(UnmanagedType.U4)] out uint pcInterfaces
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int EnumBindingInterfaces(
              [MarshalAs(UnmanagedType.Interface)] out IEnumNetCfgBindingInterface ppenumInterface
          );
    }


    /// <summary>
    /// Reached through QueryNetCfgClass with a device class GUID, so its lookups only cover that
    /// one class.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE97-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgClass
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int FindComponent(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwInfId,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int EnumComponents(
              [MarshalAs(UnmanagedType.Interface)] out IEnumNetCfgComponent ppenumComponent
          );
    }

    /// <summary>
    /// Also reached through QueryNetCfgClass. It installs and removes components of one class and
    /// needs the write lock.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE9D-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgClassSetup
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int SelectAndInstall(
              [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hwndParent,
              [In, MarshalAs(UnmanagedType.LPStruct)] ref OBO_TOKEN pOboToken,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppnccItem
          );

      /// <summary>
      /// For a plain install, dwSetupFlags and dwUpgradeFromBuildNo are 0 and the answer file
      /// strings are null. The token records on whose behalf the component is installed.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Install(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwInfId,
              [In, MarshalAs(UnmanagedType.LPStruct)] ref OBO_TOKEN pOboToken,
              [In, MarshalAs(UnmanagedType.U4)] uint dwSetupFlags,
              [In, MarshalAs(UnmanagedType.U4)] uint dwUpgradeFromBuildNo,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwAnswerFile,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwAnswerSections,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppnccItem
          );

      /// <summary>
      /// While other holders still reference the component, the call returns
      /// NETCFG_S_STILL_REFERENCED. pmszwRefs then points to an engine-allocated multi-string of
      /// their names, freed with Marshal.FreeCoTaskMem.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int DeInstall(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgComponent pComponent,
              [In, MarshalAs(UnmanagedType.LPStruct)] ref OBO_TOKEN pOboToken,
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr pmszwRefs
          );
    }

    /// <summary>
    /// Repeats the three INetCfgClassSetup methods first because managed COM interfaces do not
    /// inherit vtable slots. This keeps UpdateNonEnumeratedComponent at slot index 6, after
    /// IUnknown's three and those three.
    /// </summary>
    [ComImport]
    [Guid("C0E8AEA0-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgClassSetup2
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int SelectAndInstall(
              [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hwndParent,
              [In, MarshalAs(UnmanagedType.LPStruct)] ref OBO_TOKEN pOboToken,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Install(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwInfId,
              [In, MarshalAs(UnmanagedType.LPStruct)] ref OBO_TOKEN pOboToken,
              [In, MarshalAs(UnmanagedType.U4)] uint dwSetupFlags,
              [In, MarshalAs(UnmanagedType.U4)] uint dwUpgradeFromBuildNo,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwAnswerFile,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwAnswerSections,
              [MarshalAs(UnmanagedType.Interface)] out INetCfgComponent ppnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int DeInstall(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgComponent pComponent,
              [In, MarshalAs(UnmanagedType.LPStruct)] ref OBO_TOKEN pOboToken,
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr pmszwRefs
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int UpdateNonEnumeratedComponent(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgComponent pIComp,
              [In, MarshalAs(UnmanagedType.U4)] uint dwSetupFlags,
              [In, MarshalAs(UnmanagedType.U4)] uint dwUpgradeFromBuildNo
          );
    }


    /// <summary>
    /// Each getter fills one out value. String results are engine-allocated memory that the caller
    /// frees.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE99-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgComponent
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetDisplayName(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwDisplayName
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int SetDisplayName(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwDisplayName
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetHelpText(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr pszwHelpText
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetId(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwId
          );

      /// <summary>
      /// Result is a COMPONENT_CHARACTERISTICS bit mask, marshaled as a 4-byte unsigned value.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetCharacteristics(
              [MarshalAs(UnmanagedType.U4)] out COMPONENT_CHARACTERISTICS pdwCharacteristics
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetInstanceGuid(
              out Guid pGuid
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetPnpDevNodeId(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwDevNodeId
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetClassGuid(
              out Guid pGuid
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetBindName(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwBindName
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetDeviceStatus(
              [MarshalAs(UnmanagedType.U4)] out uint pulStatus
          );

      /// <summary>
      /// phkey is an open registry handle that the caller closes with RegCloseKey.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int OpenParamKey(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr phkey
          );

      /// <summary>
      /// punkContext may be IntPtr.Zero. With NCRP_QUERY_PROPERTY_UI, S_OK means property pages
      /// exist and S_FALSE means none.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int RaisePropertyUi(
              [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hwndParent,
              [In, MarshalAs(UnmanagedType.U4)] uint dwFlags,
              [In, MarshalAs(UnmanagedType.SysInt)] IntPtr punkContext
          );
    }

    [ComImport]
    [Guid("C0E8AE9E-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgComponentBindings
    {
      /// <summary>
      /// Obtained by casting an INetCfgComponent. BindTo, UnbindFrom and the Move calls change the
      /// pending configuration, while IsBoundTo and IsBindableTo answer with S_OK or S_FALSE.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int BindTo(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgComponent pnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int UnbindFrom(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgComponent pnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int SupportsBindingInterface(
              [In, MarshalAs(UnmanagedType.U4)] uint dwFlags,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwInterfaceName
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int IsBoundTo(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgComponent pnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int IsBindableTo(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgComponent pnccItem
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int EnumBindingPaths(
              [In, MarshalAs(UnmanagedType.U4)] uint dwFlags,
              [MarshalAs(UnmanagedType.Interface)] out IEnumNetCfgBindingPath ppIEnum
          );

      /// <summary>
      /// MoveBefore and MoveAfter reorder paths owned by this component. A null destination moves
      /// the source to the head or tail of the order.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int MoveBefore(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgBindingPath pncbItemSrc,
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgBindingPath pncbItemDest
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int MoveAfter(
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgBindingPath pncbItemSrc,
              [In, MarshalAs(UnmanagedType.Interface)] INetCfgBindingPath pncbItemDest
          );
    }


    /// <summary>
    /// Cast from the same object that will be initialized. Acquire the lock before
    /// INetCfg.Initialize and release it after Uninitialize.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE9F-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgLock
    {
      /// <summary>
      /// cmsTimeout is in milliseconds. If another client holds the lock, the call returns S_FALSE
      /// and ppszwClientDescription names that holder in engine-allocated memory the caller frees.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int AcquireWriteLock(
              [In, MarshalAs(UnmanagedType.U4)] uint cmsTimeout,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pszwClientDescription,
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwClientDescription
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int ReleaseWriteLock();

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int IsWriteLocked(
              [MarshalAs(UnmanagedType.SysInt)] out IntPtr ppszwClientDescription
          );
    }


    /// <summary>
    /// Writes a value under a section and key of an answer file. The four methods differ only in
    /// the form the value takes.
    /// </summary>
    [ComImport]
    [Guid("C0E8AE98-306E-11d1-AACF-00805FC1270E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetCfgSysPrep
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int HrSetupSetFirstDword(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszSection,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszKey,
              [In, MarshalAs(UnmanagedType.U4)] uint dwValue
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int HrSetupSetFirstString(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszSection,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszKey,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszValue
          );

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int HrSetupSetFirstStringAsBool(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszSection,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszKey,
              [In, MarshalAs(UnmanagedType.Bool)] bool fValue
          );

      /// <summary>
      /// pmszValue is a multi-string: entries separated by '\0' with an extra '\0' at the end,
      /// built into one C# string before marshaling.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int HrSetupSetFirstMultiSzField(
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszSection,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pwszKey,
              [In, MarshalAs(UnmanagedType.LPWStr)] string pmszValue
          );
    }
  }
}
