/*
 * Talks to an EMS unit over a data link. Each request method sends a fixed-layout request struct
 * with a packet type through the inherited SendRequest, and turns a null response into null or
 * false. Broadcast packets arrive in OnReceiveBroadcast, which parses them into InfoContainer;
 * when parsing succeeds, it stores the protocol version and refreshes the error and flag states.
 * IsEcuConnected relies on that path, because it only waits for ProtocolVersion to leave its empty
 * default.
 */
using Invent;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

namespace Invent.Protocol
{
    public class ProtocolEms : ProtocolBase, IProtocol
    {
        public ProtocolEms(DataLink.IDataLink link) : base(EPlatformId.Ems, link)
        {
            // Hooked up in the constructor, so broadcasts received from the start reach the
            // parser.
            Request.ReceiveBroadcast = OnReceiveBroadcast;
        }

        public async Task<bool> IsEcuConnected()
        {
            _debugPrint("Checking for EMS ECU Connected");
            // Succeeds only after a successful broadcast parse has stored a non-default
            // ProtocolVersion. The 500 passed to Utils.WaitForResult bounds the wait.
            bool result = await Utils.WaitForResult(500, () => EcuInfo.ProtocolVersion != new Version());
            _debugPrint("EMS ECU Connected status: " + result);

            return result;
        }

