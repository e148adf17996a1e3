/*
 * Writes a CDK atom container, with its hydrogens removed, as SDF text through an in-memory
 * buffer.
 */
using org.openscience.cdk.interfaces;
using org.openscience.cdk.io;
using org.openscience.cdk.tools.manipulator;
using java.io;

namespace WcfFragmentationService
{
    public static class IAtomContainerExtensions
    {
        public static string GetSdfString(this IAtomContainer atomContainer)
        {
            var outStream = new ByteArrayOutputStream();
            var writer = new SDFWriter(outStream);
            writer.write(AtomContainerManipulator.removeHydrogens(atomContainer));
            // Closing flushes the writer so the buffer holds the whole record before it is read.
            writer.close();
            return outStream.toString();
        }
    }
}
