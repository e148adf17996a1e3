/*
 * Abstract base placed beneath UResourceBundle and hidden from Java and editor browsing. Its
 * internal constructor means only this assembly can derive from it.
 */
namespace __WorkaroundBaseClass__.com.ibm.icu.impl
{
	[global::IKVM.Attributes.HideFromJava]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public abstract class ICUResourceBundle : global::com.ibm.icu.util.UResourceBundle
	{
		[global::IKVM.Attributes.HideFromJava]
		internal ICUResourceBundle()
		{
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected internal override void setLoadingStatus(int newStatus)
		{
			// A call that reaches this version throws AbstractMethodError, so a subclass must
			// override setLoadingStatus.
			throw new global::java.lang.AbstractMethodError();
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected internal override global::com.ibm.icu.util.UResourceBundle getParent()
		{
			// As with setLoadingStatus, a subclass must override getParent to avoid
			// AbstractMethodError.
			throw new global::java.lang.AbstractMethodError();
		}
	}
}
