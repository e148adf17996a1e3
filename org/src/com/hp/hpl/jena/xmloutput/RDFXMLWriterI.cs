/*
 * Extends RDFWriter with setProperty, which takes a property name and value and returns an object.
 */
namespace com.hp.hpl.jena.xmloutput
{
	[global::IKVM.Attributes.Implements(new string[] {
		"com.hp.hpl.jena.rdf.model.RDFWriter"})]
	public interface RDFXMLWriterI : global::com.hp.hpl.jena.rdf.model.RDFWriter
	{
		object setProperty(string propertyName, object propertyValue);
		
		public static readonly object _NotInteresting;
		
		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public static readonly object _NotInteresting;
			
			static __Fields()
			{
				// Copies the interface field once, before __Fields is first used.
				_NotInteresting = RDFXMLWriterI._NotInteresting;
			}
		}
	}
}
