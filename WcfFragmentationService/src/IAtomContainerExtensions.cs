using org.belnodex.cdk.interfaces;
using org.belnodex.cdk.io;
using org.belnodex.cdk.tools.manipulator;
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
            writer.close();
            return outStream.toString();
        }
    }
}
