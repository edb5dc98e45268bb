// Stand-in for the Windows machine the library runs on. The machine starts from world.json (next
// to the assembly) or from the file the environment variable WINDOWS_WORLD names; each stand-in
// (WLAN service, registry, WinRT and COM classes) keeps its own part of the state and changes it
// when the library calls it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Windows
{
    public static class World
    {
        private static JsonElement FRoot;
        private static readonly Dictionary<Type, object> FParts = new Dictionary<Type, object>();
        private static readonly Dictionary<string, Type> FLibraries = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<Guid, Func<object>> FComClasses = new Dictionary<Guid, Func<object>>();

        public static readonly object Lock = new object();

        static World()
        {
            string Path = Environment.GetEnvironmentVariable("WINDOWS_WORLD");
            if (string.IsNullOrEmpty(Path))
                Path = System.IO.Path.Combine(AppContext.BaseDirectory, "world.json");
            Load(Path);
        }

        // Starts the machine again from a world file: every stand-in drops its state.
        public static void Load(string Path)
        {
            lock (Lock)
            {
                using (JsonDocument Doc = JsonDocument.Parse(File.ReadAllText(Path)))
                    FRoot = Doc.RootElement.Clone();
                FParts.Clear();
                RegistryTree.Seed(Section("registry"));
            }
        }

        // The part of the world file that one stand-in starts from (an empty object when absent).
        public static JsonElement Section(string Name)
        {
            JsonElement Value;
            lock (Lock)
            {
                if (FRoot.TryGetProperty(Name, out Value))
                    return Value;
            }
            using (JsonDocument Doc = JsonDocument.Parse("{}"))
                return Doc.RootElement.Clone();
        }

        // The state of one stand-in, made from the world on first use after a Load.
        public static T Part<T>(Func<T> Make) where T : class
        {
            lock (Lock)
            {
                object Value;
                if (!FParts.TryGetValue(typeof(T), out Value))
                {
                    Value = Make();
                    FParts[typeof(T)] = Value;
                }
                return (T)Value;
            }
        }

        public static wclCommon.wclOsVersion.wclOsVersionType OsVersion
        {
            get { return (wclCommon.wclOsVersion.wclOsVersionType)Int("os", "version", 7); }
        }

        public static int OsBuild { get { return Int("os", "build", 19045); } }
        public static bool OsIot { get { return Int("os", "iot", 0) != 0; } }
        public static bool IsAdmin { get { return Int("os", "admin", 1) != 0; } }

        private static int Int(string Section, string Name, int Default)
        {
            JsonElement Value;
            if (World.Section(Section).TryGetProperty(Name, out Value))
                return Value.ValueKind == JsonValueKind.True ? 1 : Value.ValueKind == JsonValueKind.False ? 0 : Value.GetInt32();
            return Default;
        }

        // Stand-ins for DLLs and COM classes put themselves here.
        public static void AddLibrary(string Name, Type Exports)
        {
            lock (FLibraries)
                FLibraries[Name] = Exports;
        }

        public static Type FindLibrary(string Name)
        {
            Registrations.Run();
            Type Exports;
            lock (FLibraries)
                return FLibraries.TryGetValue(Path.GetFileName(Name), out Exports) ? Exports : null;
        }

        public static void AddComClass(Guid ClassId, Func<object> Create)
        {
            lock (FComClasses)
                FComClasses[ClassId] = Create;
        }

        public static object CreateComObject(Guid ClassId)
        {
            Registrations.Run();
            Func<object> Create;
            lock (FComClasses)
                return FComClasses.TryGetValue(ClassId, out Create) ? Create() : null;
        }
    }
}
