// Stand-in for the network configuration COM class of Windows (CLSID_CNetCfg, INetCfg and
// INetCfgLock on one object): the network adapters of the world ("netcfg" part) with their device
// status, characteristics, display names and binding paths, the machine-wide write lock, and
// binding changes that Apply commits (Uninitialize drops the ones not applied). Strings handed back
// are CoTaskMem UTF-16, freed by the caller. Members the library doesn't call return E_NOTIMPL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using static tordeVo.Api.NetCfg;

namespace Windows
{
    /// <summary>
    /// Unlike Windows, where the network configuration write lock is held across processes, here it
    /// is one owner field in the world's shared Machine, waited on through Monitor on World.Lock.
    /// Each NetConfig keeps its own initialized and locked flags and its pending binding changes,
    /// which Apply writes into the shared bindings.
    /// </summary>
    internal sealed class NetConfig : INetCfg, INetCfgLock
    {
        private const int S_OK = 0;
        private const int S_FALSE = 1;
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private const int E_INVALIDARG = unchecked((int)0x80070057);

        private sealed class Binding
        {
            public string Token;
            public bool Enabled = true;
        }

        private sealed class Adapter
        {
            public Guid Id;
            public string Name;
            public COMPONENT_CHARACTERISTICS Characteristics;
            public uint Status;
            public List<Binding> Paths;
        }

        // The network configuration of the machine, made from the world.
        private sealed class Machine
        {
            public readonly List<Adapter> Adapters = new List<Adapter>();
            public NetConfig Owner;
            public string Holder = "";

            public Machine()
            {
                foreach (JsonElement A in WlanApi.Items(World.Section("netcfg"), "adapters"))
                {
                    Guid Id = Guid.Parse(A.GetProperty("guid").GetString());
                    Adapters.Add(new Adapter
                    {
                        Id = Id,
                        Name = A.GetProperty("name").GetString(),
                        Characteristics = (COMPONENT_CHARACTERISTICS)A.GetProperty("characteristics").GetUInt32(),
                        Status = A.TryGetProperty("status", out JsonElement S) ? S.GetUInt32() : 0,
                        // Each path is given from its top component down; it ends at the adapter.
                        Paths = WlanApi.Items(A, "bindings").Select(b => new Binding
                            { Token = b.GetString() + "->{" + Id.ToString().ToUpper() + "}" }).ToList()
                    });
                }
            }
        }

        private static Machine State { get { return World.Part(() => new Machine()); } }

        private bool FInitialized;
        private bool FLocked;
        private readonly Dictionary<Binding, bool> FChanges = new Dictionary<Binding, bool>();

        public int Initialize(IntPtr pvReserved)
        {
            lock (World.Lock)
            {
                if (FInitialized)
                    return NETCFG_E_ALREADY_INITIALIZED;
                FInitialized = true;
            }
            return S_OK;
        }

        public int Uninitialize()
        {
            lock (World.Lock)
            {
                if (!FInitialized)
                    return NETCFG_E_NOT_INITIALIZED;
                FInitialized = false;
                FChanges.Clear();
            }
            return S_OK;
        }

        public int Apply()
        {
            lock (World.Lock)
            {
                if (!FInitialized)
                    return NETCFG_E_NOT_INITIALIZED;
                if (!FLocked)
                    return NETCFG_E_NO_WRITE_LOCK;
                foreach (KeyValuePair<Binding, bool> Change in FChanges)
                    Change.Key.Enabled = Change.Value;
                FChanges.Clear();
            }
            return S_OK;
        }

        /// <summary>
        /// Windows discards the pending binding changes here; this stub leaves FChanges as it is,
        /// so only Apply or Uninitialize clear them.
        /// </summary>
        public int Cancel() { return E_NOTIMPL; }

        public int EnumComponents(Guid pguidClass, out IEnumNetCfgComponent ppenumComponent)
        {
            ppenumComponent = null;
            lock (World.Lock)
            {
                if (!FInitialized)
                    return NETCFG_E_NOT_INITIALIZED;
                // The world has network adapters only; the other classes have no components.
                List<INetCfgComponent> List = new List<INetCfgComponent>();
                if (pguidClass == GUID_DEVCLASS_NET)
                    List.AddRange(State.Adapters.Select(a => new Component(this, a)));
                ppenumComponent = new ComponentList(List);
            }
            return S_OK;
        }

