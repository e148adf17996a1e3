/*
 * Exposes the TestClass annotation as a sealed .NET attribute. Its one string member, value, is
 * kept in the base class under the key "value". Each public constructor runs the private one
 * first, so the base class knows the annotation type before any value or definition is stored.
 */
namespace org.openscience.cdk.annotations
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.openscience.cdk.annotations.$ProxyTestClass", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] {
		"org.openscience.cdk.annotations.TestClass"})]
	public sealed class TestClassAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.openscience.cdk.annotations.TestClass
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public TestClassAttribute(object[] definition) : this()
		{
			base.setDefinition(definition);
		}
		
		private TestClassAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.openscience.cdk.annotations.TestClass>.Value)
		{
		}
		
		[global::IKVM.Attributes.HideFromJava]
		public TestClassAttribute(string value) : this()
		{
			base.setValue("value", value);
		}
		
		string global::org.openscience.cdk.annotations.TestClass.value()
		{
			// Reads back the entry saved under "value". The cast throws if that entry holds
			// something other than a string.
			return (string)base.getValue("value");
		}
	}
}