        void OnReceiveBroadcast(Packet pkt)
        {
            if (InfoContainer == null)
                return;

            Version ver = Utils.VersionFromByte(pkt.Version);
            // The version byte carried by the packet itself chooses the layout code used to parse
            // that same packet.
            string prot_ver = EcuInfo.GetProtocolVersionCode(EPlatformId.Ems, ver);

            // Version and error states change only when ParseInfoPacket reports success, so a
            // packet that fails to parse leaves the previous states as they were.
            if (InfoContainer.ParseInfoPacket(pkt, prot_ver))
            {
                EcuInfo.ProtocolVersion = ver;
                ParseErrors();
            }
        }
        private void ParseErrors()
        {
            // A key missing from the parsed values reads as 0, which clears every bit derived from
            // it. Present values are truncated from double to uint.
            uint ReadValue(string key)
            {
                if (InfoContainer.Value.TryGetValue(key, out double r))
                    return (uint)r;
                return 0;
            }

            if (FlagValues == null)
                return;

            if (InfoContainer == null)
                return;

            // Each raw word is wrapped in a Bitfield keyed by an enum, so single bits can be read
            // by name below.
            var MajorFlags = new Utils.Bitfield<EmsProtocol_v51.TFlagMajor>(ReadValue("FlagMajor"));
            var MinorFlags = new Utils.Bitfield<EmsProtocol_v51.TFlagMinor>(ReadValue("FlagMinor"));
            var NotifyFlags = new Utils.Bitfield<EmsProtocol_v51.TFlagNotify>(ReadValue("FlagNotify"));
            var NotifyFlags2 = new Utils.Bitfield<EmsProtocol_v51.TFlagNotify2>(ReadValue("FlagNotify2"));

            var DbwDriverStatus = new Utils.Bitfield<EmsProtocol_dbw.TDbwDriverStatus>(ReadValue("DbwDriverStatus"));
            var DbwSystemStatus = new Utils.Bitfield<EmsProtocol_dbw.TDbwSystemStatus>(ReadValue("DbwSystemStatus"));

            var errs = FlagValues.Errors;
            var flags = FlagValues.Flags;

            // Each error code mirrors one bit. Because the FlagCollection setter creates entries
            // even for false, every code assigned here has an entry after the first successful
            // parse.
            errs[ErrorCodes.EErrorCode.MAP] = MajorFlags[EmsProtocol_v51.TFlagMajor.DAD];
            errs[ErrorCodes.EErrorCode.CKP] = MajorFlags[EmsProtocol_v51.TFlagMajor.DPKV];
            errs[ErrorCodes.EErrorCode.CMP] = MajorFlags[EmsProtocol_v51.TFlagMajor.DF];
            errs[ErrorCodes.EErrorCode.DBW] = MajorFlags[EmsProtocol_v51.TFlagMajor.DBW];
            errs[ErrorCodes.EErrorCode.TDC] = MajorFlags[EmsProtocol_v51.TFlagMajor.DNO];
            errs[ErrorCodes.EErrorCode.CLT] = MajorFlags[EmsProtocol_v51.TFlagMajor.CLT];
            errs[ErrorCodes.EErrorCode.OILP] = MajorFlags[EmsProtocol_v51.TFlagMajor.OILP];
            errs[ErrorCodes.EErrorCode.FUELP] = MajorFlags[EmsProtocol_v51.TFlagMajor.FUELP];
            errs[ErrorCodes.EErrorCode.LAMBDA] = MinorFlags[EmsProtocol_v51.TFlagMinor.Lambda];
            errs[ErrorCodes.EErrorCode.IAT] = MinorFlags[EmsProtocol_v51.TFlagMinor.IAT];
            errs[ErrorCodes.EErrorCode.FUELT] = MinorFlags[EmsProtocol_v51.TFlagMinor.FuelT];
            errs[ErrorCodes.EErrorCode.OILT] = MinorFlags[EmsProtocol_v51.TFlagMinor.OilT];
            errs[ErrorCodes.EErrorCode.VVT] = MinorFlags[EmsProtocol_v51.TFlagMinor.VVT];
            errs[ErrorCodes.EErrorCode.EGR] = MinorFlags[EmsProtocol_v51.TFlagMinor.EGR];
            
            // True when the driver is not configured, or when it is configured but calibration
            // failed. It is false only with Configured set and CalibrationFail clear.
            errs[ErrorCodes.EErrorCode.DBW_ConfigError] = !DbwDriverStatus[EmsProtocol_dbw.TDbwDriverStatus.Configured] || DbwDriverStatus[EmsProtocol_dbw.TDbwDriverStatus.CalibrationFail];
            // Inverted bit: the error is raised whenever ConnectOK is clear, including when
            // DbwSystemStatus is absent and reads as 0.
            errs[ErrorCodes.EErrorCode.DBW_ConnFail] = !DbwSystemStatus[EmsProtocol_dbw.TDbwSystemStatus.ConnectOK];
            errs[ErrorCodes.EErrorCode.DBW_MotorOpenCircuit] = DbwDriverStatus[EmsProtocol_dbw.TDbwDriverStatus.MotorOpenCircuit];
            errs[ErrorCodes.EErrorCode.DBW_MotorOverload] = DbwDriverStatus[EmsProtocol_dbw.TDbwDriverStatus.Protection];
            errs[ErrorCodes.EErrorCode.DBW_PlatePosSensorFail] = DbwDriverStatus[EmsProtocol_dbw.TDbwDriverStatus.SensorFail];
            errs[ErrorCodes.EErrorCode.DBW_PlatePosSensorInt] = DbwDriverStatus[EmsProtocol_dbw.TDbwDriverStatus.SensorErrors];
            errs[ErrorCodes.EErrorCode.DBW_PedalPosSensorFail] = DbwSystemStatus[EmsProtocol_dbw.TDbwSystemStatus.PedalFail];
            errs[ErrorCodes.EErrorCode.DBW_PedalPosSensorInt] = DbwSystemStatus[EmsProtocol_dbw.TDbwSystemStatus.PedalErrors];
            errs[ErrorCodes.EErrorCode.DBW_PositioningFail] = DbwDriverStatus[EmsProtocol_dbw.TDbwDriverStatus.SetPosFail];


            // Comes from a numeric value rather than a bit: any TcsCorr that is nonzero after
            // truncation to uint sets the flag. For example, 0.7 truncates to 0 and leaves it
            // clear.
            flags[ErrorCodes.EFlagCode.TCS] = ReadValue("TcsCorr") != 0;
            flags[ErrorCodes.EFlagCode.METHANOL] = NotifyFlags[EmsProtocol_v51.TFlagNotify.Methanol];
            flags[ErrorCodes.EFlagCode.LAUNCH] = NotifyFlags2[EmsProtocol_v51.TFlagNotify2.Launch];
            flags[ErrorCodes.EFlagCode.ANTILAG] = NotifyFlags2[EmsProtocol_v51.TFlagNotify2.AntiLag];
            flags[ErrorCodes.EFlagCode.TableSwitch] = NotifyFlags[EmsProtocol_v51.TFlagNotify.TableSwitch];
        }

