// Stand-in for the IKVM runtime's metadata attributes (IKVM.Attributes in IKVM.Runtime), which
// the converted Java library carries on its types. IKVM is not served here.
namespace IKVM.Attributes
{
	[global::System.Flags]
	public enum Modifiers : ushort
	{
		Final = 0x0010,
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.All)]
	public sealed class HideFromJavaAttribute : global::System.Attribute
	{
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Struct)]
	public sealed class ImplementsAttribute : global::System.Attribute
	{
		public ImplementsAttribute(string[] interfaces)
		{
		}
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.All)]
	public sealed class ModifiersAttribute : global::System.Attribute
	{
		public ModifiersAttribute(Modifiers modifiers)
		{
		}
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Struct)]
	public sealed class InnerClassAttribute : global::System.Attribute
	{
		public InnerClassAttribute(string innerClassName, Modifiers modifiers)
		{
		}
	}
}
