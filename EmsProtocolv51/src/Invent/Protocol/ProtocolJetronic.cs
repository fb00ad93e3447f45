/*
 * Talks to a Jetronic unit with one request per method. Each method sends a fixed-layout request
 * through SendRequest and turns a null response into null or false. The constructor adds an info
 * request to Request.IdleRequests and routes received broadcasts to OnReceiveInfo. OnReceiveInfo
 * parses each packet with the version code already held in EcuInfo, then refreshes the error and
 * flag states. IsEcuConnected sets that version, so packets are parsed with the reported layout
 * only after it has run. Adaptation cells pack a multiplier in the low three bits and a value in
 * the upper five.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;


namespace Invent.Protocol
{
    public class ProtocolJetronic : ProtocolBase, IProtocol
    {
        public ProtocolJetronic(DataLink.IDataLink link) : base(EPlatformId.Jetronic, link)
        {
            var pkt = new Packet(new JetronicProtocol_v40.TReqInfo());
            // Set after construction, because the struct constructor fills Data from the struct
            // and then overwrites only byte 0 with the length.
            pkt.Type = 0;

            // The info packet goes into the idle request list; received broadcasts are handled by
            // OnReceiveInfo, set on the next line.
            Request.IdleRequests.Add(new IdleRequest(pkt, 0));
            Request.ReceiveBroadcast = OnReceiveInfo;
        }
        public async Task<bool> IsEcuConnected()
        {
            SysLog.WriteLine("Checking for Jetronic Ecu Connected");
            // Set to 4.0 before the request, so a failed request still leaves a version for
            // ProtocolVersionCode. On success it is replaced by the version the unit reports.
            EcuInfo.ProtocolVersion = new Version(4, 0);
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqReadVersion, JetronicProtocol_v40.TResReadVersion>(JetronicProtocol_v40.TPacketType.REQ_VERSION, new JetronicProtocol_v40.TReqReadVersion());
            bool connected = resp != null;
            if (resp != null)
            {
                var strver = Utils.VersionStringFromBytes(resp.Value.Version);
                // new Version throws if the reported string is not a valid version.
                EcuInfo.ProtocolVersion = new Version(strver);
            }
            
            SysLog.WriteLine(string.Format("Jetronic ECU Connected status: {0} {1}", connected, EcuInfo.ProtocolVersionCode));

            return connected;
        }

        void OnReceiveInfo(Packet pkt)
        {
            if (InfoContainer == null)
                return;

            // The parse result is ignored, so ParseErrors runs even when this packet could not be
            // parsed, and it re-reads whatever values InfoContainer holds.
            InfoContainer.ParseInfoPacket(pkt, EcuInfo.ProtocolVersionCode);
            ParseErrors();
        }
        private void ParseErrors()
        {
            // A key missing from the parsed values reads as 0, which clears all bits taken from
            // it. Present values are truncated from double to uint.
            uint GetFlags(string key)
            {
                if(InfoContainer.Value.TryGetValue(key, out double r))
                {
                    return (uint)r;
                }
                return 0;
            }
            if (FlagValues == null)
                return;

            if (InfoContainer == null)
                return;

            // InfoFlag, Errors and IOState are each read as a bitfield keyed by its enum.
            var Flags = new Utils.Bitfield<JetronicProtocol_v40.TInfoFlag>(GetFlags("InfoFlag"));
            var Errors = new Utils.Bitfield<JetronicProtocol_v40.TErrors>(GetFlags("Errors"));
            var IOState = new Utils.Bitfield<JetronicProtocol_v40.TIOState>(GetFlags("IOState"));

            var errs = FlagValues.Errors;
            var flags = FlagValues.Flags;
            // This class assigns only four error codes and five flags.
            errs[ErrorCodes.EErrorCode.MAP] = Errors[JetronicProtocol_v40.TErrors.MapFail];
            errs[ErrorCodes.EErrorCode.CLT] = Errors[JetronicProtocol_v40.TErrors.CltFail];
            errs[ErrorCodes.EErrorCode.LAMBDA] = Errors[JetronicProtocol_v40.TErrors.LambdaFail];
            errs[ErrorCodes.EErrorCode.IAT] = Errors[JetronicProtocol_v40.TErrors.IatFail];

            // Switch inputs are recorded as flags, not errors, so they go into FlagValues.Flags.
            flags[ErrorCodes.EFlagCode.IDLESW] = IOState[JetronicProtocol_v40.TIOState.IdleSw];
            flags[ErrorCodes.EFlagCode.FULLSW] = IOState[JetronicProtocol_v40.TIOState.FullSw];
            flags[ErrorCodes.EFlagCode.EXTSW] = IOState[JetronicProtocol_v40.TIOState.ExtSw];
            flags[ErrorCodes.EFlagCode.ACSW] = IOState[JetronicProtocol_v40.TIOState.AcSw];

            flags[ErrorCodes.EFlagCode.TableSwitch] = Flags[JetronicProtocol_v40.TInfoFlag.Table];
        }

        public async Task<bool> ReadEcuInfo()
        {
            CleanEcuInfo();
            _debugPrint("ReadEcuInfo");

            var ResReadVersion = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqReadVersion, JetronicProtocol_v40.TResReadVersion>(JetronicProtocol_v40.TPacketType.REQ_VERSION, new JetronicProtocol_v40.TReqReadVersion());

            // Returns before the second request, so a missing version reply leaves EcuInfo as
            // CleanEcuInfo left it.
            if (ResReadVersion == null)
                return false;

            // Sent with the REQ_READ_INFO packet type; the reply's Name field becomes EcuName.
            var ResReadDesc = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqReadDesc, JetronicProtocol_v40.TResReadDesc>(JetronicProtocol_v40.TPacketType.REQ_READ_INFO, new JetronicProtocol_v40.TReqReadDesc());

            if (ResReadDesc == null)
                return false;

            // The timestamp bytes in host order are reversed before being read as a uint. On a
            // little-endian host, bytes 01 02 03 04 give 0x01020304.
            byte[] b = BitConverter.GetBytes(ResReadVersion.Value.ChipId.Timestamp);
            // Dashes are removed here, so bytes 01 02 03 04 give EcuId "01020304".
            string uniqueId = BitConverter.ToString(b, 0).Replace("-", "");
            Utils.Swap(ref b[0], ref b[3]);
            Utils.Swap(ref b[1], ref b[2]);

            UInt32 timestamp = BitConverter.ToUInt32(b, 0);

            // Name is decoded as ASCII and cut to its first 60 characters, then NULs are removed
            // and the result is trimmed. Substring throws if Name decodes to fewer than 60
            // characters.
            EcuInfo.EcuName = System.Text.Encoding.ASCII.GetString(ResReadDesc.Value.Name).Substring(0, 60).Replace("\0", "").Trim();
            EcuInfo.FwVersion = new Version(Utils.VersionStringFromBytes(ResReadVersion.Value.Version));
            // Formats the hardware version as hex with a dot after the first digit. For example,
            // 0x40 becomes "4.0".
            EcuInfo.HwVersion = new Version(ResReadVersion.Value.ChipId.HardwareVersion.ToString("X").Insert(1, "."));
            // The timestamp is taken as seconds since the Unix epoch, and only the date is kept.
            EcuInfo.ProductionDate = DateTimeOffset.FromUnixTimeSeconds(timestamp).Date;
            EcuInfo.EcuId = uniqueId;
            _debugPrint("ReadEcuInfo success. \n" + Newtonsoft.Json.JsonConvert.SerializeObject(EcuInfo));
            return true;
        }

        public async Task<byte[]> ReadParam(int ParamId)
        {
            if (ParamId < 0) throw new ArgumentOutOfRangeException(nameof(ParamId));
            // Only the low byte of ParamId is sent, so 256 goes out as 0.
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqReadParam, JetronicProtocol_v40.TResReadParam>(JetronicProtocol_v40.TPacketType.REQ_READ_PARAM, new JetronicProtocol_v40.TReqReadParam() { ParamId = (byte)ParamId });
            _debugPrint(string.Format("ReadParam {0} {1}", ParamId, resp == null ? "failed" : "success"));
            // Null when no response came; otherwise the response's Data array.
            return resp?.Data;
        }
        public async Task<bool> WriteParam(int ParamId, byte[] Data)
        {
            if (ParamId < 0) throw new ArgumentOutOfRangeException(nameof(ParamId));
            if (Data == null) throw new ArgumentNullException(nameof(Data));
            // Any non-null response counts as success; its contents are not inspected.
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqWriteParam, JetronicProtocol_v40.TResWriteParam>(JetronicProtocol_v40.TPacketType.REQ_WRITE_PARAM, new JetronicProtocol_v40.TReqWriteParam() { ParamId = (byte)ParamId, Data = Data });
            _debugPrint(string.Format("WriteParam {0} {1}", ParamId, resp == null ? "failed" : "success"));
            return resp != null;
        }
        public async Task<byte[]> ReadTableBlock(int BlockId)
        {
            if (BlockId < 0) throw new ArgumentOutOfRangeException(nameof(BlockId));
            // BlockId is narrowed to a byte in the same way as ParamId.
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqReadTable, JetronicProtocol_v40.TResReadTable>(JetronicProtocol_v40.TPacketType.REQ_READ_TABLE, new JetronicProtocol_v40.TReqReadTable() { BlockId = (byte)BlockId });
            _debugPrint(string.Format("ReadTableBlock {0} {1}", BlockId, resp == null ? "failed" : "success"));
            return resp?.Data;
        }
        public async Task<bool> WriteTableBlock(int BlockId, byte[] Data)
        {
            if (BlockId < 0) throw new ArgumentOutOfRangeException(nameof(BlockId));
            if (Data == null) throw new ArgumentNullException(nameof(Data));
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqWriteTable, JetronicProtocol_v40.TResWriteTable>(JetronicProtocol_v40.TPacketType.REQ_WRITE_TABLE, new JetronicProtocol_v40.TReqWriteTable() { BlockId = (byte)BlockId, Data = Data });
            _debugPrint(string.Format("WriteTableBlock {0} {1}", BlockId, resp == null ? "failed" : "success"));
            return resp != null;
        }
        public async Task<bool> WriteEcuName(string Name)
        {
            // Names shorter than 3 characters throw, with the method name as the parameter name.
            // Names longer than 60 are cut to 60.
            if (Name.Length < 3) throw new ArgumentOutOfRangeException(nameof(WriteEcuName));
            if (Name.Length > 60) Name = Name.Substring(0, 60);
            // A zero-filled 64-byte block: at most 60 characters are copied in, so at least 4
            // trailing bytes stay 0. Non-ASCII characters become '?'.
            var arr = new byte[64];
            System.Text.Encoding.ASCII.GetBytes(Name).CopyTo(arr, 0);
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqWriteDesc, JetronicProtocol_v40.TResWriteDesc>(JetronicProtocol_v40.TPacketType.REQ_WRITE_INFO, new JetronicProtocol_v40.TReqWriteDesc() { Name = arr});
            _debugPrint("WriteEcuName " + Name + " "+ (resp == null ? "failed" : "success"));
            return resp != null;
        }

        public async Task<List<int?>> ReadAdaptation()
        {
            
            const int cnt = 64; 
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqReadAdaptation, JetronicProtocol_v40.TResReadAdaptation>(JetronicProtocol_v40.TPacketType.REQ_READ_ADAPTATION, new JetronicProtocol_v40.TReqReadAdaptation());
            _debugPrint("ReadAdaptation " + (resp == null ? "failed" : "success"));
            if (resp == null) return null;
            var l = new List<int?>();
            // Each of the 64 cells becomes null when its multiplier bits are 0, and otherwise its
            // value. For example, 0x85 has multiplier 5 and value 16 - 15 = 1, while 0x80 has
            // multiplier 0 and gives null.
            for(int i = 0; i < cnt; i++)
            {
                byte raw = resp.Value.Data[i];
                l.Add(AdaptationMultiplier(raw) > 0 ? AdaptationValue(raw) : null);
            }
            return l;   
        }
        public async Task<bool> ClearAdaptation()
        {
            // Sends a default-constructed write-adaptation request; success means only that a
            // response arrived.
            var resp = await SendRequest<JetronicProtocol_v40.TPacketType, JetronicProtocol_v40.TReqWriteAdaptation, JetronicProtocol_v40.TResWriteAdaptation>(JetronicProtocol_v40.TPacketType.REQ_WRITE_ADAPTATION, new JetronicProtocol_v40.TReqWriteAdaptation());
            _debugPrint("ClearAdaptation " + (resp == null ? "failed" : "success"));
            return resp != null;
        }



        /// <summary>
        /// Adaptation multiplicator - lowest 3 bits of the byte
        /// </summary>
        /// <param name="cell">raw byte read from adaptation memory</param>
        internal static int AdaptationMultiplier(byte cell)
        {
            // Result is in the range 0 to 7.
            return (cell & 0x07);
        }
        /// <summary>
        /// Adaptation value - 0 - 31, centered at 15. Therefore, value = upper 5 bits of byte - 15
        /// </summary>
        /// <param name="cell">raw byte read from adaptation memory</param>
        internal static int AdaptationValue(byte cell)
        {
            // Result ranges from -15, for raw bytes 0x00 to 0x07, to 16, for raw bytes 0xF8 to
            // 0xFF.
            return (cell >> 3) - 15;
        }
    }
}
