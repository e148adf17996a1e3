/*
 * Holds fixed strings that describe the build of this assembly: the source changeset, build
 * folder, build machine and build time.
 */
using Pritelio.Metabolomics.Search;
using System.Runtime.CompilerServices;

namespace Pritelio {
	internal static class BuildDetails {
		public readonly static string MercurialChangeset = "220edabe038e";
		public readonly static string BuildPath = @"C:\BuildAgent\work\e29815db73bd7da8\TheoreticalFragmentation";
		public readonly static string BuildMachine = @"BUILDHOST01";
		public readonly static string BuildTime = @"10/19/2015 11:54:35";
	}
}
