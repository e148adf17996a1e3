/*
 * Exposes the TestMethod annotation as a sealed .NET attribute that may be placed only on
 * constructors and methods. Its single string member, value, is stored in the base class under the
 * key "value" and read back from there.
 */
using System;

namespace org.openscience.cdk.annotations
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.openscience.cdk.annotations.$ProxyTestMethod", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] {
		"org.openscience.cdk.annotations.TestMethod"})]
	[global::System.AttributeUsage(global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method)]
	public sealed class TestMethodAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::org.openscience.cdk.annotations.TestMethod
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public TestMethodAttribute(object[] definition) : this()
		{
			base.setDefinition(definition);
		}
		
		// Every public constructor chains here first, which hands the base class the TestMethod
		// type before any value or definition is set.
		private TestMethodAttribute() : base(global::ikvm.@internal.ClassLiteral<global::org.openscience.cdk.annotations.TestMethod>.Value)
		{
		}
		
		[global::IKVM.Attributes.HideFromJava]
		public TestMethodAttribute(string value) : this()
		{
			base.setValue("value", value);
		}
		
		string global::org.openscience.cdk.annotations.TestMethod.value()
		{
			// The cast throws if the entry under "value" is not a string.
			return (string)base.getValue("value");
		}
	}
}
