// Stand-in for the parts of IKVM's Java class library (java.lang in IKVM.OpenJDK.Core) that the
// converted library uses. IKVM is not served here.
namespace java.lang
{
	public sealed class Class
	{
		public Class(global::System.Type type)
		{
			this.Type = type;
		}

		public global::System.Type Type { get; }
	}

	public class AbstractMethodError : global::System.Exception
	{
	}
}

namespace java.lang.annotation
{
	public interface Annotation
	{
		global::java.lang.Class annotationType();
	}
}
