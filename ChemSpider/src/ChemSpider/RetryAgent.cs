/*
 * Runs a query on a poll-interval timer until it succeeds. Only timeout and communication errors
 * are retried, up to NumAttempts tries, and every failure is recorded. Close reports the total
 * number of queries and the failures grouped by type and message to the usage recorder.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Xml.Linq;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
	public class RetryAgent
	{
		private readonly ConcurrentBag<Exception> failures = new ConcurrentBag<Exception>();
		private readonly IScheduler scheduler;
		private readonly TimeSpan pollInterval;
		private readonly IRecordPluginUsageData usageDataRecorder;

		private int queries;

		private static readonly Type[] retryableExceptions =
		{
			typeof (TimeoutException),
			typeof (System.ServiceModel.ServerTooBusyException),
			typeof (System.ServiceModel.CommunicationException),
		};

		public RetryAgent(IScheduler scheduler, TimeSpan pollInterval, IRecordPluginUsageData usageDataRecorder)
		{
			this.scheduler = scheduler;
			this.pollInterval = pollInterval;
			this.usageDataRecorder = usageDataRecorder;
			NumAttempts = 3;
		}

		public int NumAttempts { get; set; }

		public IObservable<T> Attempt<T>(Func<T> query)
		{
			return Attempt(query, CancellationToken.None);
		}

		public IObservable<T> Attempt<T>(Func<T> query, CancellationToken token)
		{
			// The first try waits one poll interval, because Interval first fires after that
			// period; tick n is attempt n+1.
			return FirstWorking(Observable.Interval(pollInterval, scheduler), query, token);
		}

		private bool IsErrorFatal(Exception ex, long attempt)
		{
			// Timeouts are stored wrapped as connection timeouts, while the retry check below
			// still tests the original exception.
			failures.Add(ex is TimeoutException ? new ConnectionTimeoutException(ex) : ex);

			if (!retryableExceptions.Any(t => t.IsInstanceOfType(ex))) return true;

			return attempt >= NumAttempts;
		}

		private IObservable<T> FirstWorking<T>(IObservable<long> source, Func<T> query, CancellationToken token)
		{
			return
				source
					.Select(attempt => {
						try {
							Interlocked.Increment(ref queries);
							// The result is boxed in a Tuple so that a null query result still
							// passes the filter that drops failed attempts.
							return Tuple.Create(query());
						} catch (Exception ex) {
							// With NumAttempts at 3, the third retryable failure is fatal and
							// throws every failure recorded so far. Once cancellation is
							// requested, the cancellation exception is thrown instead.
							if (IsErrorFatal(ex, attempt + 1) && !token.IsCancellationRequested)
								throw new AggregateException(failures);
							token.ThrowIfCancellationRequested();
							return null;
						}
					})
					.Where(w => w != null)
					.Select(w => w.Item1)
					.Take(1);
		}

		public void Close()
		{
			usageDataRecorder.RecordAction(
				new RecordPluginUserAction(
					@"FailureRate",
					null,
					new XAttribute("Attempts", queries),
					new XAttribute("Failures", failures.Count)));

			var failuresByType = failures.GroupBy(ex => string.Format(@"{0}: {1}", ex.GetType().Name, ex.Message));
			foreach (var typeGroup in failuresByType) {
				usageDataRecorder.RecordAction(
					new RecordPluginUserAction(
						@"Failures",
						null,
						new XAttribute("Type", typeGroup.First().GetType().Name),
						new XAttribute("Message", typeGroup.First().Message),
						new XAttribute("Count", typeGroup.Count())));
			}
		}
	}
}