        public int FindComponent(string pszwInfId, out INetCfgComponent pComponent) { pComponent = null; return E_NOTIMPL; }
        public int QueryNetCfgClass(Guid pguidClass, Guid riid, out IntPtr ppvObject) { ppvObject = IntPtr.Zero; return E_NOTIMPL; }

        // One write lock for the machine. A caller that can't get it in time gets S_FALSE and the
        // description of the holder.
        public int AcquireWriteLock(uint cmsTimeout, string pszwClientDescription, out IntPtr ppszwClientDescription)
        {
            ppszwClientDescription = IntPtr.Zero;
            lock (World.Lock)
            {
                if (FInitialized)
                    return NETCFG_E_ALREADY_INITIALIZED;
                DateTime End = DateTime.UtcNow.AddMilliseconds(cmsTimeout);
                while (State.Owner != null && State.Owner != this)
                {
                    TimeSpan Left = End - DateTime.UtcNow;
                    if (Left <= TimeSpan.Zero)
                    {
                        ppszwClientDescription = Marshal.StringToCoTaskMemUni(State.Holder);
                        return S_FALSE;
                    }
                    System.Threading.Monitor.Wait(World.Lock, Left);
                }
                Machine M = State;
                M.Owner = this;
                M.Holder = pszwClientDescription ?? "";
                FLocked = true;
            }
            return S_OK;
        }

        public int ReleaseWriteLock()
        {
            lock (World.Lock)
            {
                if (!FLocked)
                    return S_FALSE;
                FLocked = false;
                Machine M = State;
                if (M.Owner == this)
                {
                    M.Owner = null;
                    M.Holder = "";
                    System.Threading.Monitor.PulseAll(World.Lock);
                }
            }
            return S_OK;
        }

        public int IsWriteLocked(out IntPtr ppszwClientDescription) { ppszwClientDescription = IntPtr.Zero; return E_NOTIMPL; }

        private sealed class Component : INetCfgComponent, INetCfgComponentBindings
        {
            private readonly NetConfig FOwner;
            private readonly Adapter FAdapter;

            public Component(NetConfig Owner, Adapter Adapter)
            {
                FOwner = Owner;
                FAdapter = Adapter;
            }

            public int GetDisplayName(out IntPtr ppszwDisplayName)
            {
                ppszwDisplayName = Marshal.StringToCoTaskMemUni(FAdapter.Name);
                return S_OK;
            }

            public int GetCharacteristics(out COMPONENT_CHARACTERISTICS pdwCharacteristics)
            {
                pdwCharacteristics = FAdapter.Characteristics;
                return S_OK;
            }

            public int GetInstanceGuid(out Guid pGuid)
            {
                pGuid = FAdapter.Id;
                return S_OK;
            }

            public int GetDeviceStatus(out uint pulStatus)
            {
                pulStatus = FAdapter.Status;
                return S_OK;
            }

            // An adapter is the lowest component: every path of it lies above it.
            public int EnumBindingPaths(uint dwFlags, out IEnumNetCfgBindingPath ppIEnum)
            {
                ppIEnum = null;
                if (dwFlags == (uint)ENUM_BINDING_PATHS_FLAGS.EBP_BELOW)
                    ppIEnum = new PathList(new List<INetCfgBindingPath>());
                else if (dwFlags == (uint)ENUM_BINDING_PATHS_FLAGS.EBP_ABOVE)
                    lock (World.Lock)
                        ppIEnum = new PathList(FAdapter.Paths.Select(p => (INetCfgBindingPath)new Path(FOwner, p)).ToList());
                else
                    return E_INVALIDARG;
                return S_OK;
            }

