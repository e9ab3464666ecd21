/*
 * Rewrites an HTML-encoded string in place, as part of the MainWindow form, through one method
 * that applies a fixed chain of ordinal Replace calls, each working on the previous call's output.
 * Which chain runs depends on two checks against the text as it arrives. If it holds "&lt;" or
 * "&gt;" and also the backslash URL marker, markup escapes are decoded, and "&gt;" turns into a
 * line break except where it is followed by "&lt;" or an encoded CRLF. Named character references
 * then become decimal numeric ones. Otherwise, if it holds "&#223;", a longer chain rewrites named
 * references to numeric ones, and text matching neither condition is left as it is.
 */
using System;
using System.Windows.Forms;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Works on the caller's variable through ref. Each step assigns the new string returned by
        /// Replace back to input, so the caller sees the result of every step that ran, and nothing
        /// is returned. Both checks and all replacements look only at substrings of the current
        /// text, with no parsing of tags or attributes.
        /// </summary>
        private void fix(ref string input)
        {
            // The empty catch swallows every exception. A null input throws at the first IndexOf,
            // so the caller's variable stays null. A failure partway through leaves input holding
            // the text produced by the steps that had already run.
            try
            {
                // The detection is case-insensitive, but every Replace below is ordinal and
                // case-sensitive. Text holding only "&LT;" enters this branch, yet none of its
                // replacements match.
                bool _SimpleHTMLEncodeApplied = input.IndexOf("&lt;", 0, StringComparison.OrdinalIgnoreCase) >= 0 || input.IndexOf("&gt;", 0, StringComparison.OrdinalIgnoreCase) >= 0;

                // When this holds but the URL check below fails, nothing is changed and the else
                // branch is not tried either. For example, "a &lt; b" with no "http:\\" text comes
                // back exactly as it went in.
                if (_SimpleHTMLEncodeApplied)
                {
                    if (input.IndexOf("http:\\\\", 0) >= 0)
                    {
                        // Quotes are decoded here and again after "&amp;" is decoded, because that
                        // later step can produce fresh "&quot;" references.
                        input = input.Replace("&quot;", "\"");
                        // "zzgg" is a placeholder that protects adjacent close/open pairs from the
                        // blanket "&gt;" to line-break step below. Both placeholder steps must
                        // stay before that step, and any literal "zzgg" already in the text also
                        // becomes "><" at the restore step.
                        input = input.Replace("&gt;&lt;", "zzgg");
                        input = input.Replace("&gt;&#xD;&#xA;", "zzgg");
                        // Every "&gt;" still present at this point becomes CRLF. The later "&gt;"
                        // to ">" step can therefore match only what this step leaves, which is
                        // nothing.
                        input = input.Replace("&gt;", "\r\n");
                        // This restores the placeholder. For example, "a&gt;&#xD;&#xA;b" becomes
                        // "azzggb" and then "a><b".
                        input = input.Replace("zzgg", "><");
                        // After the line-break step, only "&lt;" references remain to become "<".
                        // For example, "x&gt;y&lt;z" has already become "x\r\ny&lt;z" and turns
                        // into "x\r\ny<z" here.
                        input = input.Replace("&lt;", "<");
                        input = input.Replace("&gt;", ">");
                        // "&amp;" is decoded after "&lt;" and "&gt;", so "&amp;lt;" ends as the
                        // literal text "&lt;" rather than "<". Moving this line earlier would
                        // decode such text twice.
                        input = input.Replace("&amp;", "&");
                        // This second pass catches quotes made by the "&amp;" step. For example,
                        // "&amp;quot;" is untouched by the first quote step, becomes "&quot;" on
                        // the line above and a plain quote character here. "&amp;#39;" likewise
                        // ends as an apostrophe on the next line.
                        input = input.Replace("&quot;", "\"");
                        input = input.Replace("&#39;", "'");
                        // This must run before the lone "&#xD;" removal on the next line.
                        // Otherwise the carriage return would be dropped and only the bare "\n"
                        // would remain.
                        input = input.Replace("&#xD;\n", "\r\n");
                        // A lone "&#xA;" reference is not touched by this or any other step in
                        // either branch, so one left over after the placeholder steps stays
                        // encoded.
                        input = input.Replace("&#xD;", "");
                        input = input.Replace("&#160;", "");
                        input = input.Replace("&apos;", "'");
                        // From here on each named reference is rewritten as a decimal numeric
                        // reference rather than decoded to a character. These numeric forms are
                        // produced after the "&#39;", "&#xD;" and "&#160;" steps have run, so no
                        // step in this branch rewrites them a second time.
                        input = input.Replace("&euro;", "&#8364;");
                        // "&nbsp;" becomes an ordinary space. "&#160;" was removed outright two
                        // lines earlier, so the two spellings end differently.
                        input = input.Replace("&nbsp;", " ");
                        input = input.Replace("&iexcl;", "&#161;");
                        input = input.Replace("&cent;", "&#162;");
                        input = input.Replace("&pound;", "&#163;");
                        input = input.Replace("&curren;", "&#164;");
                        input = input.Replace("&yen;", "&#165;");
                        input = input.Replace("&brvbar;", "&#166;");
                        input = input.Replace("&sect;", "&#167;");
                        input = input.Replace("&uml;", "&#168;");
                        input = input.Replace("&copy;", "&#169;");
                        input = input.Replace("&ordf;", "&#170;");
                        input = input.Replace("&laquo;", "&#171;");
                        input = input.Replace("&not;", "&#172;");
                        input = input.Replace("&shy;", "&#173;");
                        input = input.Replace("&reg;", "&#174;");
                        input = input.Replace("&macr;", "&#175;");
                        input = input.Replace("&deg;", "&#176;");
                        input = input.Replace("&plusmn;", "&#177;");
                        input = input.Replace("&sup2;", "&#178;");
                        input = input.Replace("&sup3;", "&#179;");
                        input = input.Replace("&acute;", "&#180;");
                        input = input.Replace("&micro;", "&#181;");
                        input = input.Replace("&para;", "&#182;");
                        input = input.Replace("&middot;", "&#183;");
                        input = input.Replace("&cedil;", "&#184;");
                        input = input.Replace("&sup1;", "&#185;");
                        input = input.Replace("&ordm;", "&#186;");
                        input = input.Replace("&raquo;", "&#187;");
                        input = input.Replace("&frac14;", "&#188;");
                        input = input.Replace("&frac12;", "&#189;");
                        input = input.Replace("&frac34;", "&#190;");
                        input = input.Replace("&iquest;", "&#191;");
                        // Replace is ordinal, so upper- and lower-case names are separate steps,
                        // for example "&Agrave;" here and "&agrave;" further down. A name written
                        // in another case, such as "&AGRAVE;", matches neither and stays as
                        // written.
                        input = input.Replace("&Agrave;", "&#192;");
                        input = input.Replace("&Aacute;", "&#193;");
                        input = input.Replace("&Acirc;", "&#194;");
                        input = input.Replace("&Atilde;", "&#195;");
                        input = input.Replace("&Auml;", "&#196;");
                        input = input.Replace("&Aring;", "&#197;");
                        input = input.Replace("&AElig;", "&#198;");
                        input = input.Replace("&Ccedil;", "&#199;");
                        input = input.Replace("&Egrave;", "&#200;");
                        input = input.Replace("&Eacute;", "&#201;");
                        input = input.Replace("&Ecirc;", "&#202;");
                        input = input.Replace("&Euml;", "&#203;");
                        input = input.Replace("&Igrave;", "&#204;");
                        input = input.Replace("&Iacute;", "&#205;");
                        input = input.Replace("&Icirc;", "&#206;");
                        input = input.Replace("&Iuml;", "&#207;");
                        input = input.Replace("&ETH;", "&#208;");
                        input = input.Replace("&Ntilde;", "&#209;");
                        input = input.Replace("&Ograve;", "&#210;");
                        input = input.Replace("&Oacute;", "&#211;");
                        input = input.Replace("&Ocirc;", "&#212;");
                        input = input.Replace("&Otilde;", "&#213;");
                        input = input.Replace("&Ouml;", "&#214;");
                        input = input.Replace("&times;", "&#215;");
                        input = input.Replace("&Oslash;", "&#216;");
                        input = input.Replace("&Ugrave;", "&#217;");
                        input = input.Replace("&Uacute;", "&#218;");
                        input = input.Replace("&Ucirc;", "&#219;");
                        input = input.Replace("&Uuml;", "&#220;");
                        input = input.Replace("&Yacute;", "&#221;");
                        input = input.Replace("&THORN;", "&#222;");
                        input = input.Replace("&szlig;", "&#223;");
                        input = input.Replace("&agrave;", "&#224;");
                        input = input.Replace("&aacute;", "&#225;");
                        input = input.Replace("&acirc;", "&#226;");
                        input = input.Replace("&atilde;", "&#227;");
                        input = input.Replace("&auml;", "&#228;");
                        input = input.Replace("&aring;", "&#229;");
                        input = input.Replace("&aelig;", "&#230;");
                        input = input.Replace("&ccedil;", "&#231;");
                        input = input.Replace("&egrave;", "&#232;");
                        input = input.Replace("&eacute;", "&#233;");
                        input = input.Replace("&ecirc;", "&#234;");
                        input = input.Replace("&euml;", "&#235;");
                        input = input.Replace("&igrave;", "&#236;");
                        input = input.Replace("&iacute;", "&#237;");
                        input = input.Replace("&icirc;", "&#238;");
                        input = input.Replace("&iuml;", "&#239;");
                        input = input.Replace("&eth;", "&#240;");
                        input = input.Replace("&ntilde;", "&#241;");
                        input = input.Replace("&ograve;", "&#242;");
                        // This branch ends with "&oacute;". Names such as "&ocirc;", "&divide;" or
                        // "&thorn;" are rewritten only in the else branch, so here they stay as
                        // named references.
                        input = input.Replace("&oacute;", "&#243;");
                    }
                }
                else
                {
                    // This check finds a "&#223;" anywhere, at index 0 too. It
                    // also runs only when neither "&lt;" nor "&gt;" was found above.
                    if (input.IndexOf("&#223;", 0) >= 0)
                    {
                        // This branch follows the same one-pass, in-order rule. Its outputs are
                        // not re-scanned by the lines that produced them. For example, the
                        // "&ograve;" written here stays as it is, because no later line in this
                        // branch replaces "&ograve;".
                        input = input.Replace("&lt;", "&ograve;");
                        input = input.Replace("&quot;", "\"");
                        input = input.Replace("&gt;&lt;", "&#194;");
                        input = input.Replace("&gt;&#xD;&#xA;", "&#195;");
                        input = input.Replace("&gt;", "&#196;");
                        // No placeholder step runs earlier in this branch, so any literal "zzgg"
                        // in the text becomes "&#197;" here. The first branch turns the same text
                        // into "><".
                        input = input.Replace("zzgg", "&#197;");
                        input = input.Replace("&lt;", "&#198;");
                        input = input.Replace("&gt;", "&#200;");
                        // As in the first branch, "&amp;" is decoded before the named-reference
                        // steps, so escaped names get rewritten as well. For example, "&amp;copy;"
                        // becomes "&copy;" here and then "&#169;" a few lines down.
                        input = input.Replace("&amp;", "&");
                        input = input.Replace("&quot;", "\"");
                        input = input.Replace("&#39;", "'");
                        // A "&#xD;" reference followed by a real newline character becomes a
                        // carriage return plus newline. For example, "a&#xD;\nb" turns into
                        // "a\r\nb".
                        input = input.Replace("&#xD;\n", "\r\n");
                        // This runs after the "&#xD;\n" step above, so only carriage-return
                        // references not followed by "\n" are removed here.
                        input = input.Replace("&#xD;", "");
                        // As in the first branch, "&#160;" is deleted outright, so "a&#160;b"
                        // becomes "ab" with no space left between the two letters.
                        input = input.Replace("&#160;", "");
                        input = input.Replace("&apos;", "'");
                        input = input.Replace("&euro;", "&#8364;");
                        input = input.Replace("&nbsp;", " ");
                        input = input.Replace("&iexcl;", "&#161;");
                        input = input.Replace("&cent;", "&#162;");
                        input = input.Replace("&pound;", "&#163;");
                        input = input.Replace("&curren;", "&#164;");
                        input = input.Replace("&yen;", "&#165;");
                        input = input.Replace("&brvbar;", "&#166;");
                        input = input.Replace("&sect;", "&#167;");
                        input = input.Replace("&uml;", "&#168;");
                        input = input.Replace("&copy;", "&#169;");
                        input = input.Replace("&ordf;", "&#170;");
                        input = input.Replace("&laquo;", "&#171;");
                        input = input.Replace("&not;", "&#172;");
                        input = input.Replace("&shy;", "&#173;");
                        input = input.Replace("&reg;", "&#174;");
                        input = input.Replace("&macr;", "&#175;");
                        input = input.Replace("&deg;", "&#176;");
                        input = input.Replace("&plusmn;", "&#177;");
                        input = input.Replace("&sup2;", "&#178;");
                        input = input.Replace("&sup3;", "&#179;");
                        input = input.Replace("&acute;", "&#180;");
                        input = input.Replace("&micro;", "&#181;");
                        input = input.Replace("&para;", "&#182;");
                        input = input.Replace("&middot;", "&#183;");
                        input = input.Replace("&cedil;", "&#184;");
                        input = input.Replace("&sup1;", "&#185;");
                        input = input.Replace("&ordm;", "&#186;");
                        input = input.Replace("&raquo;", "&#187;");
                        input = input.Replace("&frac14;", "&#188;");
                        input = input.Replace("&frac12;", "&#189;");
                        input = input.Replace("&frac34;", "&#190;");
                        input = input.Replace("&iquest;", "&#191;");
                        input = input.Replace("&Agrave;", "&#192;");
                        input = input.Replace("&Aacute;", "&#193;");
                        input = input.Replace("&Acirc;", "&#194;");
                        input = input.Replace("&Atilde;", "&#195;");
                        input = input.Replace("&Auml;", "&#196;");
                        input = input.Replace("&Aring;", "&#197;");
                        input = input.Replace("&AElig;", "&#198;");
                        input = input.Replace("&Ccedil;", "&#199;");
                        input = input.Replace("&Egrave;", "&#200;");
                        input = input.Replace("&Eacute;", "&#201;");
                        input = input.Replace("&Ecirc;", "&#202;");
                        input = input.Replace("&Euml;", "&#203;");
                        input = input.Replace("&Igrave;", "&#204;");
                        input = input.Replace("&Iacute;", "&#205;");
                        input = input.Replace("&Icirc;", "&#206;");
                        input = input.Replace("&Iuml;", "&#207;");
                        input = input.Replace("&ETH;", "&#208;");
                        input = input.Replace("&Ntilde;", "&#209;");
                        input = input.Replace("&Ograve;", "&#210;");
                        input = input.Replace("&Oacute;", "&#211;");
                        input = input.Replace("&Ocirc;", "&#212;");
                        input = input.Replace("&Otilde;", "&#213;");
                        input = input.Replace("&Ouml;", "&#214;");
                        input = input.Replace("&times;", "&#215;");
                        input = input.Replace("&Oslash;", "&#216;");
                        input = input.Replace("&Ugrave;", "&#217;");
                        input = input.Replace("&Uacute;", "&#218;");
                        input = input.Replace("&Ucirc;", "&#219;");
                        input = input.Replace("&Uuml;", "&#220;");
                        input = input.Replace("&Yacute;", "&#221;");
                        input = input.Replace("&THORN;", "&#222;");
                        // "&szlig;" becomes "&#223;", the same text whose presence let this branch
                        // run. The check looked only at the text as it arrived, so a string
                        // holding "&szlig;" but no "&#223;" never reaches this line.
                        input = input.Replace("&szlig;", "&#223;");
                        input = input.Replace("&agrave;", "&#224;");
                        input = input.Replace("&aacute;", "&#225;");
                        input = input.Replace("&acirc;", "&#226;");
                        input = input.Replace("&atilde;", "&#227;");
                        input = input.Replace("&auml;", "&#228;");
                        input = input.Replace("&aring;", "&#229;");
                        input = input.Replace("&aelig;", "&#230;");
                        input = input.Replace("&ccedil;", "&#231;");
                        input = input.Replace("&egrave;", "&#232;");
                        input = input.Replace("&eacute;", "&#233;");
                        input = input.Replace("&ecirc;", "&#234;");
                        input = input.Replace("&euml;", "&#235;");
                        input = input.Replace("&igrave;", "&#236;");
                        input = input.Replace("&iacute;", "&#237;");
                        input = input.Replace("&icirc;", "&#238;");
                        input = input.Replace("&iuml;", "&#239;");
                        input = input.Replace("&eth;", "&#240;");
                        input = input.Replace("&ntilde;", "&#241;");
                        // "&laquo;" was already replaced earlier in this branch, so this step
                        // matches only occurrences that later steps could have produced.
                        input = input.Replace("&laquo;", "&#221;");
                        // The lower-case names from "&ocirc;" through "&thorn;", and "&divide;"
                        // with them, are rewritten only in this branch. The first branch stops at
                        // "&oacute;".
                        input = input.Replace("&oacute;", "&#243;");
                        input = input.Replace("&ocirc;", "&#244;");
                        input = input.Replace("&otilde;", "&#245;");
                        input = input.Replace("&ouml;", "&#246;");
                        input = input.Replace("&divide;", "&#247;");
                        input = input.Replace("&oslash;", "&#248;");
                        input = input.Replace("&ugrave;", "&#249;");
                        input = input.Replace("&uacute;", "&#250;");
                        input = input.Replace("&ucirc;", "&#251;");
                        input = input.Replace("&uuml;", "&#252;");
                        input = input.Replace("&yacute;", "&#253;");
                        input = input.Replace("&thorn;", "&#254;");
                        // "&eacute;" was already replaced earlier in this branch, so this repeat
                        // finds nothing the earlier step left behind.
                        input = input.Replace("&eacute;", "&#233;");
                    }
                }
            }
            catch
            {
            }
        }
    }
}
