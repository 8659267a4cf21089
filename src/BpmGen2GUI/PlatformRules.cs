/*
 * Defines a fixed set of platform rule entries, each pairing a rule category (Id) with group,
 * control and output text, server and client flags and an integer index. Instances are created
 * only through private constructors as static fields and are exposed through read-only static
 * properties. Equality and hashing follow Id alone, and the lookups FromOutputString and GetIndex
 * search only the AllPlatformRules array.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    public class PlatformRules
    {
        #region Internal Classes

        public enum RuleId
        {
            None,
            IcxServer,
            CnlClient,
        };

        #endregion

        #region Properties

        public PlatformRules.RuleId Id { get; set; }
        public string GroupString { get; set; }
        public string ControlString { get; set; }
        public string OutputString { get; set; }
        public bool ServerRules { get; set; }
        public bool ClientRules { get; set; }
        public int Index { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Sets Index to -1 and leaves ClientRules at its default false; none of the static entries
        /// below go through this constructor.
        /// </summary>
        private PlatformRules()
        {
            Id = RuleId.None;
            GroupString = "None";
            ControlString = "None";
            OutputString = "None";
            ServerRules = false;
            Index = -1;
        }

        private PlatformRules(RuleId i, String groupStr, String controlStr, String outputStr, bool serverRules, bool clientRules, int index)
        {
            Id = i;
            GroupString = groupStr;
            ControlString = controlStr;
            OutputString = outputStr;
            ServerRules = serverRules;
            ClientRules = clientRules;
            Index = index;
        }

        #endregion


        #region Methods

        public override string ToString()
        {
            return ControlString;
        }

        /// <summary>
        /// Equality looks only at Id, so distinct entries that share a category, such as CnlClient
        /// and TglLkfClient, compare equal. A null or non-PlatformRules argument makes the as-cast
        /// yield null, the Id access then throws, and the catch turns that into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (this.Id == (obj as PlatformRules).Id);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes Id alone so it stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Matches case-insensitively and trims only the argument, so " server " finds the Server
        /// entry, while stored strings are compared as they are. Returns null when nothing matches,
        /// and a null argument throws from Trim.
        /// </summary>
        public static PlatformRules FromOutputString(String outputStr)
        {
            foreach (PlatformRules c in AllPlatformRules)
            {
                if (c.OutputString.ToUpper() == outputStr.Trim().ToUpper())
                {
                    return c;
                }
            }
            return null;
        }

        #endregion

        #region Internal Defintions
        /// <summary>
        /// Index values are set per entry and do not follow declaration order; for example, the
        /// Server entry is 2 while CNL Client is 8.
        /// </summary>
        private static PlatformRules none = new PlatformRules(RuleId.None, "None", "None", "None", false, false, 0);
        private static PlatformRules sklKblClient = new PlatformRules(RuleId.CnlClient, "Client", "Client", "Client", false, true, 1);
        private static PlatformRules cnlClient = new PlatformRules(RuleId.CnlClient, "Client", "CNL Client", "CNL Client", false, true, 8);
        private static PlatformRules tglLkfClient = new PlatformRules(RuleId.CnlClient, "Client", "TGL/LKF Client", "TGL/LKF Client", false, true, 3);
        private static PlatformRules greenlow = new PlatformRules(RuleId.IcxServer, "Entry (1S) Server", "Greenlow Entry 1S Server [v1]", "Greenlow Entry 1S Server [v1]", true, false, 4);
        private static PlatformRules mehlow = new PlatformRules(RuleId.IcxServer, "Entry (1S) Server", "Mehlow/Tatlow Entry 1s Server", "Mehlow/Tatlow Entry 1s Server", true, false, 5);
        private static PlatformRules basinFalls = new PlatformRules(RuleId.CnlClient, "Workstation & HEDT", "Basin Falls (Wks/HEDT)", "Basin Falls (Wks/HEDT)", false, true, 6);
        private static PlatformRules tbdWks = new PlatformRules(RuleId.CnlClient, "Workstation & HEDT", "(tbd) Wks/HEDT", "(tbd) Wks/HEDT", false, true, 7);
        private static PlatformRules purley = new PlatformRules(RuleId.IcxServer, "Server", "Server", "Server", true, false, 2);
        private static PlatformRules eagleStream = new PlatformRules(RuleId.IcxServer, "Server 25+", "Eagle Stream 2s+ Server", "Eagle Stream 2s+ Server", true, false, 9);
        private static PlatformRules grangeville = new PlatformRules(RuleId.IcxServer, "MicroServer", "Grangeville uServer [v1]", "Grangeville uServer [v1]", true, false, 10);
        private static PlatformRules idaville = new PlatformRules(RuleId.IcxServer, "MicroServer", "Idaville uServer", "Idaville uServer", true, false, 11);
        private static PlatformRules jacobsville = new PlatformRules(RuleId.IcxServer, "MicroServer", "Jacobsville uServer", "Jacobsville uServer", true, false, 12);
        #endregion

        #region Useful Sets
        /// <summary>
        /// Static fields initialize in textual order, so the fields above already exist when these
        /// properties are read. The array holds only the None, Client and Server entries, which
        /// limits what both lookups can find.
        /// </summary>
        public static readonly PlatformRules[] AllPlatformRules = { None, ClientPlatform, ServerPlatform };
        public static PlatformRules None { get { return none; } }
        public static PlatformRules ClientPlatform { get { return sklKblClient; } }
        public static PlatformRules CnlClient { get { return cnlClient; } }
        public static PlatformRules TglLkfClient { get { return tglLkfClient; } }
        public static PlatformRules Greenlow { get { return greenlow; } }
        public static PlatformRules Mehlow { get { return mehlow; } }
        public static PlatformRules BasinFalls { get { return basinFalls; } }
        public static PlatformRules TbdWks { get { return tbdWks; } }
        public static PlatformRules ServerPlatform { get { return purley; } }
        public static PlatformRules EagleStream { get { return eagleStream; } }
        public static PlatformRules Grangeville { get { return grangeville; } }
        public static PlatformRules Idaville { get { return idaville; } }
        public static PlatformRules Jacobsville { get { return jacobsville; } }

        /// <summary>
        /// Compares ControlString exactly and case-sensitively: "Server" returns 2, while "CNL
        /// Client" is not in the array and returns 0, the same value the None entry carries.
        /// </summary>
        public static int GetIndex(string str)
        {
            foreach (PlatformRules c in AllPlatformRules)
            {
                if (c.ControlString.Equals(str))
                {
                    return c.Index;
                }
            }
            return 0;
        }

        #endregion


    }
}
