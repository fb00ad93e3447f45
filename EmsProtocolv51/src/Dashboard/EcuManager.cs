/*
 * Connects a data link to an ECU and records the session, driven by the link's status events. When
 * the link reports Connected, SearchForEcu starts on a background task. It runs DetectProtocol
 * until a platform answers, reads that ECU's info and calibrations, then reports the ECU Connected
 * and turns on the binary log. Any status other than Connected or Connecting reports Disconnected
 * and, if bytes were logged, zips the log (plus calibrations when available) into the log folder.
 * Every protocol that is tried writes into the manager's shared InfoValues and FlagValues.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Invent;
using Invent.Calibrations;
using Invent.DataLink;
using Invent.Info;
using Invent.LogFiles;
using Invent.Protocol;

namespace Dashboard
{
    /// <summary>
    /// EcuManager describes public interface to the Ecu manager. Ecu manager is the core
    /// module of the calibration wizard and handles communication between the physical Ecu and
    /// log files. It uses asynchronous interface to DataLink to communicate with the Ecu.
    /// </summary>
    public class EcuManager
    {
        public readonly IDataLink DataLink;
        IStorageFolders storageFolders;
        public ILogFilesManager LogFilesManager;
        /// <summary>
        /// Set by SearchForEcu to what DetectProtocol returned, or null when no platform answered;
        /// SaveLogFile and ReadAndSaveCalFile return false while it is null.
        /// </summary>
        public IProtocol? ActiveProtocol;
        public CalibrationManager Calibrations;
        /// <summary>
        /// Holds bytes only between EcuConnected and the next link status change.
        /// </summary>
        readonly EcuBinaryStreamLog binaryLog = new EcuBinaryStreamLog();
        public readonly InfoValues InfoValues = new InfoValues();
        public readonly FlagValues FlagValues = new FlagValues();

        public bool IsLogging => binaryLog.IsLogging;
        public int LogDurationMs => binaryLog.LogDurationMs;
        public eEcuLinkStatus LinkStatus { get; private set; }
        public event
            EventHandler<EcuLinkChangedEventArgs>? OnEcuLinkChanged;
        public event
            EventHandler<ProgressEventArgs>? OnShowProgress;
        public EcuManager(ILogFilesManager logFilesManager, IDataLink dataLink, IStorageFolders storageFolders)
        {
            this.storageFolders = storageFolders;
            
            DataLink = dataLink;
            // subscribed before the log, so that EcuDisconnected reads the log before it is cleared
            dataLink.OnLinkStatusChanged += DataLink_OnLinkStatusChanged;

            // Assigning the link subscribes the log to both link events; multicast handlers run in
            // subscription order, so this must stay after the subscription above.
            binaryLog.DataLink = dataLink;

            LogFilesManager = logFilesManager;

            Calibrations = new CalibrationManager(storageFolders);
        }

        /// <summary>
        /// Returns false with no active protocol or an empty log. The prefixed .bin and the .imf
        /// are written to the cache folder, packed into a prefixed .zip in the log folder, then
        /// deleted, so only the zip remains; writing does not clear the in-memory log.
        /// </summary>
        public bool SaveLogFile()
        {
            if (ActiveProtocol == null) return false;
            var fileNameNoExtAndPrefix = IStorageFolders.MakeFileName(ActiveProtocol.EcuInfo.EcuName, "");
            var fileNameBinWithPrefix = IStorageFolders.LogFilePrefix + fileNameNoExtAndPrefix + ".bin";
            var fileNameImf = fileNameNoExtAndPrefix + ".imf";
            var fullPathBin = Path.Combine(storageFolders.Cache, fileNameBinWithPrefix);
            var fullPathZip = Path.Combine(storageFolders.Log, IStorageFolders.LogFilePrefix + fileNameNoExtAndPrefix + ".zip");

            Directory.CreateDirectory(storageFolders.Cache);
            var logFile = binaryLog.WriteToFile(fullPathBin);
            if (logFile == null) return false;

            var calFile = Path.Combine(storageFolders.Cache, fileNameImf);
            bool hasImf = false;
            // Calibrations are packed only when the ECU identified itself and calibration storage
            // exists; otherwise the zip holds just the log.
            if (!ActiveProtocol.EcuInfo.IsEmpty && Calibrations.Storage != null)
            {
                Calibrations.WriteToFile(calFile, ActiveProtocol.EcuInfo);
                hasImf = true;
            }

            // ZipArchiveMode.Create opens the path with CreateNew, so an existing zip of the same
            // name makes this throw.
            using (var archive = ZipFile.Open(fullPathZip, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(logFile, Path.GetFileName(logFile));
                if (hasImf) archive.CreateEntryFromFile(calFile, Path.GetFileName(calFile));
            }
            File.Delete(logFile);
            File.Delete(calFile);

            return true;
        }

        /// <summary>
        /// Returns false if the protocol, its info or storage is missing, if the ECU read fails, or
        /// if SaveFile returns null; the file is named from the ECU name plus suffix.
        /// </summary>
        public async Task<bool> ReadAndSaveCalFile(IProgress<double> progress, eCalFileType fileType, string suffix = "")
        {
            if (ActiveProtocol == null || ActiveProtocol.EcuInfo == null || Calibrations.Storage == null)
                return false;

            if (!await Calibrations.ReadFromEcu(progress))
                return false;

            var fileNameNoExt = IStorageFolders.MakeFileName(ActiveProtocol.EcuInfo.EcuName, suffix);
            if (Calibrations.SaveFile(fileNameNoExt + ".imf", ActiveProtocol.EcuInfo, fileType) == null)
                return false;

            return true;
        }
        
        /// <summary>
        /// Raises OnEcuLinkChanged only on a real change, so SearchForEcu setting Searching on
        /// every retry notifies once.
        /// </summary>
        void SetLinkStatus(eEcuLinkStatus status)
        {
            if (LinkStatus != status)
            {
                LinkStatus = status;
                OnEcuLinkChanged?.Invoke(this, new EcuLinkChangedEventArgs {LinkStatus = status});
            }
        }

        /// <summary>
        /// Connected starts the search on the thread pool without awaiting it, so the link's event
        /// dispatch is not held up by the ECU handshake.
        /// </summary>
        void DataLink_OnLinkStatusChanged(object sender, DataLinkStatusChangedEventArgs args)
        {
            SysLog.WriteLine("DataLinkStatusChanged: " + args.Status);
            switch (args.Status)
            {
                case EDataLinkStatus.Connected:
                    Task.Run(SearchForEcu);
                    break;
                case EDataLinkStatus.Connecting:
                    SetLinkStatus(eEcuLinkStatus.Connecting);
                    break;
                default:
                    SetLinkStatus(eEcuLinkStatus.Disconnected);
                    EcuDisconnected();
                    break;
            }
        }

        /// <summary>
        /// Saves only if a byte was logged since EcuConnected, then disables logging so later bytes
        /// clear the buffer instead of growing it.
        /// </summary>
        void EcuDisconnected()
        {
            if (binaryLog.LogDurationMs > 0)
                SaveLogFile();
            binaryLog.EnableLogging = false;
        }

        /// <summary>
        /// Until this runs, ReceiveBytes discards data, so detection and calibration traffic never
        /// enters the log.
        /// </summary>
        void EcuConnected()
        {
            binaryLog.EnableLogging = true;
        }

        /// <summary>
        /// Progress&lt;double&gt; captures the synchronization context current when built, here
        /// inside the Task.Run search, so OnShowProgress may fire on a thread-pool thread.
        /// </summary>
        Task<bool> ReadEcuWithProgress() => ReadAndSaveCalFile(new Progress<double>((p) =>
        {
            OnShowProgress?.Invoke(this, new ProgressEventArgs { Progress = p });
        }), eCalFileType.History, "connected");

        /// <summary>
        /// Each pass re-detects the protocol; no answer or a failed calibration read loops again,
        /// and a Jetronic reply with empty info is retried. A link loss after any await exits
        /// without reporting Connected. A non-Jetronic ECU with empty info ends the loop and is
        /// reported Connected without reading calibrations.
        /// </summary>
        async Task SearchForEcu()
        {
            // Runs once per search, not per retry.
            Calibrations.Clear();
            var linkLost = false;

            while (true)
            {
                SetLinkStatus(eEcuLinkStatus.Searching);
                SysLog.WriteLine("SearchForEcu: DetectProtocol");
                ActiveProtocol = await DetectProtocol();
                
                // Checked after every await because the link can drop mid-handshake.
                if (!DataLink.IsConnected)
                {
                    linkLost = true;
                    break;
                }

                // detect if Ecu answers
                if (ActiveProtocol != null)
                {
                    // startup
                    SetLinkStatus(eEcuLinkStatus.Loading);
                    SysLog.WriteLine("SearchForEcu: ReadEcuInfo");
                    await ActiveProtocol.ReadEcuInfo();
                    if (!DataLink.IsConnected)
                    {
                        linkLost = true;
                        break;
                    }

                    if (ActiveProtocol.EcuInfo.PlatformId == EPlatformId.Jetronic 
                        && ActiveProtocol.EcuInfo.IsEmpty)
                        continue;

                    if (ActiveProtocol == null || ActiveProtocol.EcuInfo.IsEmpty)
                        break;

                    SysLog.WriteLine("SearchForEcu: Read params from ecu");
                    Calibrations.Init(ActiveProtocol);

                    var success = await ReadEcuWithProgress();

                    if (!DataLink.IsConnected)
                    {
                        linkLost = true;
                        break;
                    }
                    if (success)
                        break;
                }
            }
            if (!linkLost)
            {
                // Exit
                SysLog.WriteLine("SearchForEcu: Ecu Connected");
                SetLinkStatus(eEcuLinkStatus.Connected);
                EcuConnected();
            }
            SysLog.WriteLine("SearchForEcu task exited. EcuInfo: ", ActiveProtocol?.EcuInfo.EcuName ?? "<null>");
        }

        /// <summary>
        /// Clears values left by an earlier candidate and hands the protocol the manager's
        /// containers, so consumers keep the same objects whichever protocol wins.
        /// </summary>
        void ActivateProtocol(IProtocol p)
        {
            InfoValues.Clear();
            FlagValues.Clear();
            p.InfoContainer = InfoValues.InfoContainer;
            p.FlagValues = FlagValues;
        }

        /// <summary>
        /// Tries each EPlatformId in Enum.GetValues order (sorted by numeric value) and returns the
        /// first whose IsEcuConnected succeeds, disposing those that don't answer; returns null if
        /// none answer.
        /// </summary>
        async Task<IProtocol?> DetectProtocol()
        {
            SysLog.WriteLine($"DetectProtocol started");

            foreach (EPlatformId protocol in Enum.GetValues(typeof(EPlatformId)))
            {
                ActiveProtocol?.Dispose();
                var p = ProtocolFactory.Create(protocol, DataLink);
                ActivateProtocol(p);
                if (await p.IsEcuConnected())
                    return p;
                p.Dispose();
            }

            ActiveProtocol?.Dispose();
            return null;
        }

    } // EcuManager
}
