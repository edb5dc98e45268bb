// Stand-in for the registry of the simulated machine: HKEY_LOCAL_MACHINE as an in-memory tree,
// seeded from the "registry" part of the world. DWORDs are uint, REG_SZ a string, REG_MULTI_SZ a
// string array. A notification armed on a key handle is signaled by the next value written to the
// key; a write while none is armed stays pending on the handle and signals its next notification.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using wclCommon.Api.Win;

namespace Windows
{
    /// <summary>
    /// Open hands out a new handle on each call and maps it to its node. Every operation takes the
    /// FHandles lock, and Set and Notify set events only after that lock is released.
    /// </summary>
    public static class RegistryTree
    {
        private sealed class Watch
        {
            public IntPtr Event;
            public bool Pending;
        }

        private sealed class Node
        {
            public readonly Dictionary<string, Node> Keys = new Dictionary<string, Node>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<IntPtr, Watch> Watches = new Dictionary<IntPtr, Watch>();
        }

        private static Node FRoot = new Node();
        private static readonly Dictionary<IntPtr, Node> FHandles = new Dictionary<IntPtr, Node>();
        private static long FNextHandle = 0x2000;

        internal static void Seed(JsonElement Keys)
        {
            lock (FHandles)
            {
                FRoot = new Node();
                FHandles.Clear();
                if (Keys.ValueKind != JsonValueKind.Object)
                    return;
                foreach (JsonProperty Key in Keys.EnumerateObject())
                {
                    Node Node = Find(FRoot, Key.Name, true);
                    foreach (JsonProperty Value in Key.Value.EnumerateObject())
                        Node.Values[Value.Name] = Value.Value.ValueKind == JsonValueKind.Number ? Value.Value.GetUInt32() :
                            Value.Value.ValueKind == JsonValueKind.Array ? Value.Value.EnumerateArray().Select(v => v.GetString()).ToArray() :
                            (object)Value.Value.GetString();
                }
            }
        }

        private static Node Find(Node From, string Path, bool Create)
        {
            foreach (string Name in (Path ?? "").Split('\\', StringSplitOptions.RemoveEmptyEntries))
            {
                Node Next;
                if (!From.Keys.TryGetValue(Name, out Next))
                {
                    if (!Create)
                        return null;
                    Next = new Node();
                    From.Keys.Add(Name, Next);
                }
                From = Next;
            }
            return From;
        }

        private static Node Get(IntPtr Key)
        {
            Node Node;
            // Only HKEY_LOCAL_MACHINE is known as a predefined key: HKEY_CURRENT_USER and the
            // other predefined keys give ERROR_INVALID_HANDLE here, while Windows opens them.
            if (Key == Registry.HKEY_LOCAL_MACHINE)
                return FRoot;
            return FHandles.TryGetValue(Key, out Node) ? Node : null;
        }

        public static int Open(IntPtr Key, string SubKey, out IntPtr Result)
        {
            Result = IntPtr.Zero;
            lock (FHandles)
            {
                Node Parent = Get(Key);
                if (Parent == null)
                    return Registry.ERROR_INVALID_HANDLE;
                Node Node = Find(Parent, SubKey, false);
                if (Node == null)
                    return Registry.ERROR_FILE_NOT_FOUND;
                Result = (IntPtr)(FNextHandle += 4);
                FHandles.Add(Result, Node);
                return Registry.ERROR_SUCCESS;
            }
        }

        public static int Close(IntPtr Key)
        {
            lock (FHandles)
            {
                Node Node;
                if (!FHandles.Remove(Key, out Node))
                    return Registry.ERROR_INVALID_HANDLE;
                // Windows signals a notification event when its key handle is closed; here the
                // armed event is dropped without being set.
                Node.Watches.Remove(Key);
                return Registry.ERROR_SUCCESS;
            }
        }

        // A key with subkeys of its own is not deleted, as on Windows.
        public static int Delete(IntPtr Key, string SubKey)
        {
            lock (FHandles)
            {
                Node Parent = Get(Key);
                if (Parent == null)
                    return Registry.ERROR_INVALID_HANDLE;
                Node Node;
                if (!Parent.Keys.TryGetValue(SubKey, out Node))
                    return Registry.ERROR_FILE_NOT_FOUND;
                if (Node.Keys.Count > 0)
                    return Registry.ERROR_ACCESS_DENIED;
                Parent.Keys.Remove(SubKey);
                return Registry.ERROR_SUCCESS;
            }
        }

        public static int EnumKey(IntPtr Key, uint Index, out string Name)
        {
            Name = null;
            lock (FHandles)
            {
                Node Node = Get(Key);
                if (Node == null)
                    return Registry.ERROR_INVALID_HANDLE;
                if (Index >= Node.Keys.Count)
                    return Registry.ERROR_NO_MORE_ITEMS;
                Name = Node.Keys.Keys.ElementAt((int)Index);
                return Registry.ERROR_SUCCESS;
            }
        }

        public static int Query(IntPtr Key, string Name, out object Value)
        {
            Value = null;
            lock (FHandles)
            {
                Node Node = Get(Key);
                if (Node == null)
                    return Registry.ERROR_INVALID_HANDLE;
                return Node.Values.TryGetValue(Name ?? "", out Value) ? Registry.ERROR_SUCCESS : Registry.ERROR_FILE_NOT_FOUND;
            }
        }

        public static int Set(IntPtr Key, string Name, object Value)
        {
            List<IntPtr> Events = new List<IntPtr>();
            lock (FHandles)
            {
                Node Node = Get(Key);
                if (Node == null)
                    return Registry.ERROR_INVALID_HANDLE;
                Node.Values[Name ?? ""] = Value;
                foreach (Watch Watch in Node.Watches.Values)
                {
                    if (Watch.Event == IntPtr.Zero)
                        Watch.Pending = true;
                    else
                        Events.Add(Watch.Event);
                    Watch.Event = IntPtr.Zero;
                }
            }
            foreach (IntPtr Event in Events)
                Sync.SetEvent(Event);
            return Registry.ERROR_SUCCESS;
        }

        /// <summary>
        /// There is no filter or subtree flag as in RegNotifyChangeKeyValue: only Set on this very
        /// key signals, and creating or deleting subkeys never does.
        /// </summary>
        public static int Notify(IntPtr Key, IntPtr Event)
        {
            lock (FHandles)
            {
                Node Node = Get(Key);
                if (Node == null)
                    return Registry.ERROR_INVALID_HANDLE;
                Watch Watch;
                if (!Node.Watches.TryGetValue(Key, out Watch))
                    Node.Watches.Add(Key, Watch = new Watch());
                if (!Watch.Pending)
                {
                    Watch.Event = Event;
                    return Registry.ERROR_SUCCESS;
                }
                Watch.Pending = false;
            }
            Sync.SetEvent(Event);
            return Registry.ERROR_SUCCESS;
        }
    }
}
