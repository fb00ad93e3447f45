/*
 * Holds the calibration storage of the connected unit and links it to ECU reads and file saving.
 * Init must run first: it keeps the protocol and builds the storage type that matches the unit's
 * protocol code. ReadFromEcu, SaveFile and WriteToFile each pass that protocol and storage to a
 * new CalibrationsWriter. Clear drops both, which returns the manager to its state before Init.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Invent.Protocol;

namespace Invent.Calibrations
{
    /// <summary>
    /// The calibration of the connected unit: its storage, read from the unit and saved as .imf files
    /// </summary>
    public class CalibrationManager
    {
        readonly IStorageFolders storageFolders;
        IProtocol protocol;

        public ICalibrationStorage Storage { get; private set; }

        public CalibrationManager(IStorageFolders storageFolders)
        {
            this.storageFolders = storageFolders;
        }

        public void Clear()
        {
            Storage = null;
            protocol = null;
        }

        /// <summary>
        /// Picks the storage of the unit's protocol version; none for an unknown version
        /// </summary>
        public void Init(IProtocol protocol)
        {
            this.protocol = protocol;
            CalibrationStorageBase storage;
            // The code is the platform letter followed by the major and minor version, so a
            // Jetronic unit at protocol 4.1 yields "j41"; any code not listed leaves Storage null.
            switch (protocol.EcuInfo.ProtocolVersionCode)
            {
                case "e41": storage = new CalibrationStorageEms_v41(); break;
                case "e42": storage = new CalibrationStorageEms_v42(); break;
                case "e43": storage = new CalibrationStorageEms_v43(); break;
                case "e44": storage = new CalibrationStorageEms_v44(); break;
                case "e51": storage = new CalibrationStorageEms_v51(); break;
                case "e52": storage = new CalibrationStorageEms_v52(); break;
                case "e53": storage = new CalibrationStorageEms_v53(); break;
                case "e54": storage = new CalibrationStorageEms_v54(); break;
                case "e59": storage = new CalibrationStorageEms_v59(); break;
                case "j40": storage = new CalibrationStorageJetronic_v40(); break;
                case "j41": storage = new CalibrationStorageJetronic_v41(); break;
                default: storage = null; break;
            }
            // EcuInfo is a class, so the storage holds the same object as the protocol, not a
            // copy.
            if (storage != null)
                storage.EcuInfo = protocol.EcuInfo;
            Storage = (ICalibrationStorage)storage;
        }

        public Task<bool> ReadFromEcu(IProgress<double> progress) =>
            new CalibrationsWriter(protocol).ReadFromEcu(Storage, progress);

        /// <summary>
        /// Saves the calibration into the folder of its file type
        /// </summary>
        /// <returns>the file's path, or null when it could not be saved</returns>
        public string SaveFile(string fileName, EcuInfo ecuInfo, eCalFileType fileType)
        {
            string folder;
            // An unknown file type returns null before touching the disk, and unlike the failures
            // below it writes nothing to the log.
            switch (fileType)
            {
                case eCalFileType.User: folder = storageFolders.Calibrations; break;
                case eCalFileType.History: folder = storageFolders.History; break;
                case eCalFileType.Stock: folder = storageFolders.Stock; break;
                default: return null;
            }
            var path = Path.Combine(folder, fileName);
            try
            {
                // CreateDirectory does nothing when the folder already exists, so repeated saves
                // work; any exception from it or from writing is logged and reported as a null
                // path.
                Directory.CreateDirectory(folder);
                WriteToFile(path, ecuInfo);
            }
            catch (Exception e)
            {
                SysLog.WriteLine($"SaveFile {path} failed: {e.Message}");
                return null;
            }
            return path;
        }

        public void WriteToFile(string path, EcuInfo ecuInfo) =>
            new CalibrationsWriter(protocol).WriteToFile(path, Storage, ecuInfo);
    }
}
