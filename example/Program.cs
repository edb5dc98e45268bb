// Connects a Wi-Fi interface to a network with tordeVoClient and prints each result code.
//   dotnet run --project example -- <interface GUID> <SSID> [<profile name>]
// Without a profile name the profile named like the SSID is used. The connection itself completes
// later: its outcome arrives through tordeVoEvents and is printed as a result code too.
using System;
using System.Threading;
using tordeVo;

static class Program
{
    static int Main(string[] Args)
    {
        if (Args.Length < 2)
        {
            Console.WriteLine("usage: example <interface GUID> <SSID> [<profile name>]");
            return 1;
        }
        Guid IfaceId = Guid.Parse(Args[0]);
        string Ssid = Args[1];
        string Profile = Args.Length > 2 ? Args[2] : Ssid;

        var Events = new tordeVoEvents();
        var Outcome = new ManualResetEventSlim();
        int Connection = -1;
        Events.OnAcmConnectionComplete += (s, Id, Data) => { Connection = Data.Reason; Outcome.Set(); };
        Events.OnAcmConnectionAttemptFail += (s, Id, Data) => { Connection = Data.Reason; Outcome.Set(); };
        Events.Open();

        var Client = new tordeVoClient();
        Console.WriteLine("open: " + Client.Open());
        Console.WriteLine("scan: " + Client.Scan(IfaceId, Ssid));
        int Res = Client.Connect(IfaceId, tordeVoConnectionMode.cmProfile, Profile, Ssid,
            tordeVoBssType.bssInfrastructure, 0);
        Console.WriteLine("connect: " + Res);
        if (Res == 0)
        {
            Outcome.Wait(TimeSpan.FromSeconds(10));
            Console.WriteLine("connection: " + Connection);
        }
        Console.WriteLine("disconnect: " + Client.Disconnect(IfaceId));
        Console.WriteLine("close: " + Client.Close());

        Events.Close();
        return 0;
    }
}
