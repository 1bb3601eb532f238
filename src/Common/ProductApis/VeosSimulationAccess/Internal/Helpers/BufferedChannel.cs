namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;

    /// <summary>
    /// Unbounded queue; the semaphore count tracks queued items so receivers can block until
    /// something is sent.
    /// </summary>
    internal class BufferedChannel<T>
    {
        private readonly ConcurrentQueue<T> queue = new ConcurrentQueue<T>();
        private SemaphoreSlim semaphore = new SemaphoreSlim(0);

        public void Clear()
        {
            while (this.queue.TryDequeue(out _))
            {
                // Each drained item takes its permit along; the semaphore itself is kept, so
                // blocked receivers and concurrent sends still use the same one.
                this.semaphore.Wait(0);
            }
        }

        public void Send(T item)
        {
            this.queue.Enqueue(item);
            // Release after enqueue, so a woken receiver always finds the item.
            this.semaphore.Release();
        }

        public bool TryReceive(TimeSpan timeout, CancellationToken cancellationToken, out T item)
        {
            item = default;
            // Returns false on timeout or when a Clear took the item of this permit; throws if
            // cancelled.
            return this.semaphore.Wait(timeout, cancellationToken) && this.queue.TryDequeue(out item);
        }
    }
}
