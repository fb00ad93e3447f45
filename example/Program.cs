/*
 * Command-line driver. "relay URL" hands off to Relay.Run; otherwise the program parses platform
 * and version, then builds StorageFolders under DIR, an EcuLink for that platform and version, and
 * an EcuManager over them, and prints link status and progress events. It connects to the first
 * listed device, waits for the manager to report Connected, and prints the ECU details and history
 * files. It then changes Rpm and the fault bits over six half-second steps, printing the decoded
 * values, and finally disconnects and lists the saved logs. Exit codes: 0 success, 1 no ECU found,
 * 2 bad arguments.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dashboard;
using EcuStandIn;
using Invent;
using Invent.Protocol;

namespace Example
{
    /// <summary>
    /// Does the app's part: connects EcuManager to the ECU stand-in and shows what it reports.
    /// Usage: ems|jetronic VERSION DIR, or relay SERVER_URL
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            // The relay form is checked first because it takes two arguments, not three.
            if (args.Length == 2 && args[0] == "relay")
                return await Relay.Run(args[1]);
            // The platform name is matched ignoring case, so "EMS" works. Version.TryParse needs
            // at least major.minor, so "5" alone is rejected.
            if (args.Length != 3 || !Version.TryParse(args[1], out var version)
                || !Enum.TryParse<EPlatformId>(args[0], true, out var platform))
            {
                Console.Error.WriteLine("usage: ems|jetronic VERSION DIR   e.g. ems 5.1 /tmp/dashboard\n       relay SERVER_URL   e.g. relay http://127.0.0.1:5080/relay");
                return 2;
            }
            var folders = new StorageFolders(args[2]);
            var unit = new EcuLink(platform, version);
            // folders is both the first and the third argument; StorageFolders implements both
            // IStorageFolders and ILogFilesManager.
            var manager = new EcuManager(folders, unit, folders);

            manager.OnEcuLinkChanged += (s, e) => Console.WriteLine($"Link status: {e.LinkStatus.Description()}");
            // Starting at -1 lets the first report, step 0, print.
            int shown = -1;
            manager.OnShowProgress += (s, e) =>
            {
                // reports may come in out of order: show each tenth once
                lock (folders)
                {
                    // Progress 0.37 gives step 3. A later report of 0.25 gives step 2, which is
                    // not above 3, so it is dropped. The lock on folders guards shown when events
                    // come from different threads.
                    int step = (int)(e.Progress * 10);
                    if (step > shown)
                    {
                        shown = step;
                        Console.WriteLine($"Progress: {e.Progress:P0}");
                    }
                }
            };

            await unit.Connect(unit.AvailableDevices[0]);
            // When WaitForResult returns false the program ends with code 1.
            if (!await Utils.WaitForResult(20000, () => manager.LinkStatus == eEcuLinkStatus.Connected))
            {
                Console.Error.WriteLine("no ECU found");
                return 1;
            }

            var info = manager.ActiveProtocol.EcuInfo;
            Console.WriteLine($"ECU: {info.EcuName}, {info.PlatformId} protocol {info.ProtocolVersionCode}, firmware {info.FwVersion}, " +
                $"hardware {info.HwVersion}, made {info.ProductionDate:yyyy-MM-dd}, id {info.EcuId}");
            foreach (var file in Directory.GetFiles(folders.History))
                Console.WriteLine($"History file: {file}");

            for (int i = 0; i < 6; i++)
            {
                // Rpm steps through 850, 1450, 2050, 2650, 3250, 3850.
                unit.Rpm = 850 + i * 600;
                // From i == 3 on, the CLT bits stay set. EMS and Jetronic fields are both set, but
                // EcuLink puts only its own platform's fields into info packets.
                if (i == 3)
                {
                    unit.FlagMajor = 1 << (int)EmsProtocol_v51.TFlagMajor.CLT;
                    unit.Errors = 1 << (int)JetronicProtocol_v40.TErrors.CltFail;
                    unit.IOState = 1 << (int)JetronicProtocol_v40.TIOState.IdleSw;
                }
                // For EMS, EcuLink sends an info packet every 50 ms and cycles 9 slow pages, so
                // each page, including flags and Clt, goes out at least once in 500 ms.
                await Task.Delay(500);
                // A name that is not present leaves the value at its default.
                InfoContainer.Value.TryGetValue("Rpm", out var rpm);
                InfoContainer.Value.TryGetValue("Clt", out var clt);
                var errors = string.Join(" ", manager.FlagValues.Errors.ActiveCodes.Select(c => c.Dtc));
                var flags = string.Join(" ", manager.FlagValues.Flags.ActiveCodes.Select(c => c.Dtc));
                Console.WriteLine($"Rpm {rpm:F0}  Clt {clt:F0}  errors: {errors}  flags: {flags}");
            }

            await unit.Disconnect();
            foreach (var file in Directory.GetFiles(folders.Log))
                Console.WriteLine($"Log saved: {file}");
            return 0;
        }
    }
}
