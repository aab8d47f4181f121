// TEMPORARY: replaced by the real highlighter (issue 7)
namespace SyleTo.WebControls.Common { public class CHighlighter { public enum HighlightFormatValues { aspx, cs, vb, xml, css } public static string Highlight(string t, HighlightFormatValues f){ return "<pre>"+System.Web.HttpUtility.HtmlEncode(t)+"</pre>"; } } }
