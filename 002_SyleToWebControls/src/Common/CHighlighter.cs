using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace SyleTo.WebControls.Common
{
	/// <summary>
	/// Colours source text for the code viewer: the text is HTML-encoded in a pre block, and the
	/// format's comments, strings, keywords and tags are wrapped in coloured spans.
	/// </summary>
	public class CHighlighter
	{
		/// <summary>
		/// Named as the lower-case file extensions the viewer passes.
		/// </summary>
		public enum HighlightFormatValues { aspx, cs, vb, xml, css }

		private const string CS_KEYWORDS = "abstract|as|base|bool|break|byte|case|catch|char|checked|class|const|continue|decimal|default|delegate|do|double|else|enum|event|explicit|extern|false|finally|fixed|float|for|foreach|get|goto|if|implicit|in|int|interface|internal|is|lock|long|namespace|new|null|object|operator|out|override|params|private|protected|public|readonly|ref|return|sbyte|sealed|set|short|sizeof|static|string|struct|switch|this|throw|true|try|typeof|uint|ulong|unchecked|unsafe|ushort|using|value|virtual|void|volatile|while";
		private const string VB_KEYWORDS = "AddHandler|AddressOf|And|AndAlso|As|Boolean|ByRef|ByVal|Call|Case|Catch|Class|Const|Dim|Do|Each|Else|ElseIf|End|Event|Exit|False|Finally|For|Friend|Function|Get|Handles|If|Implements|Imports|In|Inherits|Integer|Is|Loop|Me|Module|MyBase|Namespace|New|Next|Not|Nothing|Object|Of|Or|OrElse|Overridable|Overrides|Private|Property|Protected|Public|ReadOnly|Return|Select|Set|Shared|String|Sub|Then|Throw|To|True|Try|While|With|WithEvents";

		// Group c: comments, s: strings, k: keywords, t: tags. Alternatives are tried in this order
		// at each position, so a keyword inside a comment or string stays part of it.
		private static readonly Regex[] Patterns =
		{
			// aspx
			new Regex(@"(?<c><%--[\s\S]*?--%>|<!--[\s\S]*?-->)|(?<s>""[^""]*"")|(?<t><%[@=#]?|%>|</?[\w:.-]+|/?>)"),
			// cs
			new Regex(@"(?<c>//[^\r\n]*|/\*[\s\S]*?\*/)|(?<s>@""(?:[^""]|"""")*""|""(?:\\.|[^""\\\r\n])*""|'(?:\\.|[^'\\\r\n])*')|(?<k>\b(?:" + CS_KEYWORDS + @")\b|#(?:region|endregion)\b)"),
			// vb
			new Regex(@"(?<c>'[^\r\n]*|(?i:\bREM\b)[^\r\n]*)|(?<s>""(?:[^""\r\n]|"""")*"")|(?<k>(?i:\b(?:" + VB_KEYWORDS + @")\b|#(?:Region|End Region)\b))"),
			// xml
			new Regex(@"(?<c><!--[\s\S]*?-->)|(?<s>""[^""]*"")|(?<t><[?!/]?[\w:.-]+|[?/]?>)"),
			// css: property names are the keywords, selectors the tags
			new Regex(@"(?<c>/\*[\s\S]*?\*/)|(?<s>""[^""\r\n]*""|'[^'\r\n]*')|(?<k>[\w-]+(?=\s*:[^{}]*[;}]))|(?<t>[^{}\s/][^{}]*?(?=\s*\{))")
		};

		public static string Highlight(string text, HighlightFormatValues format)
		{
			StringBuilder sb = new StringBuilder("<pre>");
			int at = 0;
			foreach (Match m in Patterns[(int)format].Matches(text))
			{
				string color = m.Groups["c"].Success ? "green" : m.Groups["s"].Success ? "#a31515" : m.Groups["k"].Success ? "blue" : "#800000";
				sb.Append(HttpUtility.HtmlEncode(text.Substring(at, m.Index - at)));
				sb.Append("<span style=\"color:" + color + "\">" + HttpUtility.HtmlEncode(m.Value) + "</span>");
				at = m.Index + m.Length;
			}
			sb.Append(HttpUtility.HtmlEncode(text.Substring(at)));
			return sb.Append("</pre>").ToString();
		}
	}
}
