/*
 * Reads and writes typed settings in an XmlDocument whose elements are addressed by
 * slash-separated paths below the root element. Callers load or create the document first. Each
 * getter goes through GetParam, which returns the supplied default as text when the root or node
 * is absent, and the typed getter then parses that text. Setters turn values into strings and
 * route them through SetParam, which builds any missing elements along the path with AddNode
 * before writing the content. Booleans are stored as 1 or 0 and dates in one fixed format, so the
 * getters can parse what the setters wrote.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Common
{
    public class XmlFunctions
    {
        /// <summary>
        /// Shared by SetDateTime and by the default in GetDateTime; reading goes through
        /// DateTime.Parse, which also accepts other layouts.
        /// </summary>
        private const string DATETIME_FORMAT = "yyyy.MM.dd HH:mm:ss";

        /// <summary>
        /// Loads the file when it exists; otherwise returns a new in-memory document holding only
        /// the named root, without writing anything to disk.
        /// </summary>
        public static XmlDocument LoadOrCreateDocument(string documentPath, string rootElementName)
        {
            XmlDocument result;
            if (File.Exists(documentPath))
            {
                result = new XmlDocument();
                result.Load(documentPath);
            }
            else
                result = CreateDocument(rootElementName);

            return result;
        }

        public static XmlDocument CreateDocument(string rootElementName)
        {
            XmlDocument result = new XmlDocument();
            // Setting InnerXml parses the declaration and an empty root element named by
            // rootElementName.
            result.InnerXml = string.Format("<?xml version=\"1.0\" encoding=\"utf-8\" ?><{0}></{0}>", rootElementName);
            return result;
        }

        #region get parameters

        /// <summary>
        /// paramPath is an XPath relative to the root element. A missing root or node yields
        /// defaultValue, but a node with empty text yields an empty string, not the default.
        /// </summary>
        public static string GetParam(XmlDocument document, string paramPath, string defaultValue)
        {
            XmlNode rootNode = document.DocumentElement;
            if (rootNode == null) return defaultValue;

            XmlNode node = rootNode.SelectSingleNode(paramPath);
            if (node == null) return defaultValue;

            if (string.IsNullOrEmpty(node.InnerText)) return string.Empty;

            return node.InnerText;
        }

        public static string GetParam(XmlDocument document, string paramPath)
        {
            return GetParam(document, paramPath, string.Empty);
        }

        public static T GetEnum<T>(XmlDocument document, string paramPath, Enum defaultValue)
        {
            // Matching ignores case, so stored text such as windowsxp parses to WindowsXP;
            // Enum.Parse also accepts numeric text.
            return (T)Enum.Parse(typeof(T), GetParam(document, paramPath, defaultValue.ToString()), true);
        }

        public static bool GetBoolean(XmlDocument document, string paramPath, bool defaultValue)
        {
            // Only the exact text 1 reads as true; 0, true or an empty node all read as false.
            return GetParam(document, paramPath, defaultValue ? "1" : "0") == "1";
        }

        public static int GetInt32(XmlDocument document, string paramPath, int defaultValue)
        {
            return int.Parse(GetParam(document, paramPath, defaultValue.ToString()));
        }

        public static DateTime GetDateTime(XmlDocument document, string paramPath, DateTime defaultValue)
        {
            // The default is formatted with DATETIME_FORMAT so it is parsed along the same path as
            // a stored value.
            return DateTime.Parse(GetParam(document, paramPath, defaultValue.ToString(DATETIME_FORMAT)));
        }

        public static byte GetByte(XmlDocument document, string paramPath, byte defaultValue)
        {
            return byte.Parse(GetParam(document, paramPath, defaultValue.ToString()));
        }

        /// <summary>
        /// Reads the name, size and style attributes of the node, each falling back to the matching
        /// property of defaultValue when absent or empty.
        /// </summary>
        public static Font GetFont(XmlDocument document, string paramPath, Font defaultValue)
        {
            XmlNode rootNode = document.DocumentElement;
            if (rootNode == null) return defaultValue;

            XmlNode node = rootNode.SelectSingleNode(paramPath);
            if (node == null) return defaultValue;

            // A parse failure in any attribute, or a failure in the Font constructor, is passed to
            // Log.Exception and returns the whole defaultValue.
            try
            {
                XmlAttribute nameAttribute;
                XmlAttribute sizeAttribute;
                XmlAttribute styleAttribute;

                nameAttribute = node.Attributes["name"];
                string name = (nameAttribute == null || string.IsNullOrEmpty(nameAttribute.Value))
                                  ? defaultValue.Name
                                  : nameAttribute.Value;

                sizeAttribute = node.Attributes["size"];
                // float.Parse uses the current culture, as does the Size.ToString call in SetFont
                // that writes this attribute.
                float size = (sizeAttribute == null || string.IsNullOrEmpty(sizeAttribute.Value))
                                 ? defaultValue.Size
                                 : float.Parse(sizeAttribute.Value);

                styleAttribute = node.Attributes["style"];
                // Comma-separated flag names are accepted, which is how FontStyle.ToString writes
                // combined styles such as Bold, Italic.
                FontStyle style = (styleAttribute == null || string.IsNullOrEmpty(styleAttribute.Value))
                                      ? defaultValue.Style
                                      : (FontStyle)Enum.Parse(typeof(FontStyle), styleAttribute.Value, true);

                return new Font(name, size, style);
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                return defaultValue;
            }
        }

        #endregion

        #region set parameters

        /// <summary>
        /// The typed setters pass needSafe false because their text contains no markup, so it is
        /// written directly as content.
        /// </summary>
        public static void SetBoolean(XmlDocument document, string paramPath, bool value)
        {
            SetParam(document, paramPath, value ? "1" : "0", false);
        }

        public static void SetDateTime(XmlDocument document, string paramPath, DateTime value)
        {
            SetParam(document, paramPath, value.ToString(DATETIME_FORMAT), false);
        }

        public static void SetInt32(XmlDocument document, string paramPath, int value)
        {
            SetParam(document, paramPath, value.ToString(), false);
        }

        public static void SetByte(XmlDocument document, string paramPath, byte value)
        {
            SetParam(document, paramPath, value.ToString(), false);
        }

        /// <summary>
        /// Unlike SetParam, stores the font as attributes on the path's element; Append replaces
        /// any attribute with the same name, so repeated saves keep one of each.
        /// </summary>
        public static void SetFont(XmlDocument document, string paramPath, Font value)
        {
            XmlNode rootNode = document.DocumentElement;
            if (rootNode == null) return;

            XmlNode node = AddNode(document, rootNode, paramPath);

            XmlAttribute attribute;

            attribute = document.CreateAttribute("name");
            attribute.Value = value.Name;
            node.Attributes.Append(attribute);

            attribute = document.CreateAttribute("size");
            attribute.Value = value.Size.ToString();
            node.Attributes.Append(attribute);

            attribute = document.CreateAttribute("style");
            attribute.Value = value.Style.ToString();
            node.Attributes.Append(attribute);
        }

        /// <summary>
        /// Takes the CDATA path; GetEnum reads InnerText, which returns the section's content, so
        /// the value still parses back.
        /// </summary>
        public static void SetEnum(XmlDocument document, string paramPath, Enum value)
        {
            SetParam(document, paramPath, value.ToString());
        }

        public static void SetParam(XmlDocument document, string paramPath, string value)
        {
            SetParam(document, paramPath, value, true);
        }

        /// <summary>
        /// Does nothing without a root element. With needSafe the value is wrapped in a CDATA
        /// section, so characters like &lt; or &amp; stay text; without it the value is parsed as
        /// markup and replaces the node's children.
        /// </summary>
        public static void SetParam(XmlDocument document, string paramPath, string value, bool needSafe)
        {
            XmlNode rootNode = document.DocumentElement;
            if (rootNode == null) return;

            XmlNode node = AddNode(document, rootNode, paramPath);
            if (needSafe)
                node.InnerXml = string.Format("<![CDATA[{0}]]>", value);
            else
                node.InnerXml = value;
        }

        /// <summary>
        /// Handles one path segment per call, reusing the first child with that exact name or
        /// appending a new element, and returns the node for the last segment. For a/b/c it handles
        /// a, recurses with b/c, then with c.
        /// </summary>
        private static XmlNode AddNode(XmlDocument document, XmlNode parentNode, string paramPath)
        {
            int slashIndex = paramPath.IndexOf('/');
            if (slashIndex == -1) slashIndex = paramPath.Length;

            string paramName = paramPath.Substring(0, slashIndex);

            XmlNode paramNode = GetChildNode(parentNode, paramName);
            if (paramNode == null)
            {
                paramNode = document.CreateNode(XmlNodeType.Element, paramName, "");
                parentNode.AppendChild(paramNode);
            }

            // No slash remained in the path, so this node is the target.
            if (slashIndex == paramPath.Length) return paramNode;

            return AddNode(document, paramNode, paramPath.Substring(slashIndex + 1));
        }

        private static XmlNode GetChildNode(XmlNode parentNode, string paramName)
        {
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                if (node.Name == paramName) return node;
            }

            return null;
        }

        /// <summary>
        /// Ensures that every folder in path exists under the root, skipping empty segments so
        /// leading, trailing or doubled slashes are ignored. Unlike AddNode, it looks up each
        /// segment with SelectSingleNode, that is, as XPath.
        /// </summary>
        public static void CreatePath(XmlDocument document, string path)
        {
            XmlNode rootNode = document.DocumentElement;
            if (rootNode == null) return;

            string[] folders = path.Split(new[] {"/"}, StringSplitOptions.RemoveEmptyEntries);

            XmlNode parentNode = rootNode;
            foreach (string folder in folders)
            {
                XmlNode node = parentNode.SelectSingleNode(folder);

                if (node == null)
                {
                    node = document.CreateNode(XmlNodeType.Element, folder, "");
                    parentNode.AppendChild(node);
                }

                parentNode = node;
            }
        }

        /// <summary>
        /// Colors are stored in HTML notation, such as #RRGGBB or a known color name, which
        /// FromHtml turns back into a Color.
        /// </summary>
        public static Color GetColor(XmlDocument document, string paramPath, Color defaultValue)
        {
            return ColorTranslator.FromHtml(GetParam(document, paramPath, ColorTranslator.ToHtml(defaultValue)));
        }

        public static void SetColor(XmlDocument document, string paramPath, Color value)
        {
            SetParam(document, paramPath, ColorTranslator.ToHtml(value), false);
        }

        #endregion
    }
}
