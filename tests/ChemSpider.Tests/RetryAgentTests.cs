using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Xunit;

namespace ChemSpider.Tests
{
    public class RetryAgentTests
    {
        [Fact]
        public void RetriesACommunicationFailureAndGivesUpAfterItsAttempts()
        {
            int calls = 0;
            var agent = new RetryAgent(Scheduler.Default, TimeSpan.FromMilliseconds(1), new UsageRecorder());
            Assert.Equal("ok", agent.Attempt(() => ++calls < 3 ? throw new TimeoutException("no answer") : "ok").Wait());
            Assert.Equal(3, calls);

            calls = 0;
            agent = new RetryAgent(Scheduler.Default, TimeSpan.FromMilliseconds(1), new UsageRecorder());
            var error = Assert.Throws<AggregateException>(() => agent.Attempt<string>(() => { calls++; throw new TimeoutException("no answer"); }).Wait());
            Assert.Equal(3, calls);
            Assert.Equal(3, error.InnerExceptions.Count);

            calls = 0;
            Assert.Throws<AggregateException>(() => agent.Attempt<string>(() => { calls++; throw new InvalidOperationException("not a communication failure"); }).Wait());
            Assert.Equal(1, calls);
        }
    }
}
