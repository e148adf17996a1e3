/*
 * Defines an integer code for each kind of node in the SMARTS parse tree, plus a jjtNodeName
 * array. The codes run from 0 to 38 with no gaps or repeats, which gives 39 node kinds. The nested
 * __Fields class repeats every constant and fetches jjtNodeName from the interface in its static
 * constructor. That makes the same values reachable through an ordinary static class.
 */
namespace org.openscience.cdk.smiles.smarts.parser
{
	public interface SMARTSParserTreeConstants
	{
		
		/// <summary>
		/// JJTSTART, at 0, is the lowest code, and JJTELEMENT, at 38, is the highest.
		/// </summary>
		public const int JJTSTART = 0;
		public const int JJTREACTION = 1;
		public const int JJTGROUP = 2;
		public const int JJTSMARTS = 3;
		public const int JJTATOM = 4;
		/// <summary>
		/// The codes whose names contain BOND run from 5 to 10, and those containing EXPRESSION run
		/// from 12 to 17. JJTEXPLICITATOM, at 11, sits between the two groups.
		/// </summary>
		public const int JJTLOWANDBOND = 5;
		public const int JJTORBOND = 6;
		public const int JJTEXPLICITHIGHANDBOND = 7;
		public const int JJTIMPLICITHIGHANDBOND = 8;
		public const int JJTNOTBOND = 9;
		public const int JJTSIMPLEBOND = 10;
		public const int JJTEXPLICITATOM = 11;
		public const int JJTLOWANDEXPRESSION = 12;
		public const int JJTOREXPRESSION = 13;
		public const int JJTEXPLICITHIGHANDEXPRESSION = 14;
		public const int JJTIMPLICITHIGHANDEXPRESSION = 15;
		public const int JJTNOTEXPRESSION = 16;
		public const int JJTRECURSIVESMARTSEXPRESSION = 17;
		public const int JJTVOID = 18;
		public const int JJTTOTALHCOUNT = 19;
		public const int JJTIMPLICITHCOUNT = 20;
		public const int JJTEXPLICITCONNECTIVITY = 21;
		public const int JJTATOMICNUMBER = 22;
		public const int JJTHYBRDIZATIONNUMBER = 23;
		public const int JJTCHARGE = 24;
		public const int JJTRINGCONNECTIVITY = 25;
		public const int JJTPERIODICGROUPNUMBER = 26;
		public const int JJTTOTALCONNECTIVITY = 27;
		public const int JJTVALENCE = 28;
		public const int JJTRINGMEMBERSHIP = 29;
		public const int JJTSMALLESTRINGSIZE = 30;
		public const int JJTALIPHATIC = 31;
		public const int JJTNONCHHEAVYATOM = 32;
		public const int JJTAROMATIC = 33;
		public const int JJTANYATOM = 34;
		public const int JJTATOMICMASS = 35;
		public const int JJTRINGIDENTIFIER = 36;
		public const int JJTCHIRALITY = 37;
		public const int JJTELEMENT = 38;
		
		public static readonly string[] jjtNodeName;
		
		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			/// <summary>
			/// Each constant here must equal its counterpart in the interface. Changing one copy
			/// without the other would make code that reads through __Fields see a different number
			/// for the same node kind.
			/// </summary>
			public const int JJTSTART = 0;
			public const int JJTREACTION = 1;
			public const int JJTGROUP = 2;
			public const int JJTSMARTS = 3;
			public const int JJTATOM = 4;
			public const int JJTLOWANDBOND = 5;
			public const int JJTORBOND = 6;
			public const int JJTEXPLICITHIGHANDBOND = 7;
			public const int JJTIMPLICITHIGHANDBOND = 8;
			public const int JJTNOTBOND = 9;
			public const int JJTSIMPLEBOND = 10;
			public const int JJTEXPLICITATOM = 11;
			public const int JJTLOWANDEXPRESSION = 12;
			public const int JJTOREXPRESSION = 13;
			public const int JJTEXPLICITHIGHANDEXPRESSION = 14;
			public const int JJTIMPLICITHIGHANDEXPRESSION = 15;
			public const int JJTNOTEXPRESSION = 16;
			public const int JJTRECURSIVESMARTSEXPRESSION = 17;
			public const int JJTVOID = 18;
			public const int JJTTOTALHCOUNT = 19;
			public const int JJTIMPLICITHCOUNT = 20;
			public const int JJTEXPLICITCONNECTIVITY = 21;
			public const int JJTATOMICNUMBER = 22;
			public const int JJTHYBRDIZATIONNUMBER = 23;
			public const int JJTCHARGE = 24;
			public const int JJTRINGCONNECTIVITY = 25;
			public const int JJTPERIODICGROUPNUMBER = 26;
			public const int JJTTOTALCONNECTIVITY = 27;
			public const int JJTVALENCE = 28;
			public const int JJTRINGMEMBERSHIP = 29;
			public const int JJTSMALLESTRINGSIZE = 30;
			public const int JJTALIPHATIC = 31;
			public const int JJTNONCHHEAVYATOM = 32;
			public const int JJTAROMATIC = 33;
			public const int JJTANYATOM = 34;
			public const int JJTATOMICMASS = 35;
			public const int JJTRINGIDENTIFIER = 36;
			public const int JJTCHIRALITY = 37;
			public const int JJTELEMENT = 38;
			
			public static readonly string[] jjtNodeName;
			
			static __Fields()
			{
				// This copies the array reference, not the elements, so __Fields.jjtNodeName and
				// the interface field name one shared array.
				jjtNodeName = SMARTSParserTreeConstants.jjtNodeName;
			}
		}
	}
}
