/*
 * Builds a fixed, process-wide table of Element objects keyed by symbol text, each carrying a list
 * of Isotope values plus display settings such as a CPK color and implicit-hydrogen flags. Static
 * fields build most objects in declaration order, the TableofElements initializer collects those
 * fields, and the static constructor then adds further symbols that the initializer does not list.
 * Callers reach objects through FromSymbol or the public H field. They read derived numbers from
 * them: MonoIsotopicMass caches the Mass of the isotope with the highest Abundance, and
 * AtomicMassNumber rounds the abundance-weighted mass sum. Every property setter is private, and
 * all objects are shared instances built once during type initialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Pritelio.Zalvitro.Parser
{
    /// <summary>
    /// Each instance describes one element and is shared by every caller, so instances are normally
    /// obtained through FromSymbol rather than created. An Element built outside this class cannot
    /// receive isotopes, colors or flags through the private setters, and keeps only what the
    /// constructor sets.
    /// </summary>
    public class Element
    {
        /// <summary>
        /// Fallback color that every instance starts with. Entries that assign no CPKColoring in
        /// their initializer keep it, and so does every entry the static constructor adds. This
        /// field must stay declared above the element fields: static initializers run in textual
        /// order, and moving it below them would leave those elements with the default Color value.
        /// </summary>
        public static readonly Color CPKDefaultColoring = Colors.HotPink;

        /// <summary>
        /// Sets the defaults that the object initializers below then override where they choose.
        /// Initializer assignments run after this body, which is why C can turn off both drawing
        /// flags and why an entry that names no color keeps CPKDefaultColoring. Isotopes is not set
        /// here and stays null until an initializer assigns it.
        /// </summary>
        public Element()
        {
            // True unless overridden. Among all entries here, only C sets it to false.
            ShowInSkeletalDiagram = true;
            // Likewise only C turns this off, so every other symbol reports true.
            DrawImplicitHydrogen = true;
            // Reads the static field at construction time, so the result depends on that field
            // already being initialized when the element fields run.
            CPKColoring = CPKDefaultColoring;
            // Zero is the fallback for every symbol whose initializer does not assign a balance.
            ImplicitHydrogenBalance = 0;
        }
        
        /// <summary>
        /// The only element field that is public. Element.H and FromSymbol("H") return the same
        /// object, because the table below stores this reference. Its CPKColoring overrides the
        /// default, while ShowInSkeletalDiagram, DrawImplicitHydrogen and ImplicitHydrogenBalance
        /// stay at the constructor values true, true and 0.
        /// </summary>
        public static readonly Element H = new Element() { CPKColoring = Colors.CadetBlue, Isotopes = new[] { new Isotope(1.00782503207, 0.999885, 0), new Isotope(2.0141017778, 0.000115, 1), } };
        /// <summary>
        /// Private, like every field after H, so outside code reaches this object only through
        /// FromSymbol("He"). Each isotope array is assigned to the IEnumerable property, and
        /// MostAbundantIsotope and AtomicMassNumber enumerate it each time they run. He and Xe
        /// share the Cyan color.
        /// </summary>
        static readonly Element He = new Element() { CPKColoring = Colors.Cyan,      Isotopes = new[] { new Isotope(3.0160293191, 0.00000134, 0), new Isotope(4.00260325415, 0.99999866, 1), } };
        /// <summary>
        /// Stored under its own key "D" with a one-isotope list. The first Isotope argument of that
        /// isotope equals that of the second isotope in H's list, yet FromSymbol("D") and
        /// FromSymbol("H") resolve to distinct objects with their own lists.
        /// </summary>
        static readonly Element D = new Element() { Isotopes = new[] { new Isotope(2.0141017778, 1, 0), } };
        /// <summary>
        /// DarkViolet is shared by Li, Na, K, Ca, Cs and Rb. Color is a value type, so sharing one
        /// color value links nothing between these objects.
        /// </summary>
        static readonly Element Li = new Element() { CPKColoring = Colors.DarkViolet, Isotopes = new[] { new Isotope(6.015122795, 0.0759, 0), new Isotope(7.01600455, 0.9241, 1) } };
        /// <summary>
        /// The one entry that overrides all three drawing-related defaults: it is hidden in
        /// skeletal diagrams, does not draw implicit hydrogen, and gets an ImplicitHydrogenBalance
        /// of 4. Its first isotope is given the exact integer 12.
        /// </summary>
        static readonly Element C = new Element() { ShowInSkeletalDiagram = false, CPKColoring = Colors.Black, Isotopes = new[] { new Isotope(12, 0.9893, 0), new Isotope(13.0033548, 0.0107, 1) }, ImplicitHydrogenBalance = 4, DrawImplicitHydrogen = false };
        /// <summary>
        /// Sets ImplicitHydrogenBalance to 3, but leaves DrawImplicitHydrogen and
        /// ShowInSkeletalDiagram at their true defaults.
        /// </summary>
        static readonly Element N = new Element() { CPKColoring = Colors.Blue, ImplicitHydrogenBalance = 3, Isotopes = new[] { new Isotope(14.0030740048, 0.99636, 0), new Isotope(15.0001088982, 0.00364, 1) } };
        /// <summary>
        /// Three-isotope list with ImplicitHydrogenBalance 2; both drawing flags stay true.
        /// </summary>
        static readonly Element O = new Element() { CPKColoring = Colors.Red, ImplicitHydrogenBalance = 2, Isotopes = new[] { new Isotope(15.99491461956, 0.99757, 0), new Isotope(16.9991317, 0.00038, 1), new Isotope(17.999161, 0.00205, 2) } };
        /// <summary>
        /// F and Cl share LimeGreen.
        /// </summary>
        static readonly Element F = new Element() { CPKColoring = Colors.LimeGreen, Isotopes = new[] { new Isotope(18.99840322, 1, 0) } };
        static readonly Element Na = new Element() { CPKColoring = Colors.DarkViolet, Isotopes = new[] { new Isotope(22.9897692809, 1, 0) } };
        static readonly Element Mg = new Element() { CPKColoring = Colors.DarkGreen, Isotopes = new[] { new Isotope(23.9850417, 0.7899, 0), new Isotope(24.98583692, 0.1000, 1), new Isotope(25.982592929, 0.1101, 2) } };
        /// <summary>
        /// Si names no color, like most entries from Cr onward, so it shows CPKDefaultColoring.
        /// </summary>
        static readonly Element Si = new Element() { Isotopes = new[] { new Isotope(27.9769265325, 0.92223, 0), new Isotope(28.9764947, 0.04685, 1), new Isotope(29.97377017, 0.03092, 2) } };
        static readonly Element P = new Element() { CPKColoring = Colors.DarkOrange, Isotopes = new[] { new Isotope(30.97376163, 1, 0) } };
        /// <summary>
        /// Color.FromArgb takes alpha first, so the leading 0xFF makes this color fully opaque; the
        /// other three bytes are red, green and blue. S also sets ImplicitHydrogenBalance to 2 and
        /// lists four isotopes.
        /// </summary>
        static readonly Element S = new Element() { CPKColoring = Color.FromArgb(0xFF, 0xC8, 0xC8, 0x00), ImplicitHydrogenBalance = 2, Isotopes = new[] { new Isotope(31.972071, 0.9493, 0), new Isotope(32.97145876, 0.0076, 1), new Isotope(33.9678669, 0.0429, 2), new Isotope(35.96708076, 0.0002, 4) } };
        /// <summary>
        /// Two isotopes, listed with the LimeGreen color shared with F.
        /// </summary>
        static readonly Element Cl = new Element() { CPKColoring = Colors.LimeGreen, Isotopes = new[] { new Isotope(34.9688527, 0.7578, 0), new Isotope(36.9659026, 0.2422, 2), } };
        static readonly Element K = new Element() { CPKColoring = Colors.DarkViolet, Isotopes = new[] { new Isotope(38.96370668, 0.932581, 0), new Isotope(40.96182576, 0.067302, 2), } };
        static readonly Element Ca = new Element() { CPKColoring = Colors.DarkViolet, Isotopes = new[] { new Isotope(39.96259098, 0.96941, 0), new Isotope(41.95861801, 0.00647, 2), new Isotope(42.9587666, 0.00135, 3), new Isotope(43.9554818, 0.02086, 4), new Isotope(45.9536926, 0.00004, 6), new Isotope(47.952534, 0.00187, 8), } };
        static readonly Element Cr = new Element() { Isotopes = new[] { new Isotope(49.9460442, 0.04345, 0), new Isotope(51.9405075, 0.83789, 2), new Isotope(52.9406494, 0.09501, 3), new Isotope(53.9388804, 0.02365, 4), } };
        static readonly Element Mn = new Element() { Isotopes = new[] { new Isotope(54.9380451, 1, 0), } };
        static readonly Element Fe = new Element() { CPKColoring = Colors.DarkGoldenrod, Isotopes = new[] { new Isotope(53.9396105, 0.05845, 0), new Isotope(55.9349375, 0.91754, 2), new Isotope(56.935394, 0.02119, 3), new Isotope(57.9332756, 0.00282, 4), } };
        static readonly Element Cu = new Element() { Isotopes = new[] { new Isotope(62.9295975, 0.6915, 0), new Isotope(64.9277895, 0.3085, 2) } };
        static readonly Element Zn = new Element() { Isotopes = new[] { new Isotope(63.9291422, 0.48268, 0), new Isotope(65.9260334, 0.27975, 2), new Isotope(66.9271273, 0.04102, 3), new Isotope(67.9248442, 0.19024, 4), new Isotope(69.9253193, 0.00631, 6) } };
        static readonly Element Se = new Element() { Isotopes = new[] { new Isotope(73.9224764, 0.0089, 0), new Isotope(75.9192136, 0.0937, 2), new Isotope(76.919914, 0.0763, 3), new Isotope(77.9173091, 0.2377, 4), new Isotope(79.9165213, 0.4961, 6), new Isotope(81.9166994, 0.0873, 8), } };
        static readonly Element Br = new Element() { CPKColoring = Colors.Maroon, Isotopes = new[] { new Isotope(78.9183371, 0.5069, 0), new Isotope(80.9162906, 0.4931, 2), } };
        static readonly Element I = new Element() { CPKColoring = Colors.Purple, Isotopes = new[] { new Isotope(126.904473, 1, 0), } };
        static readonly Element Te = new Element() { Isotopes = new[] { new Isotope(119.90402, 0.0009, 0), new Isotope(121.9030439, 0.0255, 2), new Isotope(122.90427, 0.0089, 3), new Isotope(123.9028179, 0.0474, 4), new Isotope(124.9044307, 0.0707, 5), new Isotope(125.9033117, 0.1884, 6), new Isotope(127.9044631, 0.3174, 8), new Isotope(129.9062244, 0.3408, 10), } };
        static readonly Element As = new Element() { Isotopes = new[] { new Isotope(74.9215965, 1, 0), } };
        static readonly Element Au = new Element() { Isotopes = new[] { new Isotope(196.9665687, 1, 0), } };
        static readonly Element Ag = new Element() { Isotopes = new[] { new Isotope(106.905097, 0.51839, 0), new Isotope(108.904752, 0.48161, 2), } };
        static readonly Element Pt = new Element() { Isotopes = new[] { new Isotope(189.959932, 0.00014, 0), new Isotope(191.961038, 0.00782, 2), new Isotope(193.9626803, 0.32967, 4), new Isotope(194.9647911, 0.33832, 5), new Isotope(195.9649515, 0.25242, 6), new Isotope(197.967893, 0.07163, 8) } };
        /// <summary>
        /// Ten isotopes, the longest list among the fields apart from Po.
        /// </summary>
        static readonly Element Sn = new Element() { Isotopes = new[] { new Isotope(111.904818, 0.0097, 0), new Isotope(113.902779, 0.0066, 2), new Isotope(114.903342, 0.0034, 3), new Isotope(115.901741, 0.1454, 4), new Isotope(116.902952, 0.0768, 5), new Isotope(117.901603, 0.2422, 6), new Isotope(118.903308, 0.0859, 7), new Isotope(119.9021947, 0.3258, 8), new Isotope(121.903439, 0.0463, 10), new Isotope(123.9052739, 0.0579, 12), } };
        static readonly Element Re = new Element() { Isotopes = new[] { new Isotope(184.952955, 0.374, 0), new Isotope(186.9557531, 0.626, 2), } };
        static readonly Element Ni = new Element() { Isotopes = new[] { new Isotope(57.9353429, 0.680769, 0), new Isotope(59.9307864, 0.262231, 2), new Isotope(60.931056, 0.011399, 3), new Isotope(61.9283451, 0.036345, 4), new Isotope(63.927966, 0.009256, 6), } };
        static readonly Element Mo = new Element() { Isotopes = new[] { new Isotope(91.906811, 0.1477, 0), new Isotope(93.9050883, 0.0923, 2), new Isotope(94.9058421, 0.159, 3), new Isotope(95.9046795, 0.1668, 4), new Isotope(96.9060215, 0.0956, 5), new Isotope(97.9054082, 0.2419, 6), new Isotope(99.907477, 0.0967, 8), } };
        static readonly Element Hg = new Element() { Isotopes = new[] { new Isotope(195.965833, 0.0015, 0), new Isotope(197.966769, 0.0997, 2), new Isotope(198.9682799, 0.1687, 3), new Isotope(199.968326, 0.231, 4), new Isotope(200.9703023, 0.1318, 5), new Isotope(201.970643, 0.2986, 6), new Isotope(203.9734939, 0.0687, 8), } };
        static readonly Element Cs = new Element() { CPKColoring = Colors.DarkViolet, Isotopes = new[] { new Isotope(132.905451933, 1, 0) } };
        static readonly Element Al = new Element() { Isotopes = new[] { new Isotope(26.98153863, 1, 0) } };
        static readonly Element B = new Element() { Isotopes = new[] { new Isotope(10.012937, 0.199, 0), new Isotope(11.0093054, 0.801, 1) } };
        static readonly Element Ba = new Element() { Isotopes = new[] { new Isotope(129.9063208, 0.00106, 0), new Isotope(131.9050613, 0.00101, 2), new Isotope(133.9045084, 0.02417, 4), new Isotope(134.9056886, 0.06592, 5), new Isotope(135.9045759, 0.07854, 6), new Isotope(136.9058274, 0.11232, 7), new Isotope(137.9052472, 0.71698, 8) } };
        /// <summary>
        /// Lists may hold isotopes with zero values in their second argument. The methods below
        /// treat each list purely by its Abundance and Mass values, whatever their position.
        /// </summary>
        static readonly Element Be = new Element() { Isotopes = new[] { new Isotope(7.01692983, 0, 0), new Isotope(9.0121822, 1, 2), new Isotope(10.0135338, 0, 3) } };
        static readonly Element Bi = new Element() { Isotopes = new[] { new Isotope(208.9803987, 1, 0), new Isotope(209.9841204, 0, 1), new Isotope(210.987269, 0, 2), new Isotope(211.9912857, 0, 3), new Isotope(213.998712, 0, 5), new Isotope(215.00177, 0, 6) } };
        static readonly Element Co = new Element() { Isotopes = new[] { new Isotope(58.933195, 1, 0) } };
        static readonly Element Ga = new Element() { Isotopes = new[] { new Isotope(68.9255736, 0.60108, 0), new Isotope(70.9247013, 0.39892, 2) } };
        static readonly Element Gd = new Element() { Isotopes = new[] { new Isotope(151.919791, 0.002, 0), new Isotope(153.9208656, 0.0218, 2), new Isotope(154.922622, 0.148, 3), new Isotope(155.9221227, 0.2047, 4), new Isotope(156.9239601, 0.1565, 5), new Isotope(157.9241039, 0.2484, 6), new Isotope(159.9270541, 0.2186, 8) } };
        static readonly Element Lu = new Element() { Isotopes = new[] { new Isotope(174.9407718, 0.9741, 0), new Isotope(175.9426863, 0.0259, 1) } };
        static readonly Element Os = new Element() { Isotopes = new[] { new Isotope(183.9524891, 0.00021, 0), new Isotope(185.9538382, 0.0159, 2), new Isotope(186.9557505, 0.0196, 3), new Isotope(187.9558382, 0.1324, 4), new Isotope(188.9581475, 0.1615, 5), new Isotope(189.958447, 0.2626, 6), new Isotope(191.9614807, 0.4078, 8) } };
        static readonly Element Sb = new Element() { Isotopes = new[] { new Isotope(120.9038157, 0.5721, 0), new Isotope(122.904214, 0.4279, 2) } };
        static readonly Element Ta = new Element() { Isotopes = new[] { new Isotope(179.9474648, 0.00012, 0), new Isotope(180.9479958, 0.99988, 1) } };
        static readonly Element V = new Element() { Isotopes = new[] { new Isotope(49.9471585, 0.0025, 0), new Isotope(50.9439595, 0.9975, 1) } };
        static readonly Element Tl = new Element() { Isotopes = new[] { new Isotope(202.9723442, 0.2952, 0), new Isotope(204.9744275, 0.7048, 2) } };
        /// <summary>
        /// This field's five-isotope Tc list is what the table uses, because the Tc entry in the
        /// static constructor is skipped once this key exists.
        /// </summary>
        static readonly Element Tc = new Element() { Isotopes = new[] { new Isotope(94.907657, 0.000000000256036619798641, 0), new Isotope(95.907871, 0.00000000131500407928582, 1), new Isotope(96.906365, 0.291774211190135, 2), new Isotope(97.907216, 0.471327571922526, 3), new Isotope(98.9062547, 0.236898215316298, 4) } };
        /// <summary>
        /// Likewise, this nine-isotope list stays in effect for Rn, and the three-isotope Rn entry
        /// in the static constructor never replaces it.
        /// </summary>
        static readonly Element Rn = new Element() { Isotopes = new[] { new Isotope(218.0056013, 0.000000102773837991638, 0), new Isotope(219.0094802, 0.0000116281256699111, 1), new Isotope(220.011394, 0.000163263582638145, 2), new Isotope(221.015537, 0.00452792166237446, 3), new Isotope(222.0175777, 0.970039385430655, 4), new Isotope(223.02179, 0.00428126445119453, 5), new Isotope(224.02409, 0.0188516582830377, 6), new Isotope(225.02844, 0.000821016145784631, 7), new Isotope(226.03089, 0.00130375954480821, 8) } };
        /// <summary>
        /// Thirteen isotopes, the longest list in the table. Both MostAbundantIsotope and
        /// AtomicMassNumber walk it in full on each call.
        /// </summary>
        static readonly Element Po = new Element() { Isotopes = new[] { new Isotope(197.983389, 0.0000000319581919711537, 0), new Isotope(198.983666, 0.0000000989440067807469, 1), new Isotope(199.981799, 0.000000207637970434049, 2), new Isotope(200.98226, 0.000000276248778055735, 3), new Isotope(201.980758, 0.000000807079763339304, 4), new Isotope(202.98142, 0.000000662635957819966, 5), new Isotope(203.980318, 0.00000382414975112449, 6), new Isotope(204.981203, 0.00000179832537871576, 7), new Isotope(205.980481, 0.000228798987942632, 8), new Isotope(206.981593, 0.00000628330554009123, 9), new Isotope(207.9812457, 0.0275207352662321, 10), new Isotope(208.9824304, 0.968638715374629, 11), new Isotope(209.9828737, 0.00359776008585792, 12) } };
        static readonly Element Xe = new Element() { CPKColoring = Colors.Cyan, Isotopes = new[] { new Isotope(123.905893, 0.000952, 0), new Isotope(125.904274, 0.00089, 2), new Isotope(127.9035313, 0.019102, 4), new Isotope(128.9047794, 0.264006, 5), new Isotope(129.903508, 0.04071, 6), new Isotope(130.9050824, 0.212324, 7), new Isotope(131.9041535, 0.269086, 8), new Isotope(133.9053945, 0.104357, 10), new Isotope(135.907219, 0.088573, 12) } };
        /// <summary>
        /// Color.FromRgb builds an opaque color (alpha 255) from three bytes, the same result as
        /// the FromArgb form used for S with 0xFF alpha.
        /// </summary>
        static readonly Element Pb = new Element() { CPKColoring = Color.FromRgb(0x57, 0x59, 0x61), Isotopes = new[] { new Isotope(203.9730436, 0.014, 0), new Isotope(205.9744653, 0.241, 2), new Isotope(206.9758969, 0.221, 3), new Isotope(207.9766521, 0.524, 4) } };
        static readonly Element Rb = new Element() { CPKColoring = Colors.DarkViolet, Isotopes = new[] { new Isotope(84.911789738, 0.7217, 0), new Isotope(86.909180527, 0.2783, 2) } };
        static readonly Element Nb = new Element() { Isotopes = new[] { new Isotope(92.9063781, 1, 0) } };
        static readonly Element W = new Element() { Isotopes = new[] { new Isotope(179.946704, 0.0012, 0), new Isotope(181.9482042, 0.265, 2), new Isotope(182.950223, 0.1431, 3), new Isotope(183.9509312, 0.3064, 4), new Isotope(185.9543641, 0.2843, 6) } };
        static readonly Element Cd = new Element() { Isotopes = new[] { new Isotope(105.906459, 0.0125, 0), new Isotope(107.904184, 0.0089, 2), new Isotope(109.9030021, 0.1249, 4), new Isotope(110.9041781, 0.128, 5), new Isotope(111.9027578, 0.2413, 6), new Isotope(112.9044017, 0.1222, 7), new Isotope(113.9033585, 0.2873, 8), new Isotope(115.904756, 0.0749, 10) } };
        static readonly Element Y = new Element() { Isotopes = new[] { new Isotope(88.9058483, 1, 0) } };
        static readonly Element La = new Element() { Isotopes = new[] { new Isotope(137.907112, 0.0009, 0), new Isotope(138.9063533, 0.9991, 1) } };
        static readonly Element Sc = new Element() { Isotopes = new[] { new Isotope(44.9559119, 1, 0) } };
        static readonly Element Eu = new Element() { Isotopes = new[] { new Isotope(150.9198502, 0.4781, 0), new Isotope(152.9212303, 0.5219, 2), } };
        /// <summary>
        /// The last element field. It must stay above TableofElements, because the dictionary
        /// initializer reads these fields when it runs. A field declared after it would still be
        /// null at that point and be stored as a null value under its key.
        /// </summary>
        static readonly Element Ge = new Element() { Isotopes = new[] { new Isotope(69.9242474, 0.2038, 0), new Isotope(71.9220758, 0.2731, 2), new Isotope(72.9234589, 0.0776, 3), new Isotope(73.9211778, 0.3672, 4), new Isotope(75.9214026, 0.0783, 6) } };
        /// <summary>
        /// Maps symbol text to the shared Element. StringComparer.InvariantCulture compares
        /// case-sensitively, so "co" or "CO" find nothing while "Co" does. The collection
        /// initializer calls Add for each pair, so listing a symbol twice would throw during type
        /// initialization. Every later use of Element would then fail with
        /// TypeInitializationException.
        /// </summary>
        static readonly Dictionary<string, Element> TableofElements = new Dictionary<string, Element>(StringComparer.InvariantCulture)
        {
            { "H", H },
            { "D", D },
            { "He", He },
            { "Li", Li },
            { "C", C },
            { "Cl", Cl },
            { "F", F },
            { "I", I },
            { "K", K },
            { "Mg", Mg },
            { "N", N},
            { "Na", Na },
            { "O", O },
            { "P", P },
            { "S", S },
            { "Se", Se },
            { "Si", Si },
            { "Ca", Ca},
            { "Fe", Fe},
            { "Cu", Cu},
            { "Zn", Zn},
            { "Br", Br},
            { "Te", Te},
            { "Mn", Mn},
            { "Cr", Cr},
            { "Pt", Pt},
            { "As", As},
            { "Au", Au},
            { "Ag", Ag},
            { "Sn", Sn},
            { "Re", Re},
            { "Ni", Ni},
            { "Mo", Mo},
            { "Hg", Hg},
            { "Cs", Cs},
            { "Al", Al},
            { "B", B},
            { "Ba", Ba},
            { "Be", Be},
            { "Bi", Bi},
            { "Co", Co},
            { "Ga", Ga},
            { "Gd", Gd},
            { "Lu", Lu},
            { "Os", Os},
            { "Sb", Sb},
            { "Ta", Ta},
            { "V", V},
            { "Tl", Tl},
            { "Tc", Tc},
            { "Rn", Rn},
            { "Po", Po},
            { "Xe", Xe},
            { "Pb", Pb},
            { "Rb", Rb},
            { "Nb", Nb},
            { "W", W},
            { "Cd", Cd},
            { "Y", Y},
            { "La", La},
            { "Sc", Sc},
            { "Eu", Eu},
            { "Ge", Ge},
        };

        /// <summary>
        /// Runs once, after all static field initializers above have finished, and extends the
        /// table. Each symbol is added only when absent, so the fields and the dictionary
        /// initializer take precedence. For H, He, C and every other symbol already listed there,
        /// the entry written here is never built and its numbers never take effect. Only symbols
        /// missing from the initializer, such as Ne, Ar, Ti, Kr, U and the three-letter symbols,
        /// actually come from this block.
        /// </summary>
        static Element()
        {
            // H is already in the table, so this test is false and this three-isotope list is
            // never stored. FromSymbol("H") keeps returning the public H field.
            if (!TableofElements.ContainsKey("H"))
                TableofElements.Add("H", new Element() { Isotopes = new[] { new Isotope(1.0078250319, 0.999885, 0), new Isotope(2.0141017779, 0.000115, 1), new Isotope(3.0160492777, 0.0, 2) } });
            if (!TableofElements.ContainsKey("He"))
                TableofElements.Add("He", new Element() { Isotopes = new[] { new Isotope(3.0160293094, 0.00000134, 0), new Isotope(4.0026032497, 0.99999866, 1) } });
            if (!TableofElements.ContainsKey("Li"))
                TableofElements.Add("Li", new Element() { Isotopes = new[] { new Isotope(6.0151223, 0.0759, 0), new Isotope(7.0160041, 0.9241, 1) } });
            if (!TableofElements.ContainsKey("Be"))
                TableofElements.Add("Be", new Element() { Isotopes = new[] { new Isotope(9.0121822, 1, 0) } });
            if (!TableofElements.ContainsKey("B"))
                TableofElements.Add("B", new Element() { Isotopes = new[] { new Isotope(10.0129371, 0.199, 0), new Isotope(11.0093055, 0.801, 1) } });
            // C is present as well, so this Element is never constructed, and C keeps the
            // overrides of its field, including hidden skeletal drawing and
            // ImplicitHydrogenBalance 4. An object built here would have carried only the
            // constructor defaults.
            if (!TableofElements.ContainsKey("C"))
                TableofElements.Add("C", new Element() { Isotopes = new[] { new Isotope(12, 0.9893, 0), new Isotope(13.003354838, 0.0107, 1), new Isotope(14.003241989, 0.0, 2) } });
            if (!TableofElements.ContainsKey("N"))
                TableofElements.Add("N", new Element() { Isotopes = new[] { new Isotope(14.0030740074, 0.99636, 0), new Isotope(15.000108973, 0.00364, 1) } });
            if (!TableofElements.ContainsKey("O"))
                TableofElements.Add("O", new Element() { Isotopes = new[] { new Isotope(15.9949146223, 0.99757, 0), new Isotope(16.9991315, 0.00038, 1), new Isotope(17.9991604, 0.00205, 2) } });
            if (!TableofElements.ContainsKey("F"))
                TableofElements.Add("F", new Element() { Isotopes = new[] { new Isotope(18.9984032, 1, 0) } });
            // Ne is the first symbol in this block that the initializer lacks, so this is the
            // first Add that actually runs. Entries created here set only Isotopes, so they get
            // the constructor defaults: CPKDefaultColoring, both drawing flags true and
            // ImplicitHydrogenBalance 0.
            if (!TableofElements.ContainsKey("Ne"))
                TableofElements.Add("Ne", new Element() { Isotopes = new[] { new Isotope(19.992440176, 0.9048, 0), new Isotope(20.99384674, 0.0027, 1), new Isotope(21.9913855, 0.0925, 2) } });
            if (!TableofElements.ContainsKey("Na"))
                TableofElements.Add("Na", new Element() { Isotopes = new[] { new Isotope(22.98976966, 1, 0) } });
            if (!TableofElements.ContainsKey("Mg"))
                TableofElements.Add("Mg", new Element() { Isotopes = new[] { new Isotope(23.98504187, 0.7899, 0), new Isotope(24.985837, 0.1, 1), new Isotope(25.982593, 0.1101, 2) } });
            if (!TableofElements.ContainsKey("Al"))
                TableofElements.Add("Al", new Element() { Isotopes = new[] { new Isotope(26.98153841, 1, 0) } });
            if (!TableofElements.ContainsKey("Si"))
                TableofElements.Add("Si", new Element() { Isotopes = new[] { new Isotope(27.97692649, 0.92223, 0), new Isotope(28.97649468, 0.04685, 1), new Isotope(29.97377018, 0.03092, 2) } });
            if (!TableofElements.ContainsKey("P"))
                TableofElements.Add("P", new Element() { Isotopes = new[] { new Isotope(30.97376149, 1, 0)  } });
            if (!TableofElements.ContainsKey("S"))
                TableofElements.Add("S", new Element() { Isotopes = new[] { new Isotope(31.97207073, 0.9499, 0), new Isotope(32.97145854, 0.0075, 1), new Isotope(33.96786687, 0.0425, 2), new Isotope(35.96708088, 0.0001, 4) } });
            // In this list the third isotope has a smaller first argument than the second, so
            // lists are not required to be sorted. This entry is skipped in any case, because Cl
            // is already a key.
            if (!TableofElements.ContainsKey("Cl"))
                TableofElements.Add("Cl", new Element() { Isotopes = new[] { new Isotope(34.96885271, 0.7576, 0), new Isotope(36.9659026, 0.2424, 2), new Isotope(35.968306981, 0.0, 1) } });
            // Ar is new, so this Add runs. Like every entry created in this block, it has no
            // CPKColoring of its own.
            if (!TableofElements.ContainsKey("Ar"))
                TableofElements.Add("Ar", new Element() { Isotopes = new[] { new Isotope(35.96754626, 0.003365, 0), new Isotope(37.9627322, 0.000632, 2), new Isotope(39.962383124, 0.996003, 4) } });
            if (!TableofElements.ContainsKey("K"))
                TableofElements.Add("K", new Element() { Isotopes = new[] { new Isotope(38.9637069, 0.932581, 0), new Isotope(39.96399867, 0.000117, 1), new Isotope(40.96182597, 0.067302, 2) } });
            if (!TableofElements.ContainsKey("Ca"))
                TableofElements.Add("Ca", new Element() { Isotopes = new[] { new Isotope(39.9625912, 0.96941, 0), new Isotope(41.9586183, 0.00647, 2), new Isotope(42.9587668, 0.00135, 3), new Isotope(43.9554811, 0.02086, 4), new Isotope(45.9536927, 0.00004, 6), new Isotope(47.952533, 0.00187, 8) } });
            if (!TableofElements.ContainsKey("Sc"))
                TableofElements.Add("Sc", new Element() { Isotopes = new[] { new Isotope(44.9559102, 1, 0) } });
            // Ti is new as well and comes only from this block, with five isotopes.
            if (!TableofElements.ContainsKey("Ti"))
                TableofElements.Add("Ti", new Element() { Isotopes = new[] { new Isotope(45.9526295, 0.0825, 0), new Isotope(46.9517637, 0.0744, 1), new Isotope(47.947947, 0.7372, 2), new Isotope(48.9478707, 0.0541, 3), new Isotope(49.944792, 0.0518, 4) } });
            if (!TableofElements.ContainsKey("V"))
                TableofElements.Add("V", new Element() { Isotopes = new[] { new Isotope(49.9471627, 0.0025, 0), new Isotope(50.9439635, 0.9975, 1) } });
            if (!TableofElements.ContainsKey("Cr"))
                TableofElements.Add("Cr", new Element() { Isotopes = new[] { new Isotope(49.9460495, 0.04345, 0), new Isotope(51.9405115, 0.83789, 2), new Isotope(52.9406534, 0.09501, 3), new Isotope(53.9388846, 0.02365, 4) } });
            if (!TableofElements.ContainsKey("Mn"))
                TableofElements.Add("Mn", new Element() { Isotopes = new[] { new Isotope(54.9380493, 1, 0) } });
            if (!TableofElements.ContainsKey("Fe"))
                TableofElements.Add("Fe", new Element() { Isotopes = new[] { new Isotope(53.9396147, 0.05845, 0), new Isotope(55.9349418, 0.91754, 2), new Isotope(56.9353983, 0.02119, 3), new Isotope(57.9332801, 0.00282, 4) } });
            if (!TableofElements.ContainsKey("Co"))
                TableofElements.Add("Co", new Element() { Isotopes = new[] { new Isotope(58.9331999, 1, 0) } });
            if (!TableofElements.ContainsKey("Ni"))
                TableofElements.Add("Ni", new Element() { Isotopes = new[] { new Isotope(57.9353477, 0.680769, 0), new Isotope(59.9307903, 0.262231, 2), new Isotope(60.9310601, 0.011399, 3), new Isotope(61.9283484, 0.036345, 4), new Isotope(63.9279692, 0.009256, 6) } });
            if (!TableofElements.ContainsKey("Cu"))
                TableofElements.Add("Cu", new Element() { Isotopes = new[] { new Isotope(62.9296007, 0.6915, 0), new Isotope(64.9277938, 0.3085, 2) } });
            if (!TableofElements.ContainsKey("Zn"))
                TableofElements.Add("Zn", new Element() { Isotopes = new[] { new Isotope(63.9291461, 0.48268, 0), new Isotope(65.9260364, 0.27975, 2), new Isotope(66.9271305, 0.04102, 3), new Isotope(67.9248473, 0.19024, 4), new Isotope(69.925325, 0.00631, 6) } });
            if (!TableofElements.ContainsKey("Ga"))
                TableofElements.Add("Ga", new Element() { Isotopes = new[] { new Isotope(68.925581, 0.60108, 0), new Isotope(70.9247073, 0.39892, 2) } });
            if (!TableofElements.ContainsKey("Ge"))
                TableofElements.Add("Ge", new Element() { Isotopes = new[] { new Isotope(69.92425, 0.2038, 0), new Isotope(71.9220763, 0.2731, 2), new Isotope(72.9234595, 0.0776, 3), new Isotope(73.9211784, 0.3672, 4), new Isotope(75.9214029, 0.0783, 6) } });
            if (!TableofElements.ContainsKey("As"))
                TableofElements.Add("As", new Element() { Isotopes = new[] { new Isotope(74.9215966, 1, 0) } });
            if (!TableofElements.ContainsKey("Se"))
                TableofElements.Add("Se", new Element() { Isotopes = new[] { new Isotope(73.9224767, 0.0089, 0), new Isotope(75.9192143, 0.0937, 2), new Isotope(76.9199148, 0.0763, 3), new Isotope(77.9173097, 0.2377, 4), new Isotope(79.9165221, 0.4961, 6), new Isotope(81.9167003, 0.0873, 8) } });
            if (!TableofElements.ContainsKey("Br"))
                TableofElements.Add("Br", new Element() { Isotopes = new[] { new Isotope(78.9183379, 0.5069, 0), new Isotope(80.916291, 0.4931, 2) } });
            if (!TableofElements.ContainsKey("Kr"))
                TableofElements.Add("Kr", new Element() { Isotopes = new[] { new Isotope(77.920388, 0.00355, 0), new Isotope(79.916379, 0.02286, 2), new Isotope(81.913485, 0.11593, 4), new Isotope(82.914137, 0.115, 5), new Isotope(83.911508, 0.56987, 6), new Isotope(85.910615, 0.17279, 8) } });
            if (!TableofElements.ContainsKey("Rb"))
                TableofElements.Add("Rb", new Element() { Isotopes = new[] { new Isotope(84.9117924, 0.7217, 0), new Isotope(86.9091858, 0.2783, 2) } });
            if (!TableofElements.ContainsKey("Sr"))
                TableofElements.Add("Sr", new Element() { Isotopes = new[] { new Isotope(83.913426, 0.0056, 0), new Isotope(85.9092647, 0.0986, 2), new Isotope(86.9088816, 0.0700, 3), new Isotope(87.9056167, 0.8258, 4) } });
            if (!TableofElements.ContainsKey("Y"))
                TableofElements.Add("Y", new Element() { Isotopes = new[] { new Isotope(88.9058485, 1, 0) } });
            if (!TableofElements.ContainsKey("Zr"))
                TableofElements.Add("Zr", new Element() { Isotopes = new[] { new Isotope(89.9047022, 0.5145, 0), new Isotope(90.9056434, 0.1122, 1), new Isotope(91.9050386, 0.1715, 2), new Isotope(93.9063144, 0.1738, 4), new Isotope(95.908275, 0.0280, 6) } });
            if (!TableofElements.ContainsKey("Nb"))
                TableofElements.Add("Nb", new Element() { Isotopes = new[] { new Isotope(92.9063762, 1, 0) } });
            if (!TableofElements.ContainsKey("Mo"))
                TableofElements.Add("Mo", new Element() { Isotopes = new[] { new Isotope(91.90681, 0.1477, 0), new Isotope(93.9050867, 0.0923, 2), new Isotope(94.9058406, 0.1590, 3), new Isotope(95.904678, 0.1668, 4), new Isotope(96.9060201, 0.0956, 5), new Isotope(97.9054069, 0.2419, 6), new Isotope(99.907476, 0.0967, 8) } });
            // Skipped, because Tc is already a key; the five-isotope list from the field stays in
            // effect.
            if (!TableofElements.ContainsKey("Tc"))
                TableofElements.Add("Tc", new Element() { Isotopes = new[] { new Isotope(96.906365, 0.0, 0), new Isotope(97.907216, 1.0, 1), new Isotope(98.9062547, 0.0, 2) } });
            if (!TableofElements.ContainsKey("Ru"))
                TableofElements.Add("Ru", new Element() { Isotopes = new[] { new Isotope(95.907604, 0.0554, 0), new Isotope(97.905287, 0.0187, 2), new Isotope(98.9059385, 0.1276, 3), new Isotope(99.9042189, 0.1260, 4), new Isotope(100.9055815, 0.1706, 5), new Isotope(101.9043488, 0.3155, 6), new Isotope(103.90543, 0.1862, 8) } });
            if (!TableofElements.ContainsKey("Rh"))
                TableofElements.Add("Rh", new Element() { Isotopes = new[] { new Isotope(102.905504, 1, 0) } });
            if (!TableofElements.ContainsKey("Pd"))
                TableofElements.Add("Pd", new Element() { Isotopes = new[] { new Isotope(101.905607, 0.0102, 0), new Isotope(103.904034, 0.1114, 2), new Isotope(104.905083, 0.2233, 3), new Isotope(105.903484, 0.2733, 4), new Isotope(107.903895, 0.2646, 6), new Isotope(109.905153, 0.1172, 8) } });
            if (!TableofElements.ContainsKey("Ag"))
                TableofElements.Add("Ag", new Element() { Isotopes = new[] { new Isotope(106.905093, 0.51839, 0), new Isotope(108.904756, 0.48161, 2) } });
            if (!TableofElements.ContainsKey("Cd"))
                TableofElements.Add("Cd", new Element() { Isotopes = new[] { new Isotope(105.906458, 0.0125, 0), new Isotope(107.904183, 0.0089, 2), new Isotope(109.903006, 0.1249, 4),new Isotope(110.904182, 0.128, 5), new Isotope(111.9027577, 0.2413, 6), new Isotope(112.9044014, 0.1222, 7), new Isotope(113.9033586, 0.2873, 8), new Isotope(115.904756, 0.0749, 10) } });
            if (!TableofElements.ContainsKey("In"))
                TableofElements.Add("In", new Element() { Isotopes = new[] { new Isotope(112.904062, 0.0429, 0), new Isotope(114.903879, 0.9571, 2) } });
            if (!TableofElements.ContainsKey("Sn"))
                TableofElements.Add("Sn", new Element() { Isotopes = new[] { new Isotope(111.904822, 0.0097, 0), new Isotope(113.902783, 0.0066, 2), new Isotope(114.903347, 0.0034, 3), new Isotope(115.901745, 0.1454, 4), new Isotope(116.902955, 0.0768, 5), new Isotope(117.901608, 0.2422, 6), new Isotope(118.903311, 0.0859, 7), new Isotope(119.9021985, 0.3258, 8), new Isotope(121.9034411, 0.0463, 10), new Isotope(123.9052745, 0.0579, 12) } });
            if (!TableofElements.ContainsKey("Sb"))
                TableofElements.Add("Sb", new Element() { Isotopes = new[] { new Isotope(120.9038222, 0.5721, 0), new Isotope(122.904216, 0.4279, 2) } });
            if (!TableofElements.ContainsKey("Te"))
                TableofElements.Add("Te", new Element() { Isotopes = new[] { new Isotope(119.904026, 0.0009, 0), new Isotope(121.9030558, 0.0255, 2), new Isotope(122.9042711, 0.0089, 3), new Isotope(123.9028188, 0.0474, 4), new Isotope(124.9044241, 0.0707, 5), new Isotope(125.9033049, 0.1884, 6), new Isotope(127.9044615, 0.3174, 8), new Isotope(129.9062229, 0.3408,10) } });
            if (!TableofElements.ContainsKey("I"))
                TableofElements.Add("I", new Element() { Isotopes = new[] { new Isotope(126.904468, 1, 0) } });
            if (!TableofElements.ContainsKey("Xe"))
                TableofElements.Add("Xe", new Element() { Isotopes = new[] { new Isotope(123.9058954, 0.000952, 0), new Isotope(125.904268, 0.00089, 2), new Isotope(127.9035305, 0.019102, 4), new Isotope(128.9047799, 0.264006, 5), new Isotope(129.9035089, 0.04071, 6), new Isotope(130.9050828, 0.212324, 7), new Isotope(131.9041546, 0.269086, 8), new Isotope(133.9053945, 0.104357, 10), new Isotope(135.90722, 0.088573, 12) } });
            if (!TableofElements.ContainsKey("Cs"))
                TableofElements.Add("Cs", new Element() { Isotopes = new[] { new Isotope(132.905447, 1, 0) } });
            if (!TableofElements.ContainsKey("Ba"))
                TableofElements.Add("Ba", new Element() { Isotopes = new[] { new Isotope(129.906311, 0.00106, 0), new Isotope(131.905056, 0.00101, 2), new Isotope(133.904504, 0.02417, 4), new Isotope(134.905684, 0.06592, 5), new Isotope(135.904571, 0.07854, 6), new Isotope(136.905822, 0.11232, 7), new Isotope(137.905242, 0.71698, 8) } });
            if (!TableofElements.ContainsKey("La"))
                TableofElements.Add("La", new Element() { Isotopes = new[] { new Isotope(137.907108, 0.0009, 0), new Isotope(138.906349, 0.9991, 1) } });
            if (!TableofElements.ContainsKey("Ce"))
                TableofElements.Add("Ce", new Element() { Isotopes = new[] { new Isotope(135.90714, 0.00185, 0), new Isotope(137.905986, 0.00251, 2), new Isotope(139.905435, 0.8845, 4), new Isotope(141.909241, 0.11114, 6) } });
            if (!TableofElements.ContainsKey("Pr"))
                TableofElements.Add("Pr", new Element() { Isotopes = new[] { new Isotope(140.907648, 1, 0) } });
            if (!TableofElements.ContainsKey("Nd"))
                TableofElements.Add("Nd", new Element() { Isotopes = new[] { new Isotope(141.907719, 0.272, 0), new Isotope(142.90981, 0.122, 1), new Isotope(143.910083, 0.238, 2), new Isotope(144.912569, 0.083, 3), new Isotope(145.913113, 0.172, 4), new Isotope(147.916889, 0.057, 6), new Isotope(149.920887, 0.056, 8) } });
            if (!TableofElements.ContainsKey("Pm"))
                TableofElements.Add("Pm", new Element() { Isotopes = new[] { new Isotope(144.912749, 1, 0), new Isotope(146.9151385, 0, 2) } });
            if (!TableofElements.ContainsKey("Sm"))
                TableofElements.Add("Sm", new Element() { Isotopes = new[] { new Isotope(143.911996, 0.0307, 0), new Isotope(146.914894, 0.1499, 3), new Isotope(147.914818, 0.1124, 4), new Isotope(148.91718, 0.1382, 5), new Isotope(149.917272, 0.0738, 6), new Isotope(151.919729, 0.2675, 8), new Isotope(153.922206, 0.2275, 10) } });
            if (!TableofElements.ContainsKey("Eu"))
                TableofElements.Add("Eu", new Element() { Isotopes = new[] { new Isotope(150.919846, 0.4781, 0), new Isotope(152.921227, 0.5219, 2) } });
            if (!TableofElements.ContainsKey("Gd"))
                TableofElements.Add("Gd", new Element() { Isotopes = new[] { new Isotope(151.919789, 0.0020, 0), new Isotope(153.920862, 0.0218, 2), new Isotope(154.922619, 0.1480, 3), new Isotope(155.92212, 0.2047, 4), new Isotope(156.923957, 0.1565, 5), new Isotope(157.924101, 0.2484, 6), new Isotope(159.927051, 0.2186, 8) } });
            if (!TableofElements.ContainsKey("Tb"))
                TableofElements.Add("Tb", new Element() { Isotopes = new[] { new Isotope(158.925343, 1, 0) } });
            if (!TableofElements.ContainsKey("Dy"))
                TableofElements.Add("Dy", new Element() { Isotopes = new[] { new Isotope(155.924278, 0.00056, 0), new Isotope(157.924405, 0.00095, 2), new Isotope(159.925194, 0.02329, 4), new Isotope(160.92693, 0.18889, 5), new Isotope(161.926795, 0.25475, 6), new Isotope(162.928728, 0.24896, 7), new Isotope(163.929171, 0.28260, 8) } });
            if (!TableofElements.ContainsKey("Ho"))
                TableofElements.Add("Ho", new Element() { Isotopes = new[] { new Isotope(164.930319, 1, 0) } });
            if (!TableofElements.ContainsKey("Er"))
                TableofElements.Add("Er", new Element() { Isotopes = new[] { new Isotope(161.928775, 0.00139, 0), new Isotope(163.929197, 0.01601, 2), new Isotope(165.93029, 0.33503, 4), new Isotope(166.932046, 0.22869, 5), new Isotope(167.932368, 0.26978, 6), new Isotope(169.935461, 0.14910, 8) } });
            if (!TableofElements.ContainsKey("Tm"))
                TableofElements.Add("Tm", new Element() { Isotopes = new[] { new Isotope(168.934211, 1, 0) } });
            if (!TableofElements.ContainsKey("Yb"))
                TableofElements.Add("Yb", new Element() { Isotopes = new[] { new Isotope(167.933895, 0.00130, 0), new Isotope(169.934759, 0.03040, 2), new Isotope(170.936323, 0.14280, 3), new Isotope(171.936378, 0.21830, 4), new Isotope(172.938207, 0.16130, 5), new Isotope(173.938858, 0.31830, 6), new Isotope(175.942569, 0.12760, 8) } });
            if (!TableofElements.ContainsKey("Lu"))
                TableofElements.Add("Lu", new Element() { Isotopes = new[] { new Isotope(174.9407682, 0.9741, 0), new Isotope(175.9426827, 0.0259, 1) } });
            if (!TableofElements.ContainsKey("Hf"))
                TableofElements.Add("Hf", new Element() { Isotopes = new[] { new Isotope(173.940042, 0.0016, 0), new Isotope(175.941403, 0.0526, 2), new Isotope(176.9432204, 0.1860, 3), new Isotope(177.9436981, 0.2728, 4), new Isotope(178.9458154, 0.1362, 5), new Isotope(179.9465488, 0.3508, 6) } });
            if (!TableofElements.ContainsKey("Ta"))
                TableofElements.Add("Ta", new Element() { Isotopes = new[] { new Isotope(179.947466, 0.00012, 0), new Isotope(180.947996, 0.99988, 1) } });
            if (!TableofElements.ContainsKey("W"))
                TableofElements.Add("W", new Element() { Isotopes = new[] { new Isotope(179.946706, 0.0012, 0), new Isotope(181.948205, 0.265, 2), new Isotope(182.9502242, 0.1431, 3), new Isotope(183.9509323, 0.3064, 4), new Isotope(185.954362, 0.2843, 6) } });
            if (!TableofElements.ContainsKey("Re"))
                TableofElements.Add("Re", new Element() { Isotopes = new[] { new Isotope(184.952955, 0.374, 0), new Isotope(186.9557505, 0.626, 2) } });
            if (!TableofElements.ContainsKey("Os"))
                TableofElements.Add("Os", new Element() { Isotopes = new[] { new Isotope(183.952491, 0.0002, 0), new Isotope(185.953838, 0.0159, 2), new Isotope(186.9557476, 0.0196, 3), new Isotope(187.9558357, 0.1324, 4), new Isotope(188.958145, 0.1615, 5), new Isotope(189.958445, 0.2626, 6), new Isotope(191.961479, 0.4078, 8) } });
            if (!TableofElements.ContainsKey("Ir"))
                TableofElements.Add("Ir", new Element() { Isotopes = new[] { new Isotope(190.960591, 0.373, 0), new Isotope(192.962923, 0.627, 2) } });
            if (!TableofElements.ContainsKey("Pt"))
                TableofElements.Add("Pt", new Element() { Isotopes = new[] { new Isotope(189.95993, 0.00014, 0), new Isotope(191.961035, 0.00782, 2), new Isotope(193.962663, 0.32967, 4), new Isotope(194.964774, 0.33832, 5), new Isotope(195.964934, 0.25242, 6), new Isotope(197.967875, 0.07163, 8) } });
            if (!TableofElements.ContainsKey("Au"))
                TableofElements.Add("Au", new Element() { Isotopes = new[] { new Isotope(196.966551, 1, 0) } });
            if (!TableofElements.ContainsKey("Hg"))
                TableofElements.Add("Hg", new Element() { Isotopes = new[] { new Isotope(195.965814, 0.0015, 0), new Isotope(197.966752, 0.0997, 2), new Isotope(198.968262, 0.1687, 3), new Isotope(199.968309, 0.231, 4), new Isotope(200.970285, 0.1318, 5), new Isotope(201.970625, 0.2986, 6), new Isotope(203.973475, 0.0687, 8) } });
            if (!TableofElements.ContainsKey("Tl"))
                TableofElements.Add("Tl", new Element() { Isotopes = new[] { new Isotope(202.972329, 0.2952, 0), new Isotope(204.974412, 0.7048, 2) } });
            if (!TableofElements.ContainsKey("Pb"))
                TableofElements.Add("Pb", new Element() { Isotopes = new[] { new Isotope(203.973028, 0.014, 0), new Isotope(205.974449, 0.241, 2), new Isotope(206.97588, 0.221, 3), new Isotope(207.976636, 0.524, 4) } });
            if (!TableofElements.ContainsKey("Bi"))
                TableofElements.Add("Bi", new Element() { Isotopes = new[] { new Isotope(208.980384, 1, 0) } });
            // Skipped for the same reason; FromSymbol("Po") returns the thirteen-isotope field
            // object.
            if (!TableofElements.ContainsKey("Po"))
                TableofElements.Add("Po", new Element() { Isotopes = new[] { new Isotope(208.9824304, 1, 0), new Isotope(209.9828737, 0, 1) } });
            if (!TableofElements.ContainsKey("At"))
                TableofElements.Add("At", new Element() { Isotopes = new[] { new Isotope(209.987148, 1, 0), new Isotope(210.9874963, 0, 1) } });
            // Skipped as well; the nine-isotope Rn field remains the table's value.
            if (!TableofElements.ContainsKey("Rn"))
                TableofElements.Add("Rn", new Element() { Isotopes = new[] { new Isotope(210.990601, 0, 0), new Isotope(220.011394, 0, 9), new Isotope(222.0175777, 1, 11) } });
            if (!TableofElements.ContainsKey("Fr"))
                TableofElements.Add("Fr", new Element() { Isotopes = new[] { new Isotope(223.0197359, 1, 0) } });
            if (!TableofElements.ContainsKey("Ra"))
                TableofElements.Add("Ra", new Element() { Isotopes = new[] { new Isotope(223.0185022, 0, 0), new Isotope(224.0202118, 0, 1), new Isotope(226.0254098, 1, 3), new Isotope(228.0310703, 0, 5) } });
            if (!TableofElements.ContainsKey("Ac"))
                TableofElements.Add("Ac", new Element() { Isotopes = new[] { new Isotope(227.0277521, 1, 0) } });
            if (!TableofElements.ContainsKey("Th"))
                TableofElements.Add("Th", new Element() { Isotopes = new[] { new Isotope(232.0380495, 1, 0) } });
            if (!TableofElements.ContainsKey("Pa"))
                TableofElements.Add("Pa", new Element() { Isotopes = new[] { new Isotope(231.03588, 1, 0) } });
            // U is not in the initializer, so this three-isotope list is what FromSymbol("U")
            // returns.
            if (!TableofElements.ContainsKey("U"))
                TableofElements.Add("U", new Element() { Isotopes = new[] { new Isotope(234.0409447, 0.000054, 0), new Isotope(235.0439222, 0.007204, 1), new Isotope(238.0507835, 0.992742, 4) } });
            if (!TableofElements.ContainsKey("Np"))
                TableofElements.Add("Np", new Element() { Isotopes = new[] { new Isotope(236.04657, 0, 0), new Isotope(237.0481734, 1, 1) } });
            if (!TableofElements.ContainsKey("Pu"))
                TableofElements.Add("Pu", new Element() { Isotopes = new[] { new Isotope(238.0495599, 0, 0), new Isotope(239.0521634, 0, 1), new Isotope(240.0538135, 0, 2), new Isotope(241.0568515, 0, 3), new Isotope(242.0587426, 0, 4), new Isotope(244.064204, 1, 6) } });
            if (!TableofElements.ContainsKey("Am"))
                TableofElements.Add("Am", new Element() { Isotopes = new[] { new Isotope(241.0568291, 0, 0), new Isotope(243.0613811, 1, 2) } });
            if (!TableofElements.ContainsKey("Cm"))
                TableofElements.Add("Cm", new Element() { Isotopes = new[] { new Isotope(243.0613891, 0, 0), new Isotope(244.0627526, 0, 1), new Isotope(245.0654912, 0, 2), new Isotope(246.0672237, 0, 3), new Isotope(247.070354, 1, 4), new Isotope(248.072349, 0, 5) } });
            if (!TableofElements.ContainsKey("Bk"))
                TableofElements.Add("Bk", new Element() { Isotopes = new[] { new Isotope(247.070307, 1, 0), new Isotope(249.0749867, 0, 2) } });
            if (!TableofElements.ContainsKey("Cf"))
                TableofElements.Add("Cf", new Element() { Isotopes = new[] { new Isotope(249.0748535, 0, 0), new Isotope(250.0764061, 0, 1), new Isotope(251.079587, 1, 2), new Isotope(252.081626, 0, 3) } });
            if (!TableofElements.ContainsKey("Es"))
                TableofElements.Add("Es", new Element() { Isotopes = new[] { new Isotope(252.08298, 1, 0) } });
            if (!TableofElements.ContainsKey("Fm"))
                TableofElements.Add("Fm", new Element() { Isotopes = new[] { new Isotope(257.095105, 1, 0) } });
            if (!TableofElements.ContainsKey("Md"))
                TableofElements.Add("Md", new Element() { Isotopes = new[] { new Isotope(258.098431, 1, 0), new Isotope(260.10365, 0, 2) } });
            if (!TableofElements.ContainsKey("No"))
                TableofElements.Add("No", new Element() { Isotopes = new[] { new Isotope(259.10103, 1, 0) } });
            if (!TableofElements.ContainsKey("Lr"))
                TableofElements.Add("Lr", new Element() { Isotopes = new[] { new Isotope(262.10963, 1, 0) } });
            if (!TableofElements.ContainsKey("Rf"))
                TableofElements.Add("Rf", new Element() { Isotopes = new[] { new Isotope(265.1167, 1, 0) } });
            if (!TableofElements.ContainsKey("Db"))
                TableofElements.Add("Db", new Element() { Isotopes = new[] { new Isotope(268.12545, 1, 0) } });
            if (!TableofElements.ContainsKey("Sg"))
                TableofElements.Add("Sg", new Element() { Isotopes = new[] { new Isotope(271.13347, 1, 0) } });
            if (!TableofElements.ContainsKey("Bh"))
                TableofElements.Add("Bh", new Element() { Isotopes = new[] { new Isotope(272.13803, 1, 0) } });
            if (!TableofElements.ContainsKey("Hs"))
                TableofElements.Add("Hs", new Element() { Isotopes = new[] { new Isotope(270.13465, 1, 0) } });
            if (!TableofElements.ContainsKey("Mt"))
                TableofElements.Add("Mt", new Element() { Isotopes = new[] { new Isotope(276.15116, 1, 0) } });
            if (!TableofElements.ContainsKey("Ds"))
                TableofElements.Add("Ds", new Element() { Isotopes = new[] { new Isotope(281.16206, 1, 0) } });
            if (!TableofElements.ContainsKey("Rg"))
                TableofElements.Add("Rg", new Element() { Isotopes = new[] { new Isotope(280.16447, 1, 0) } });
            if (!TableofElements.ContainsKey("Cn"))
                TableofElements.Add("Cn", new Element() { Isotopes = new[] { new Isotope(285.17411, 1, 0) } });
            // Keys are not limited to two characters. FromSymbol must be given the full
            // three-letter text, matched case-sensitively.
            if (!TableofElements.ContainsKey("Uut"))
                TableofElements.Add("Uut", new Element() { Isotopes = new[] { new Isotope(284.17808, 1, 0) } });
            if (!TableofElements.ContainsKey("Fl"))
                TableofElements.Add("Fl", new Element() { Isotopes = new[] { new Isotope(289.18728, 1, 0) } });
            if (!TableofElements.ContainsKey("Uup"))
                TableofElements.Add("Uup", new Element() { Isotopes = new[] { new Isotope(290.19598, 1, 0) } });
            if (!TableofElements.ContainsKey("Lv"))
                TableofElements.Add("Lv", new Element() { Isotopes = new[] { new Isotope(293.20449, 1, 0) } });
            if (!TableofElements.ContainsKey("Uus"))
                TableofElements.Add("Uus", new Element() { Isotopes = new[] { new Isotope(294.21046, 1, 0) } });
            // The last Add. After this constructor returns, no code in this class changes the
            // table, so the set of symbols FromSymbol can find is fixed for the rest of the
            // process.
            if (!TableofElements.ContainsKey("Uuo"))
                TableofElements.Add("Uuo", new Element() { Isotopes = new[] { new Isotope(294.21392, 1, 0) } });
        }

        /// <summary>
        /// Assigned only in the object initializers. An Element made by the public constructor from
        /// outside keeps null here. For such an object, MostAbundantIsotope throws
        /// NullReferenceException and AtomicMassNumber's Sum throws ArgumentNullException.
        /// </summary>
        public IEnumerable<Isotope> Isotopes { get; private set; }

        /// <summary>
        /// Read-only outside the class. It is 4 for C, 3 for N, and 2 for O and S; every other
        /// entry keeps 0.
        /// </summary>
        public int ImplicitHydrogenBalance { get; private set; }

        /// <summary>
        /// False only for C, so callers see true for every other symbol, including those added in
        /// the static constructor.
        /// </summary>
        public bool DrawImplicitHydrogen { get; private set; }

        /// <summary>
        /// Also false only for C. Every other entry, including symbols like H, reports true.
        /// </summary>
        public bool ShowInSkeletalDiagram { get; private set; }

        /// <summary>
        /// Entries without their own color return CPKDefaultColoring here. This includes every
        /// symbol added in the static constructor and many fields, such as Si, Cu and Au.
        /// </summary>
        public Color CPKColoring { get; private set; }

        /// <summary>
        /// Backing cache for MonoIsotopicMass. It starts at 0, which the getter treats as not yet
        /// computed.
        /// </summary>
        double monoisotopicMass;

        /// <summary>
        /// Returns the Mass of the most abundant isotope, which need not be the lightest in the
        /// list. For a list with Mass 10 at Abundance 0.2 and Mass 11 at Abundance 0.8, the result
        /// is 11. The value is computed on first read and reused afterwards.
        /// </summary>
        public double MonoIsotopicMass
        {
            get
            {
                // Any stored value of 0 or less counts as missing. If the chosen isotope's Mass is
                // itself not positive, the scan therefore runs again on every read instead of
                // being cached.
                if (monoisotopicMass <= 0)
                    monoisotopicMass = MostAbundantIsotope().Mass;

                // Because Element objects are shared, the first read through any reference fills
                // this cache for all later callers of the same symbol.
                return monoisotopicMass;
            }
        }

        /// <summary>
        /// Linear scan that returns the isotope with the highest Abundance. The comparison is
        /// strictly greater, so on a tie the earlier entry in the list wins, and list order matters
        /// only then: with Abundance 0.5 and 0.5, the first of the two is returned. An isotope
        /// whose Abundance does not exceed the sentinel's is never picked.
        /// </summary>
        public Isotope MostAbundantIsotope()
        {
            // Sentinel built from three zeros. It is returned unchanged when Isotopes is empty or
            // no entry's Abundance exceeds the sentinel's, so a caller can receive an isotope that
            // is not in the list.
            Isotope max = new Isotope(0, 0, 0);

            // Requires Isotopes to be non-null, because foreach over a null reference throws
            // NullReferenceException.
            foreach (Isotope iso in Isotopes)
                if (iso.Abundance > max.Abundance)
                    max = iso;

            // MonoIsotopicMass takes its Mass from this result and caches it. Other callers get a
            // fresh scan on each call.
            return max;
        }

        /// <summary>
        /// Rounds the abundance-weighted sum of the isotope masses to an int. Unlike
        /// MonoIsotopicMass, it is recomputed on every read rather than cached.
        /// </summary>
        public int AtomicMassNumber
        {
            get
            {
                // Math.Round without a MidpointRounding argument rounds halves to even. Mass 35 at
                // Abundance 0.75 plus Mass 37 at 0.25 gives 26.25 + 9.25 = 35.5, which becomes 36,
                // while 34.5 would become 34. The sum is not divided by the total abundance, so a
                // list whose abundances total less than 1 is scaled down with them. An empty list
                // gives 0.
                return (int)Math.Round(Isotopes.Sum(iso => iso.Abundance * iso.Mass));
            }
        }

        /// <summary>
        /// Looks up a symbol in the table and returns the shared Element, or null when the text is
        /// not a key. Matching is exact and case-sensitive, with no trimming, so " H" or "h" return
        /// null.
        /// </summary>
        public static Element FromSymbol(string symbol)
        {
            // When the key is missing, TryGetValue sets this to null, and that null is what the
            // method returns.
            Element result;
            // The bool result is ignored, so a miss shows only as the null output. Passing a null
            // symbol makes Dictionary throw ArgumentNullException instead of returning null.
            TableofElements.TryGetValue(symbol, out result);
            // Callers must check for null before reading properties. A hit returns the same
            // instance on every call, and for "H" it is the object in Element.H.
            return result;
        }
    }
}
