// Stand-in for the IKVM runtime's annotation support (ikvm.internal.AnnotationAttributeBase and
// ClassLiteral<T> in IKVM.Runtime): the base of the .NET attributes that IKVM makes of Java
// annotations. IKVM is not served here.
namespace ikvm.@internal
{
	public abstract class AnnotationAttributeBase : global::System.Attribute, global::java.lang.annotation.Annotation
	{
		private readonly global::java.lang.Class type;
		private readonly global::System.Collections.Generic.Dictionary<string, object> values = new global::System.Collections.Generic.Dictionary<string, object>();

		protected AnnotationAttributeBase(global::java.lang.Class annotationType)
		{
			this.type = annotationType;
		}

		/// <summary>
		/// The definition lists the annotation's elements as name/value pairs.
		/// </summary>
		protected void setDefinition(object[] definition)
		{
			for (int i = 0; i + 1 < definition.Length; i += 2)
			{
				this.setValue((string)definition[i], definition[i + 1]);
			}
		}

		protected void setValue(string name, object value)
		{
			this.values[name] = value;
		}

		protected object getValue(string name)
		{
			object value;
			return this.values.TryGetValue(name, out value) ? value : null;
		}

		public global::java.lang.Class annotationType()
		{
			return this.type;
		}
	}

	public static class ClassLiteral<T>
	{
		public static global::java.lang.Class Value { get; } = new global::java.lang.Class(typeof(T));
	}
}