        public async Task<bool> ReadEcuInfo()
        {
            // Runs before any request, so whatever CleanEcuInfo resets stays reset when a request
            // fails and false is returned.
            CleanEcuInfo();
            _debugPrint("ReadEcuInfo");

            var ResReadVersion = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqReadVersion, EmsProtocol_v51.TResReadVersion>(EmsProtocol_v51.TPacketType.REQ_VERSION, new EmsProtocol_v51.TReqReadVersion());
            if (ResReadVersion == null)
                return false;

            // Formats the hardware version as hex with a dot after the first digit. For example,
            // 0x21 becomes "21" and then "2.1".
            string hwVer = ResReadVersion.Value.ChipId.HardwareVersion.ToString("X").Insert(1, ".");
            string fwVer = Utils.VersionStringFromBytes(ResReadVersion.Value.Version);
            // Every ASCII letter is removed from the firmware string before it is passed to new
            // Version below, which would throw on letters.
            fwVer = Regex.Replace(fwVer, "[a-zA-Z]", "");

            // InfoId 0 is the block whose Data becomes EcuName below; WriteEcuName writes the same
            // id.
            var ResReadInfo = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqReadInfo, EmsProtocol_v51.TResReadInfo>(EmsProtocol_v51.TPacketType.REQ_READ_INFO, new EmsProtocol_v51.TReqReadInfo() { InfoId = 0 });

            if (ResReadInfo == null)
                return false;

            // The timestamp's bytes in host order become a dash-separated hex EcuId, then are
            // reversed and read as a uint. For example, bytes 01 02 03 04 give EcuId "01-02-03-04"
            // and, on a little-endian host, timestamp 0x01020304.
            byte[] b = BitConverter.GetBytes(ResReadVersion.Value.ChipId.Timestamp);
            string uniqueId = BitConverter.ToString(b, 0);
            Utils.Swap(ref b[0], ref b[3]);
            Utils.Swap(ref b[1], ref b[2]);

            UInt32 timestamp = BitConverter.ToUInt32(b, 0);

            EcuInfo.EcuName = Utils.StringFromBytes(ResReadInfo.Value.Data);

            EcuInfo.FwVersion = new Version(fwVer);
            EcuInfo.HwVersion = new Version(hwVer);
            // The timestamp is taken as seconds since the Unix epoch, and only the date part is
            // kept.
            EcuInfo.ProductionDate = DateTimeOffset.FromUnixTimeSeconds(timestamp).Date;
            EcuInfo.EcuId = uniqueId;
            _debugPrint("ReadEcuInfo success. \n" + Newtonsoft.Json.JsonConvert.SerializeObject(EcuInfo));
            return true;
        }

