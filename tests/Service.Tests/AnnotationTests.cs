using org.openscience.cdk.annotations;
using Xunit;

namespace Service.Tests
{
    public class AnnotationTests
    {
        [Fact]
        public void AnnotationAttributesGiveTheirValueBackThroughTheirInterface()
        {
            TestClass testClass = new TestClassAttribute("SymmetricEncryptorTests");
            TestMethod testMethod = new TestMethodAttribute("EncryptsAndDecrypts");
            Assert.Equal("SymmetricEncryptorTests", testClass.value());
            Assert.Equal("EncryptsAndDecrypts", testMethod.value());
        }
    }
}
