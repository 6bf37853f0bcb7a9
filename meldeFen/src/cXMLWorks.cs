/*
 * Reads values from XML nodes and rewrites decimal separators to match the current culture.
 * SetDecimalSeparator must run first: it sets the shared source and target separators, and until
 * it does, the source is empty and values pass through unchanged apart from becoming strings. Both
 * GetValue overloads fall back to a default when the node or attribute is absent, then pass the
 * result through ConvertDecimalSeparator, which leaves three named nodes untouched.
 */
using System;
using System.Globalization;
using System.Xml;

namespace meldeFen
{
    public class cXMLWorks
    {
        /// <summary>
        /// Static, so every instance and both GetValue overloads share one setting; the instance
        /// properties only read it.
        /// </summary>
        private static string _SourceDecimalSeparator = "";
        private static string _TargetDecimalSeparator = "";

        public cXMLWorks()
        {
        }

        public string SourceDecimalSeparator
        {
            get { return _SourceDecimalSeparator; }
        }

        public string TargetDecimalSeparator
        {
            get { return _TargetDecimalSeparator; }
        }

        public static void SetDecimalSeparator()
        {
            // Example: under a culture using ',' such as de-DE, "12.5" becomes "12,5"; under any
            // other culture, "12,5" becomes "12.5".
            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
            {
                _SourceDecimalSeparator = ".";
                _TargetDecimalSeparator = ",";
            }
            else
            {
                _SourceDecimalSeparator = ",";
                _TargetDecimalSeparator = ".";
            }
        }

        public static object GetValue(XmlNode node, object defaultValue)
        {
            object value = null;
            if (node != null)
            {
                // Only the first attribute is read, whatever its name; a node without attributes
                // returns node.Value unconverted, which is null for elements.
                if (node.Attributes.Count > 0)
                {
                    value = node.Attributes[0].Value;
                }
                else
                {
                    return node.Value;
                }
            }
            else
            {
                value = defaultValue;
            }
            return ConvertDecimalSeparator(node, value);
        }

        public static object GetValue(XmlNode node, string attributeName, object defaultValue)
        {
            object value = null;
            if (node != null)
            {
                try
                {
                    // A missing attribute gives null, so reading .Value throws and the catch
                    // returns the default instead.
                    value = node.Attributes[attributeName].Value;
                }
                catch (Exception)
                {
                    value = defaultValue;
                }
            }
            else
            {
                value = defaultValue;
            }
            return ConvertDecimalSeparator(node, value);
        }

        // text nodes keep their content, all other values get the decimal separator of the current culture
        private static object ConvertDecimalSeparator(XmlNode node, object value)
        {
            // A null node always converts, so defaults are converted too; for the three named
            // nodes the value is returned as is, not even turned into a string.
            if (node == null || !(node.LocalName == "Artikelbezeichnung" | node.LocalName == "BestellNr" | node.LocalName == "SelectedAnchorMarking"))
            {
                // Non-string values become strings here, so a default of 5 comes back as "5"; null
                // stays null.
                string text = value == null ? null : Convert.ToString(value);
                if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(_SourceDecimalSeparator))
                {
                    text = text.Replace(_SourceDecimalSeparator, _TargetDecimalSeparator);
                }
                value = text;
            }
            return value;
        }
    }
}
