// Stand-in for the Jena types the converted library uses, as IKVM converts them (Java protected
// members become protected internal), compiled into the converted library's assembly.
namespace com.hp.hpl.jena.shared
{
	public class ReificationStyle
	{
	}
}

namespace com.hp.hpl.jena.graph
{
	public interface TripleMatch
	{
	}
}

namespace com.hp.hpl.jena.util.iterator
{
	public interface ExtendedIterator
	{
	}
}

namespace com.hp.hpl.jena.graph.impl
{
	public abstract class GraphBase
	{
		public GraphBase(global::com.hp.hpl.jena.shared.ReificationStyle style)
		{
		}

		protected internal abstract global::com.hp.hpl.jena.util.iterator.ExtendedIterator graphBaseFind(global::com.hp.hpl.jena.graph.TripleMatch m);
	}
}

namespace com.hp.hpl.jena.rdf.model
{
	public interface RDFWriter
	{
	}
}
