using Seldelor.Utilities.Threading;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class ThreadingTests
    {
        private class ErrorLog : Seldelor.Utilities.Logger.ILogger
        {
            public readonly List<string> Errors = new List<string>();
            public void Debug(string text) { }
            public void Information(string text) { }
            public void Warning(string text) { }
            public void Error(string text) { lock (Errors) Errors.Add(text); }
            public void Error(Exception ex, string sourceFilePath = "", string memberName = "") => Error(ex.Message);
            public void Debug(string text, Exception ex) { }
            public void Information(string text, Exception ex) { }
            public void Warning(string text, Exception ex) { }
            public void Error(string text, Exception ex) => Error(text + ": " + ex.Message);
        }

        // A pass that throws is logged and the passes go on until Stop, which waits for the thread.
        [Fact]
        public void RunnerLogsAFailedPassAndKeepsRunningUntilStopped()
        {
            var log = new ErrorLog();
            int passes = 0;
            var runner = new ThreadRunner("test", () =>
            {
                if (Interlocked.Increment(ref passes) == 1)
                    throw new InvalidOperationException("first pass");
            }, log, 1);

            runner.Run();
            SpinWait.SpinUntil(() => Volatile.Read(ref passes) > 3, 5000);
            runner.Stop();

            Assert.False(runner.IsRunning);
            Assert.True(passes > 3);
            Assert.Single(log.Errors);
            Assert.Contains("first pass", log.Errors[0]);
        }

        // Seeks asked for while one is running collapse into one more run, with the last value.
        [Fact]
        public void RefreshesDuringARunEndWithTheLastValue()
        {
            var seen = new List<int>();
            var gate = new ManualResetEventSlim(false);
            var started = new ManualResetEventSlim(false);
            var refresh = new TaskRefresh<int>(v => { started.Set(); gate.Wait(5000); lock (seen) seen.Add(v); });

            refresh.Refresh(1);
            Assert.True(started.Wait(5000));
            refresh.Refresh(2);
            refresh.Refresh(3);
            gate.Set();
            Assert.True(SpinWait.SpinUntil(() => !refresh.IsWorking, 5000));

            Assert.Equal(new[] { 1, 3 }, seen);
        }
    }
}
