/*
 * Collects the codes of the messages raised during a render, each with an optional detail, in the
 * order they were added. GetAll turns them into HTML lines for the box drawn in place of the menu.
 * Each code's fixed wording is looked up in a static table. Two parallel lists keep the codes and
 * the details, so a message's code and detail share one index.
 */
using System.Collections;
using System.Text;
using System.Web;

namespace SyleTo.WebControls.Common
{
    /// <summary>
    /// The information and error messages that a render records; GetAll gives the lines of the box
    /// that the control draws in place of the menu.
    /// </summary>
    public class MessageCollection
    {
        /// <summary>
        /// Maps each code to its fixed, already HTML-safe wording. A code missing here still
        /// renders, as "Unknown message".
        /// </summary>
        private static readonly Hashtable Texts = new Hashtable
        {
            { "INF:0001", "The menu is drawn at run time only; no files are read in design mode." },
            { "ER:0001", "The structure file is not well-formed XML" },
            { "ER:0002", "The structure XML document is empty" },
            { "ER:0005", "The CSS file cannot be read" },
            { "ER:0006", "The structure file cannot be read" },
            { "ER:0008", "The arrow image cannot be read" },
            { "ER:0009", "The bin folder of the control's assembly cannot be found" },
            { "ER:0010", "The server-side procedure is missing, not public, or failed" },
            { "ER:0012", "The menu has no ID" },
            { "ER:0013", "The menu cannot be rendered" },
            { "ER:0014", "The menu is not placed on a page" },
            { "ER:0015", "This setting is not available in the trial version" },
            { "ER:1001", "The default structure resource cannot be loaded" },
            { "ER:1002", "The structure stylesheet resource cannot be loaded" },
            { "ER:1003", "The menu structure cannot be read (are two item ids the same?)" },
            { "ER:1004", "The main template resource cannot be loaded" },
            { "ER:1005", "The client script resource cannot be loaded" },
            { "ER:1006", "The CSS style cannot be processed" },
            { "ER:1007", "The menu structure cannot be transformed" },
            { "ER:1008", "The menu structure cannot be prepared for the transform" },
            { "ER:1014", "The default CSS style resource cannot be loaded" },
            { "ER:1015", "The menu ID cannot be hashed" }
        };

        /// <summary>
        /// codes and details are always added and cleared together, so index i in one list matches
        /// index i in the other.
        /// </summary>
        private readonly ArrayList codes = new ArrayList();
        private readonly ArrayList details = new ArrayList();

        public int Count
        {
            get { return codes.Count; }
        }

        public void Add(string code)
        {
            Add(code, "");
        }

        /// <summary>
        /// Null details are stored as "" so that GetAll's emptiness check can compare strings.
        /// Duplicate codes are kept as separate lines.
        /// </summary>
        public void Add(string code, string detail)
        {
            codes.Add(code);
            details.Add(detail ?? "");
        }

        /// <summary>
        /// Linear search by exact code, so a duplicate code makes no difference here.
        /// </summary>
        public bool Exists(string code)
        {
            return codes.Contains(code);
        }

        public void ClearCollection()
        {
            codes.Clear();
            details.Clear();
        }

        /// <summary>
        /// Each entry becomes "&lt;b&gt;code&lt;/b&gt; text", then ": detail" when the detail is
        /// not empty, then "&lt;br&gt;". For example, ("ER:0006", "/Missing.xml") gives
        /// "&lt;b&gt;ER:0006&lt;/b&gt; The structure file cannot be read: /Missing.xml&lt;br&gt;".
        /// An empty collection gives "".
        /// </summary>
        public string GetAll()
        {
            StringBuilder html = new StringBuilder();
            for (int i = 0; i < codes.Count; i++)
            {
                string code = (string)codes[i];
                string text = (string)Texts[code] ?? "Unknown message";
                // Only the code is HTML-encoded. The detail is appended as given, so callers must
                // pass text that is already safe as HTML.
                html.Append("<b>" + HttpUtility.HtmlEncode(code) + "</b> " + text);
                if ((string)details[i] != "")
                {
                    // ER:0015 passes its setting name already encoded (&quot;Name&quot;).
                    html.Append(": " + details[i]);
                }
                html.Append("<br>");
            }
            return html.ToString();
        }
    }
}