        public async Task<byte[]> ReadParam(int ParamId)
        {
            if (ParamId < 0) throw new ArgumentOutOfRangeException(nameof(ParamId));
            // Only the low byte of ParamId is sent, so 300 goes out as 44.
            var resp = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqReadParam, EmsProtocol_v51.TResReadParam>(EmsProtocol_v51.TPacketType.REQ_READ_PARAM, new EmsProtocol_v51.TReqReadParam() { ParamId = (byte)ParamId });
            _debugPrint(string.Format("ReadParam {0} {1}", ParamId, resp == null ? "failed" : "success"));
            // Null when no response came; otherwise the response's Data array.
            return resp?.Data;
        }
        public async Task<bool> WriteParam(int ParamId, byte[] Data)
        {
            if (ParamId < 0) throw new ArgumentOutOfRangeException(nameof(ParamId));
            if (Data == null) throw new ArgumentNullException(nameof(Data));
            var resp = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqWriteParam, EmsProtocol_v51.TResWriteParam>(EmsProtocol_v51.TPacketType.REQ_WRITE_PARAM, new EmsProtocol_v51.TReqWriteParam() { ParamId = (byte)ParamId, Data = Data });
            _debugPrint(string.Format("WriteParam {0} {1}", ParamId, resp == null ? "failed" : "success"));
            // Any non-null response counts as success; its contents are not inspected.
            return resp != null;
        }
        public async Task<byte[]> ReadTableBlock(int BlockId)
        {
            if (BlockId < 0) throw new ArgumentOutOfRangeException(nameof(BlockId));
            // BlockId is narrowed to a byte in the same way as ParamId.
            var resp = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqReadTable, EmsProtocol_v51.TResReadTable>(EmsProtocol_v51.TPacketType.REQ_READ_TABLE, new EmsProtocol_v51.TReqReadTable() { BlockId = (byte)BlockId });
            _debugPrint(string.Format("ReadTableBlock {0} {1}", BlockId, resp == null ? "failed" : "success"));
            return resp?.Data;
        }
        public async Task<bool> WriteTableBlock(int BlockId, byte[] Data)
        {
            if (BlockId < 0) throw new ArgumentOutOfRangeException(nameof(BlockId));
            if (Data == null) throw new ArgumentNullException(nameof(Data));
            var resp = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqWriteTable, EmsProtocol_v51.TResWriteTable>(EmsProtocol_v51.TPacketType.REQ_WRITE_TABLE, new EmsProtocol_v51.TReqWriteTable() { BlockId = (byte)BlockId, Data = Data });
            _debugPrint(string.Format("WriteTableBlock {0} {1}", BlockId, resp == null ? "failed" : "success"));
            return resp != null;
        }
        public async Task<bool> WriteEcuName(string Name)
        {
            // Names shorter than 3 characters throw, with the method name as the parameter name.
            // Names longer than 60 are cut to 60.
            if (Name.Length < 3) throw new ArgumentOutOfRangeException(nameof(WriteEcuName));
            if (Name.Length > 60) Name = Name.Substring(0, 60);
            // The name is placed in a zero-filled 96-byte block, so every byte after the name
            // stays 0. Encoding.ASCII turns any non-ASCII character into '?'.
            var arr = new byte[96];
            System.Text.Encoding.ASCII.GetBytes(Name).CopyTo(arr, 0);
            var resp = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqWriteInfo, EmsProtocol_v51.TResWriteInfo>(EmsProtocol_v51.TPacketType.REQ_WRITE_INFO, new EmsProtocol_v51.TReqWriteInfo() { InfoId = 0, Data = arr });
            _debugPrint("WriteEcuName " + Name + " " + (resp == null ? "failed" : "success"));
            return resp != null;
        }

        public async Task<List<int?>> ReadAdaptation()
        {
            // Decodes 64 cells as (raw - 128) / 4 with integer division toward zero. For example,
            // 140 gives 3, 120 gives -2 and 128 gives 0. Unlike the Jetronic version, no entry is
            // ever null.
            const int cnt = 64;
            const int step = 4;
            var resp = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqReadInfo, EmsProtocol_v51.TResReadInfo>(EmsProtocol_v51.TPacketType.REQ_READ_INFO, new EmsProtocol_v51.TReqReadInfo() { InfoId = 1 });
            _debugPrint("ReadAdaptation " + (resp == null ? "failed" : "success"));
            if (resp == null) return null;
            var l = new List<int?>();
            for (int i = 0; i < cnt; i++)
            {
                int v = resp.Value.Data[i] - 128;
                v /= step;
                l.Add(v);
            }
            return l;
        }
        public async Task<bool> ClearAdaptation()
        {
            // Sends InfoId 1, the id ReadAdaptation reads, with no Data set.
            var resp = await SendRequest<EmsProtocol_v51.TPacketType, EmsProtocol_v51.TReqWriteInfo, EmsProtocol_v51.TResWriteInfo>(EmsProtocol_v51.TPacketType.REQ_WRITE_INFO, new EmsProtocol_v51.TReqWriteInfo() { InfoId = 1 });
            _debugPrint("ResetAdaptation " + (resp == null ? "failed" : "success"));
            return resp != null;
        }
    }
}
