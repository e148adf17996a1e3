/*
 * Wraps a failed search request in an exception whose message gives the status, any non-blank
 * server message and the elapsed seconds. It keeps the status value so callers can check it.
 */
using System;
using System.Text;

namespace ChemSpider
{
	public class ChemSpiderSearchErrorException : Exception
	{
		private readonly ChemSpiderSearchApiService.ERequestStatus status;

		public ChemSpiderSearchErrorException(ChemSpiderSearchApiService.RequestStatus status) : base(FormatMessage(status))
		{
			this.status = status.Status;
		}

		public ChemSpiderSearchApiService.ERequestStatus Status
		{
			get { return status; }
		}

		private static string FormatMessage(ChemSpiderSearchApiService.RequestStatus status)
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine(@"ChemSpider search failed.");
			builder.AppendFormat(@"Detailed information: {0}", status.Status);
			// A blank or whitespace message is left out, so no dangling dash appears after the
			// status.
			if (!String.IsNullOrWhiteSpace(status.Message))
			{
				builder.AppendFormat(@" - {0}", status.Message);
			}
			builder.AppendLine();
			builder.AppendFormat(@"Elapsed time: {0}s", status.Elapsed);
			return builder.ToString();
		}
	}
}
