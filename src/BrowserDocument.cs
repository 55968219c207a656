using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Markup parsed into its elements, in order. The markup is not XML: tags are <p>, <img>, <br>,
/// <cr> and <pagelet>, attribute values are between double quotes, and closing tags are ignored.
/// Each element maps "tag" to its tag name and every attribute name to its value as written. A run
/// of text becomes a "p" element whose "text" is the run with its white space collapsed.
/// </summary>
public class BrowserDocument {
    protected static Regex TOKEN = new Regex("<(/?)(\\w+)([^>]*)>|([^<]+)");
    protected static Regex ATTRIBUTE = new Regex("(\\w+)=\"([^\"]*)\"");
    protected static Regex WHITE_SPACE = new Regex("\\s+");

    public List<Dictionary<string, string>> elements = new List<Dictionary<string, string>>();

    public BrowserDocument(string markup) {
        foreach (Match token in TOKEN.Matches(markup)) {
            Dictionary<string, string> element = new Dictionary<string, string>();
            if (token.Groups[4].Success) {
                string text = WHITE_SPACE.Replace(token.Value, " ").Trim();
                if (text.Length == 0) {
                    continue;
                }
                element["tag"] = "p";
                element["text"] = text;
            }
            else if (token.Groups[1].Value == "/" || token.Groups[2].Value == "p") {
                continue;
            }
            else {
                element["tag"] = token.Groups[2].Value;
                foreach (Match attribute in ATTRIBUTE.Matches(token.Groups[3].Value)) {
                    element[attribute.Groups[1].Value] = attribute.Groups[2].Value;
                }
            }
            elements.Add(element);
        }
    }
}