            public int SetDisplayName(string pszwDisplayName) { return E_NOTIMPL; }
            public int GetHelpText(out IntPtr pszwHelpText) { pszwHelpText = IntPtr.Zero; return E_NOTIMPL; }
            public int GetId(out IntPtr ppszwId) { ppszwId = IntPtr.Zero; return E_NOTIMPL; }
            public int GetPnpDevNodeId(out IntPtr ppszwDevNodeId) { ppszwDevNodeId = IntPtr.Zero; return E_NOTIMPL; }
            public int GetClassGuid(out Guid pGuid) { pGuid = Guid.Empty; return E_NOTIMPL; }
            public int GetBindName(out IntPtr ppszwBindName) { ppszwBindName = IntPtr.Zero; return E_NOTIMPL; }
            public int OpenParamKey(out IntPtr phkey) { phkey = IntPtr.Zero; return E_NOTIMPL; }
            public int RaisePropertyUi(IntPtr hwndParent, uint dwFlags, IntPtr punkContext) { return E_NOTIMPL; }
            public int BindTo(INetCfgComponent pnccItem) { return E_NOTIMPL; }
            public int UnbindFrom(INetCfgComponent pnccItem) { return E_NOTIMPL; }
            public int SupportsBindingInterface(uint dwFlags, string pszwInterfaceName) { return E_NOTIMPL; }
            public int IsBoundTo(INetCfgComponent pnccItem) { return E_NOTIMPL; }
            public int IsBindableTo(INetCfgComponent pnccItem) { return E_NOTIMPL; }
            public int MoveBefore(INetCfgBindingPath pncbItemSrc, INetCfgBindingPath pncbItemDest) { return E_NOTIMPL; }
            public int MoveAfter(INetCfgBindingPath pncbItemSrc, INetCfgBindingPath pncbItemDest) { return E_NOTIMPL; }
        }

        private sealed class Path : INetCfgBindingPath
        {
            private readonly NetConfig FOwner;
            private readonly Binding FBinding;

            public Path(NetConfig Owner, Binding Binding)
            {
                FOwner = Owner;
                FBinding = Binding;
            }

            public int GetPathToken(out IntPtr ppszwPathToken)
            {
                ppszwPathToken = Marshal.StringToCoTaskMemUni(FBinding.Token);
                return S_OK;
            }

            // The change waits for Apply; only the holder of the write lock may make it.
            public int Enable(bool fEnable)
            {
                lock (World.Lock)
                {
                    if (!FOwner.FInitialized)
                        return NETCFG_E_NOT_INITIALIZED;
                    if (!FOwner.FLocked)
                        return NETCFG_E_NO_WRITE_LOCK;
                    FOwner.FChanges[FBinding] = fEnable;
                }
                return S_OK;
            }

            public int IsSamePathAs(INetCfgBindingPath pPath) { return E_NOTIMPL; }
            public int IsSubPathOf(INetCfgBindingPath pPath) { return E_NOTIMPL; }
            public int IsEnabled() { return E_NOTIMPL; }
            public int GetOwner(out INetCfgComponent ppComponent) { ppComponent = null; return E_NOTIMPL; }
            public int GetDepth(out uint pcInterfaces) { pcInterfaces = 0; return E_NOTIMPL; }
            public int EnumBindingInterfaces(out IEnumNetCfgBindingInterface ppenumInterface) { ppenumInterface = null; return E_NOTIMPL; }
        }

        // The enumerators hand out one item per Next; S_FALSE with none fetched ends the list.
        private class Items<T> where T : class
        {
            private readonly List<T> FItems;
            private int FNext;

            public Items(List<T> List) { FItems = List; }

            /// <summary>
            /// Windows enumerators fill up to celt items in one Next call; here any count other
            /// than one gives E_INVALIDARG, so items must be asked for one at a time.
            /// </summary>
            protected int Take(uint celt, out T rgelt, out uint pceltFetched)
            {
                rgelt = null;
                pceltFetched = 0;
                if (celt != 1)
                    return E_INVALIDARG;
                if (FNext >= FItems.Count)
                    return S_FALSE;
                rgelt = FItems[FNext++];
                pceltFetched = 1;
                return S_OK;
            }

            public int Reset() { FNext = 0; return S_OK; }
            public int Skip(uint celt) { return E_NOTIMPL; }
        }

        private sealed class ComponentList : Items<INetCfgComponent>, IEnumNetCfgComponent
        {
            public ComponentList(List<INetCfgComponent> List) : base(List) { }
            public int Next(uint celt, out INetCfgComponent rgelt, out uint pceltFetched) { return Take(celt, out rgelt, out pceltFetched); }
            public int Clone(out IEnumNetCfgComponent ppenum) { ppenum = null; return E_NOTIMPL; }
        }

        private sealed class PathList : Items<INetCfgBindingPath>, IEnumNetCfgBindingPath
        {
            public PathList(List<INetCfgBindingPath> List) : base(List) { }
            public int Next(uint celt, out INetCfgBindingPath rgelt, out uint pceltFetched) { return Take(celt, out rgelt, out pceltFetched); }
            public int Clone(out IEnumNetCfgBindingPath ppenum) { ppenum = null; return E_NOTIMPL; }
        }
    }
}
