// Stand-in for the CDK annotation interfaces as IKVM converts them (Java annotations become
// interfaces extending java.lang.annotation.Annotation); their attributes are in org/.
namespace org.openscience.cdk.annotations
{
	public interface TestClass : global::java.lang.annotation.Annotation
	{
		string value();
	}

	public interface TestMethod : global::java.lang.annotation.Annotation
	{
		string value();
	}
}
