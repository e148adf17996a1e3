// Stand-in for ICU4J's com.ibm.icu.util.UResourceBundle as IKVM converts it (Java protected
// members become protected internal), compiled into the converted library's assembly.
namespace com.ibm.icu.util
{
	public abstract class UResourceBundle
	{
		protected UResourceBundle()
		{
		}

		protected internal abstract void setLoadingStatus(int newStatus);

		protected internal abstract UResourceBundle getParent();
	}
}
