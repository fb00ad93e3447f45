/*
 * Subscribes stream consumers to a data link and records the link's raw bytes in memory. The base
 * class moves both event subscriptions with its DataLink property. The log class appends bytes
 * while EnableLogging is set and starts its clock at the first byte. It empties itself on any link
 * status change or when bytes arrive while disabled. The buffer can be copied out as a stream or
 * written to a file.
 */
using System;
using System.IO;
using Invent.DataLink;
using Invent.Protocol;

namespace Invent
{
    public abstract class EcuBinaryStreamBase
    {
        public abstract void ReceiveBytes(object sender, BytesReceivedEventArgs args);
        protected abstract void LinkStatusChanged(object sender, DataLinkStatusChangedEventArgs args);

        private IDataLink dataLink;

        public IDataLink DataLink
        {
            get => dataLink;
            // Detaches from the old link before attaching to the new one, so a consumer never gets
            // events from two links; assigning null just detaches.
            set
            {
                // unsubscribe
                if (dataLink != null)
                {
                    dataLink.OnBytesReceived -= ReceiveBytes;
                    dataLink.OnLinkStatusChanged -= LinkStatusChanged;
                }
                // assign & subscribe
                dataLink = value;
                if (dataLink != null)
                {
                    dataLink.OnBytesReceived += ReceiveBytes;
                    dataLink.OnLinkStatusChanged += LinkStatusChanged;
                }
            }
        }
    }
    
    public class EcuBinaryStreamLog : EcuBinaryStreamBase
    {
        readonly MemoryStream ms = new MemoryStream();
        /// <summary>
        /// Zero means nothing logged yet; set from Environment.TickCount at the first byte.
        /// Example: start 1000, now 6000 gives LogDurationMs 5000; unchecked int subtraction stays
        /// correct across a TickCount wrap.
        /// </summary>
        private int logStartTime;

        public bool EnableLogging;
        public bool IsLogging => logStartTime != 0;
        public int LogDurationMs => IsLogging ? Environment.TickCount - logStartTime : 0;

        protected override void LinkStatusChanged(object sender, DataLinkStatusChangedEventArgs args)
        {
            Clear();
        }

        public override void ReceiveBytes(object sender, BytesReceivedEventArgs args)
        {
            if (EnableLogging)
            {
                var bytes = args.Buffer.ToArray();
                ms.Write(bytes, 0, bytes.Length);
                if (logStartTime == 0)
                    logStartTime = Environment.TickCount;
            }
            else
            {
                Clear();
            }
        }

        public void Clear()
        {
            ms.SetLength(0);
            logStartTime = 0;
        }

        public MemoryStream GetStream()
        {
            var msOut = new MemoryStream();
            // memory stream needs to be rewinded
            ms.Position = 0;
            ms.CopyTo(msOut);
            // Rewinds the copy so the caller reads from its start.
            msOut.Position = 0;
            Clear();
            return msOut;
        }

        /// <summary>
        /// Returns null without creating a file when the buffer is empty; the buffer is not
        /// cleared.
        /// </summary>
        public string? WriteToFile(string path)
        {
            if (ms.Length == 0)
                return null;

            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                SysLog.WriteLine($"LogManager: Writing {path} - {ms.Length} bytes");
                // memory stream needs to be rewinded
                ms.Position = 0;
                ms.CopyTo(fs);
            }
            if (!File.Exists(path))
                throw new Exception("SaveLogFile failed");
            return path;
        }
    }
}
