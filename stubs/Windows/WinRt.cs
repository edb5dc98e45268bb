// Stand-in for the Windows Runtime plumbing the runtime classes of this folder share: IInspectable
// on every object, async operations that run on the stand-in's own threads (the library waits on
// them through IAsyncInfo), the vector views the library reads by index, and event sources that
// keep the library's handlers and hand out snapshots, so handlers are called outside the world
// lock.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using wclCommon.Api.Win;
using static tordeVo.Api.WinRtWfd;

namespace Windows
{
    internal static class WinRt
    {
        public const int E_NOTIMPL = unchecked((int)0x80004001);
        public const int E_POINTER = unchecked((int)0x80004003);
        public const int E_BOUNDS = unchecked((int)0x8000000B);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int E_ACCESSDENIED = unchecked((int)0x80070005);
        public const int E_ILLEGAL_METHOD_CALL = unchecked((int)0x8000000E);
        public const int E_ELEMENT_NOT_FOUND = unchecked((int)0x80070490);

        // Work of the Windows side that runs on its own thread.
        public static void Background(ThreadStart Work)
        {
            new Thread(Work) { IsBackground = true, Name = "WinRT" }.Start();
        }
    }

    // The IInspectable slots every runtime object has; the library calls none of them.
    internal class RtObject : Rt.IInspectable
    {
        public int GetIids(out uint iidCount, out Guid[] iids) { iidCount = 0; iids = null; return WinRt.E_NOTIMPL; }
        public int GetRuntimeClassName(out IntPtr className) { className = IntPtr.Zero; return WinRt.E_NOTIMPL; }
        public int GetTrustLevel(out Rt.TrustLevel trust) { trust = Rt.TrustLevel.BaseTrust; return WinRt.E_NOTIMPL; }
    }

    // An async operation: Run starts its work on a thread of the stand-in; the HRESULT the work
    // returns decides Completed or Error. Typed operations add GetResults.
    internal class RtAsync : RtObject, Rt.IAsyncInfo
    {
        private Rt.AsyncStatus FStatus = Rt.AsyncStatus.Started;
        private int FError;

        protected void Run(Func<int> Work)
        {
            WinRt.Background(() =>
            {
                int Hr = Work();
                lock (this)
                {
                    FStatus = Hr < 0 ? Rt.AsyncStatus.Error : Rt.AsyncStatus.Completed;
                    FError = Hr < 0 ? Hr : 0;
                }
            });
        }

        // The result may be read once the operation completed.
        protected int Results()
        {
            lock (this)
                return FStatus == Rt.AsyncStatus.Completed ? 0 : WinRt.E_ILLEGAL_METHOD_CALL;
        }

        public int get_Status(out Rt.AsyncStatus status)
        {
            lock (this)
                status = FStatus;
            return 0;
        }

        public int get_ErrorCode(out int errorCode)
        {
            lock (this)
                errorCode = FError;
            return 0;
        }

        public int Close()
        {
            return 0;
        }
    }

    // An IVectorView of the runtime objects the library reads by index: host names, endpoint
    // pairs, device informations and the clients of the hotspot.
    internal sealed class RtList : RtObject, Rt.IHostNameVectorView, Rt.IEndpointPairVectorView, Rt.IDeviceInformationVectorView,
        INetworkOperatorTetheringClientVectorView
    {
        private readonly object[] FItems;

        public RtList(object[] Items)
        {
            FItems = Items;
        }

        private int At<T>(uint Index, out T Item) where T : class
        {
            Item = Index < FItems.Length ? (T)FItems[Index] : null;
            return Item != null ? 0 : WinRt.E_BOUNDS;
        }

        public int GetAt(uint index, out Rt.IHostName item) { return At(index, out item); }
        public int GetAt(uint index, out Rt.IEndpointPair item) { return At(index, out item); }
        public int GetAt(uint index, out Rt.IDeviceInformation item) { return At(index, out item); }
        public int GetAt(uint index, out INetworkOperatorTetheringClient item) { return At(index, out item); }

        public int get_Size(out uint size)
        {
            size = (uint)FItems.Length;
            return 0;
        }

        public int IndexOf(INetworkOperatorTetheringClient item, out uint index, out bool found) { index = 0; found = false; return WinRt.E_NOTIMPL; }
        public int GetMany(uint startIndex, uint capacity, IntPtr[] items, out uint actual) { actual = 0; return WinRt.E_NOTIMPL; }
    }

    // The handlers of one event, by registration token.
    internal sealed class RtEvent<T> where T : class
    {
        private static long FNextToken = 0;
        private readonly Dictionary<long, T> FHandlers = new Dictionary<long, T>();

        public int Add(T Handler, out Rt.EventRegistrationToken Token)
        {
            Token = new Rt.EventRegistrationToken();
            if (Handler == null)
                return WinRt.E_INVALIDARG;
            Token.value = Interlocked.Increment(ref FNextToken);
            lock (FHandlers)
                FHandlers.Add(Token.value, Handler);
            return 0;
        }

        public int Remove(Rt.EventRegistrationToken Token)
        {
            lock (FHandlers)
                FHandlers.Remove(Token.value);
            return 0;
        }

        public void Clear()
        {
            lock (FHandlers)
                FHandlers.Clear();
        }

        public bool Empty
        {
            get { lock (FHandlers) return FHandlers.Count == 0; }
        }

        // The handlers registered now; the caller invokes them outside any lock.
        public T[] Handlers
        {
            get { lock (FHandlers) return FHandlers.Values.ToArray(); }
        }
    }
}
