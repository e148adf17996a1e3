/*
 * Drives RetryAgent.Attempt on a virtual-time scheduler with a 1 second interval and counts the
 * calls to the query. A TimeoutException is retried until the query answers or three attempts have
 * failed, and three failures end with an AggregateException. Any other exception stops after one
 * call. An already cancelled token ends with an OperationCanceledException.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading;
using Xunit;

namespace ChemSpider.Tests
{
    public class RetryAgentTests
    {
        [Fact]
        public void RetriesACommunicationFailureAndGivesUpAfterItsAttempts()
        {
            // Virtual time: each attempt waits for the poll interval, so the attempts are counted exactly.
            var time = new HistoricalScheduler();
            int calls = 0;
            string result = null;
            Exception error = null;
            new RetryAgent(time, TimeSpan.FromSeconds(1), new UsageRecorder())
                .Attempt(() => ++calls < 3 ? throw new TimeoutException("no answer") : "ok")
                .Subscribe(value => result = value, e => error = e);
            // Ten virtual seconds leave room for three attempts one second apart; the third call
            // returns "ok".
            time.AdvanceBy(TimeSpan.FromSeconds(10));
            Assert.Equal("ok", result);
            Assert.Equal(3, calls);

            // The counter is reset because every case reuses the same scheduler and the same
            // captured variables.
            calls = 0;
            new RetryAgent(time, TimeSpan.FromSeconds(1), new UsageRecorder())
                .Attempt<string>(() => { calls++; throw new TimeoutException("no answer"); })
                .Subscribe(value => result = value, e => error = e);
            time.AdvanceBy(TimeSpan.FromSeconds(10));
            Assert.Equal(3, calls);
            // The AggregateException holds one inner exception per failed attempt.
            Assert.Equal(3, Assert.IsType<AggregateException>(error).InnerExceptions.Count);

            calls = 0;
            error = null;
            new RetryAgent(time, TimeSpan.FromSeconds(1), new UsageRecorder())
                .Attempt<string>(() => { calls++; throw new InvalidOperationException("not a communication failure"); })
                .Subscribe(value => result = value, e => error = e);
            time.AdvanceBy(TimeSpan.FromSeconds(10));
            // An InvalidOperationException is not treated as a communication failure, so it is not
            // retried.
            Assert.Equal(1, calls);
            Assert.IsType<AggregateException>(error);

            // Cancelled while the query keeps failing: it stops with the cancellation.
            calls = 0;
            error = null;
            new RetryAgent(time, TimeSpan.FromSeconds(1), new UsageRecorder())
                .Attempt<string>(() => { calls++; throw new InvalidOperationException("not a communication failure"); }, new CancellationToken(true))
                .Subscribe(value => result = value, e => error = e);
            time.AdvanceBy(TimeSpan.FromSeconds(10));
            Assert.Equal(1, calls);
            Assert.IsAssignableFrom<OperationCanceledException>(error);
        }
    }
}
