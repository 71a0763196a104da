/*
 * Gives the program's resource texts through one accessor each. Every GetStringN method asks the
 * shared ResourceManager for the entry named "String" plus N, in the culture held by Culture. The
 * manager is built on first use from the resources embedded in this class's assembly under the
 * name Localization.StringResources, and all accessors then reuse it.
 */
namespace Localization {
    /// <summary>
    ///   The program's texts and names, kept in StringResources.resx, one entry a method.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StringResources {

        /// <summary>
        /// Holds the single manager for the process; it stays null until ResourceManager is first
        /// read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Creates the manager on the first read; later reads return the same instance, so its
        /// resource sets are located and cached only once.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Localization.StringResources", typeof(StringResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// When Culture is left null, ResourceManager.GetString uses the current UI culture.
        /// Setting it switches every accessor at once, with lookups falling back through parent
        /// cultures to the neutral resources.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Builds the key from the number: for example, Get(112) looks up "String112". A key absent
        /// from the resources gives null rather than an exception, so callers may receive null.
        /// </summary>
        private static string Get(int n) => ResourceManager.GetString("String" + n, Culture);

        /// <summary>
        /// Each accessor only fixes the number. Because Get is private, these numbered keys, with
        /// their gaps, are the only entries the class exposes.
        /// </summary>
        internal static string GetString9() => Get(9);
        internal static string GetString10() => Get(10);
        internal static string GetString11() => Get(11);
        internal static string GetString12() => Get(12);
        internal static string GetString13() => Get(13);
        internal static string GetString14() => Get(14);
        internal static string GetString15() => Get(15);
        internal static string GetString16() => Get(16);
        internal static string GetString17() => Get(17);
        internal static string GetString18() => Get(18);
        internal static string GetString19() => Get(19);
        internal static string GetString20() => Get(20);
        internal static string GetString21() => Get(21);
        internal static string GetString22() => Get(22);
        internal static string GetString23() => Get(23);
        internal static string GetString24() => Get(24);
        internal static string GetString25() => Get(25);
        internal static string GetString26() => Get(26);
        internal static string GetString27() => Get(27);
        internal static string GetString28() => Get(28);
        internal static string GetString71() => Get(71);
        internal static string GetString72() => Get(72);
        internal static string GetString86() => Get(86);
        internal static string GetString107() => Get(107);
        internal static string GetString112() => Get(112);
        internal static string GetString113() => Get(113);
        internal static string GetString114() => Get(114);
        internal static string GetString116() => Get(116);
        internal static string GetString117() => Get(117);
        internal static string GetString121() => Get(121);
        internal static string GetString122() => Get(122);
        internal static string GetString123() => Get(123);
        internal static string GetString124() => Get(124);
        internal static string GetString125() => Get(125);
        internal static string GetString126() => Get(126);
        internal static string GetString127() => Get(127);
        internal static string GetString128() => Get(128);
        internal static string GetString129() => Get(129);
        internal static string GetString130() => Get(130);
        internal static string GetString132() => Get(132);
        internal static string GetString133() => Get(133);
        internal static string GetString134() => Get(134);
        internal static string GetString135() => Get(135);
        internal static string GetString136() => Get(136);
        internal static string GetString137() => Get(137);
        internal static string GetString152() => Get(152);
        internal static string GetString153() => Get(153);
        internal static string GetString156() => Get(156);
        internal static string GetString157() => Get(157);
        internal static string GetString160() => Get(160);
        internal static string GetString161() => Get(161);
        internal static string GetString184() => Get(184);
        internal static string GetString278() => Get(278);
        internal static string GetString279() => Get(279);
        internal static string GetString280() => Get(280);
        internal static string GetString281() => Get(281);
        internal static string GetString282() => Get(282);
        internal static string GetString353() => Get(353);
        internal static string GetString354() => Get(354);
        internal static string GetString355() => Get(355);
        internal static string GetString356() => Get(356);
        internal static string GetString359() => Get(359);
        internal static string GetString376() => Get(376);
        internal static string GetString377() => Get(377);
        internal static string GetString378() => Get(378);
        internal static string GetString379() => Get(379);
        internal static string GetString380() => Get(380);
    }
}
