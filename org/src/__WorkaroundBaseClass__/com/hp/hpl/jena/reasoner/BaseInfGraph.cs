/*
 * Abstract base placed beneath GraphBase and hidden from Java callers and editor browsing. Its
 * internal constructor passes the reification style straight to GraphBase.
 */
namespace __WorkaroundBaseClass__.com.hp.hpl.jena.reasoner
{
	[global::IKVM.Attributes.HideFromJava]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public abstract class BaseInfGraph : global::com.hp.hpl.jena.graph.impl.GraphBase
	{
		[global::IKVM.Attributes.HideFromJava]
		internal BaseInfGraph(global::com.hp.hpl.jena.shared.ReificationStyle style) : base(style)
		{
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected internal override global::com.hp.hpl.jena.util.iterator.ExtendedIterator graphBaseFind(global::com.hp.hpl.jena.graph.TripleMatch match)
		{
			// A call that reaches this version fails with AbstractMethodError, so a concrete
			// subclass must override graphBaseFind.
			throw new global::java.lang.AbstractMethodError();
		}
	}
}
