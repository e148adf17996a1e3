/*
 * Resolves an executable's path under a folder taken relative to the given assembly's file
 * location, whether or not that file exists.
 */
using System.IO;
using System.Reflection;

namespace WcfLibrary
{
    public static class PathFixup
    {
        public static FileSystemInfo RelativeToExecutingAssembly(Assembly assembly, string relativeFolder, string executable)
        {
            var folder = Path.GetDirectoryName(assembly.Location);
            return new FileInfo(Path.Combine(folder, Path.Combine(relativeFolder, executable)));
        }
    }
}
