using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Syrodor
{
	public class HtmlFormatter
	{
		/// <summary>
		/// Base styles scale images and iframes down to the view width; extra styles passed in are
		/// appended after these.
		/// </summary>
		static readonly string[] CssStyles = new string[] {
			"body {font-family: helvetica;}",
			"img {max-width:100%; width:auto; height:auto;}",
			"iframe {max-width:100%; width:auto; height:auto;}"
		};

		const string ViewportMetaTag = "<meta name=\"viewport\" content=\"width = device-width\">";
		const string StylesheetTagFormat = "<style type=\"text/css\">{0}</style>";
		static Regex HeadTagPattern = new Regex("<head>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		/// <summary>
		/// Any digit followed by 10 to 13 digits or hyphens, so 416-555-0100 (12 characters)
		/// matches. Digit runs inside a tag, such as in attributes or URLs, are left alone.
		/// </summary>
		static Regex PhoneNumberPattern = new Regex(@"\d[\d-]{10,13}(?![^<]*>)", RegexOptions.Compiled);

		public HtmlFormatter()
		{
		}

		public string WidthAdjustedHtml(string html, List<string> cssStyles) {
			string stylesheetTag = string.Format(StylesheetTagFormat, string.Join("\n", cssStyles));

			// The match ignores case, and Replace looks for the tag as written.
			var headMatch = HeadTagPattern.Match(html);
			if(headMatch.Success) {
				return html.Replace(headMatch.Value, string.Format("<head>\r\n{0}\r\n{1}", ViewportMetaTag, stylesheetTag));
			} else {
				// With no head tag, a bare head opening is put in front of the whole document.
				return string.Format("<head>\r\n{0}\r\n{1}\r\n{2}", ViewportMetaTag, stylesheetTag, html);
			}
		}

		public string Format(string html, params string[] extraStyles) {
			var cssStylesWithExtra = new List<string>(CssStyles);
			cssStylesWithExtra.AddRange(extraStyles);

			// Phone links are added last, so digits inside the inserted styles are scanned as
			// well.
			return FixPhoneNumberLinks(WidthAdjustedHtml(html, cssStylesWithExtra));
		}

		public string FixPhoneNumberLinks(string html) {
			return PhoneNumberPattern.Replace(html, "<a href=\"tel:$0\">$0</a>");
		}
	}
}
