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
                // Nothing left to do here
            }

            // Swapping in a fresh semaphore drops permits left over from the drained items, so a
            // later wait does not succeed on an empty queue.
            Interlocked.Exchange(ref this.semaphore, new SemaphoreSlim(0));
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
            // Returns false on timeout or when the permit came from a semaphore replaced by Clear;
            // throws if cancelled.
            return this.semaphore.Wait(timeout, cancellationToken) && this.queue.TryDequeue(out item);
        }
    }
}
