/*
 * Runs request–answer exchanges over an IPacketProcessor, one at a time, alongside periodic
 * background packets. SendRequest and IdleLoop share the busy semaphore, so no idle packet goes
 * out while a request waits for its answer. SendRequest records the expected answer type and a
 * completion source in pendingType and pending. OnReceivePacket, which gets every incoming packet,
 * completes that source or passes the packet on to ReceiveBroadcast. Each outgoing packet takes
 * its version byte from the version callback at send time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Invent.Protocol
{
    /// <summary>
    /// Request layer: one request at a time, matched by its answer (request type + 1, or RES_ERROR);
    /// every other packet goes to ReceiveBroadcast. While idle it sends IdleRequests every IdleDelayMs.
    /// </summary>
    public class RequestManager : IRequest, IDisposable
    {
        /// <summary>
        /// Read at each request, so a change applies from the next SendRequest on.
        /// </summary>
        public int TimeoutMs = 1000;
        public List<IdleRequest> IdleRequests { get; set; } = new List<IdleRequest>();
        public int IdleDelayMs { get; set; } = 100;
        public Action<Packet> ReceiveBroadcast { get; set; }

        readonly IPacketProcessor packetProcessor;
        readonly Func<byte> version;
        /// <summary>
        /// Held by SendRequest for a whole exchange and by IdleLoop while it sends, so the two
        /// never overlap.
        /// </summary>
        readonly SemaphoreSlim busy = new SemaphoreSlim(1, 1);
        readonly CancellationTokenSource stop = new CancellationTokenSource();
        /// <summary>
        /// Non-null only while SendRequest holds busy; while it is null, every incoming packet
        /// counts as a broadcast.
        /// </summary>
        TaskCompletionSource<Packet> pending;
        byte pendingType;

        public RequestManager(IPacketProcessor packetProcessor, Func<byte> version)
        {
            this.packetProcessor = packetProcessor;
            this.version = version;
            // Takes over the processor's single ReceivePacket slot and replaces any handler set
            // there before.
            packetProcessor.ReceivePacket = OnReceivePacket;
            // The idle loop starts here and runs until Dispose; it sends nothing while
            // IdleRequests is empty.
            Task.Run(IdleLoop);
        }

        public async Task<Packet> SendRequest(Packet request)
        {
            await busy.WaitAsync();
            try
            {
                // RunContinuationsAsynchronously keeps TrySetResult, called on the link's receive
                // path, from running the rest of SendRequest inline on that thread.
                var answer = new TaskCompletionSource<Packet>(TaskCreationOptions.RunContinuationsAsynchronously);
                // The answer type is the request type + 1; for example, a request of type 0x10
                // waits for 0x11.
                pendingType = (byte)(request.Type + 1);
                pending = answer;
                // pending is set before Send because the link may deliver the answer on this same
                // thread before Send returns.
                Send(request);
                // If TimeoutMs passes first, the result is null. A late answer then finds pending
                // cleared, or owned by a later request, and goes to ReceiveBroadcast unless it
                // matches that later request's type.
                var done = await Task.WhenAny(answer.Task, Task.Delay(TimeoutMs));
                return done == answer.Task ? answer.Task.Result : null;
            }
            finally
            {
                pending = null;
                busy.Release();
            }
        }

        void Send(Packet pkt)
        {
            // The version is read at each send, so a protocol version learned after construction
            // applies to the next packet.
            pkt.Version = version();
            packetProcessor.SendPacket(pkt);
        }

        void OnReceivePacket(Packet pkt)
        {
            var answer = pending;
            // A RES_ERROR packet ends the waiting request whatever type it came for.
            if (answer != null && (pkt.Type == pendingType || pkt.Type == Packet.PacketTypeError))
                answer.TrySetResult(pkt);
            else
                ReceiveBroadcast?.Invoke(pkt);
        }

        async Task IdleLoop()
        {
            long cycle = 0;
            while (!stop.IsCancellationRequested)
            {
                try { await Task.Delay(IdleDelayMs, stop.Token); }
                catch (OperationCanceledException) { return; }
                // Wait(0) does not block: a cycle during which a request holds busy is skipped and
                // not counted.
                if (!busy.Wait(0))
                    continue;
                try
                {
                    // An entry goes out on cycles where cycle % (Skip + 1) == 0. Skip 0 sends
                    // every cycle; Skip 2 sends on cycles 0, 3, 6 and so on, about every 300 ms at
                    // the default 100 ms delay.
                    foreach (var idle in IdleRequests.ToArray())
                        if (cycle % (idle.Skip + 1) == 0)
                            Send(idle.Packet);
                }
                catch (Exception e)
                {
                    // The failure is logged and the loop goes on with the next cycle.
                    SysLog.WriteLine("IdleRequest failed: " + e.Message);
                }
                finally
                {
                    busy.Release();
                }
                cycle++;
            }
        }

        public void Dispose()
        {
            // Stops only the idle loop, whose pending Delay throws and returns; a SendRequest in
            // flight still runs to its answer or timeout.
            stop.Cancel();
        }
    }
}
