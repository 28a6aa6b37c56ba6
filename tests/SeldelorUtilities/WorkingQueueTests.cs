using System;
using System.Threading;
using System.Threading.Tasks;
using Seldelor.Utilities.WorkingQueue;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class WorkingQueueTests
    {
        // A job that throws hands its exception to the caller waiting for it, and the worker goes on with the next job.
        [Fact]
        public void AJobThatThrowsReachesItsCallerAndTheNextJobRuns()
        {
            var queue = new FuncWorkingQueue<int>();
            var failing = Task.Run(() => queue.EnqueueAndWaitForResult(() => throw new InvalidOperationException()));
            Assert.IsType<InvalidOperationException>(Assert.Throws<AggregateException>(() => failing.Wait(5000)).InnerException);
            var next = Task.Run(() => queue.EnqueueAndWaitForResult(() => 2));
            Assert.True(next.Wait(5000));
            Assert.Equal(2, next.Result);
            queue.Stop();
        }

        // Once the queue is stopped, a caller waiting for a result is released at once.
        [Fact]
        public void WaitingForAResultAfterStopIsCancelled()
        {
            var queue = new FuncWorkingQueue<int>();
            queue.Stop();
            var late = Task.Run(() => queue.EnqueueAndWaitForResult(() => 1));
            Assert.IsType<OperationCanceledException>(Assert.Throws<AggregateException>(() => late.Wait(5000)).InnerException);
        }

        // A job still queued when the queue stops is dropped, and its waiting caller is released.
        [Fact]
        public void StopReleasesTheCallerOfAQueuedJob()
        {
            var queue = new FuncWorkingQueue<int>();
            var started = new ManualResetEventSlim();
            var busy = new ManualResetEventSlim();
            queue.Enqueue(() => { started.Set(); busy.Wait(); return 0; });
            started.Wait();
            var queued = Task.Run(() => queue.EnqueueAndWaitForResult(() => 1));
            while (queue.GetCountItemsOfQueue(PriorityQueue.Medium) == 0)
                Thread.Sleep(10);
            queue.Stop();
            Assert.IsType<OperationCanceledException>(Assert.Throws<AggregateException>(() => queued.Wait(5000)).InnerException);
            busy.Set();
        }
    }
}
