/*
 * Holds the list of AttrOptions for one parser, keyed by Index, and fills it from an XML file.
 * Load reads the element named after the parser under the document root, then its attrs child. It
 * builds one AttrOptions per attr element and adds each through AddAttrOptions, which keeps only
 * the first entry for each Index. GetAttrOption then looks an entry up by Index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;

namespace Interfaces
{
    public class ParserOptions : AttrOptions
    {
        private List<AttrOptions> attrOptions;

        public ParserOptions()
        {
            AttrOptions = new List<AttrOptions>();
        }

        public List<AttrOptions> AttrOptions
        {
            get { return attrOptions; }
            set { attrOptions = value; }
        }

        public void Load(string filePath, string parserName)
        {
            // The list is reset first, so a missing file or section leaves it empty rather than
            // keeping older entries.
            AttrOptions = new List<AttrOptions>();

            if (!File.Exists(filePath)) return;
            var xmlDoc = new XmlDocument();
            // A null resolver stops the document from fetching external resources such as DTDs
            // while loading.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(filePath);
                var root = xmlDoc.DocumentElement;
                if (root == null)
                    return;
                var rootList = root.SelectSingleNode(parserName);
                if (rootList == null) return;
                var attrs = rootList.SelectSingleNode("attrs");
                if (attrs == null) return;
                var attrList = attrs.SelectNodes("attr");
                if (attrList == null) return;
                foreach (XmlNode node in attrList)
                {
                    var item = new AttrOptions();
                    // Every attr element needs index, caption, input, output and type attributes.
                    // A missing one or a non-integer index throws, the catch logs it, and entries
                    // added before that element remain.
                    item.Index = int.Parse(node.Attributes["index"].InnerText);
                    item.Caption = node.Attributes["caption"].InnerText;
                    item.InputFormat = node.Attributes["input"].InnerText;
                    item.OutputFormat = node.Attributes["output"].InnerText;
                    item.ParseType(node.Attributes["type"].InnerText);
                    AddAttrOptions(item);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        public void AddAttrOptions(AttrOptions newAttrOption)
        {
            // A linear scan for an equal Index. A duplicate is dropped silently, so the first
            // definition wins.
            foreach (var attr in AttrOptions)
            {
                if (attr.Index == newAttrOption.Index)
                    return;
            }
            AttrOptions.Add(newAttrOption);
        }

        public AttrOptions GetAttrOption(int index)
        {
            foreach (var attr in AttrOptions)
            {
                if (attr.Index == index)
                    return attr;
            }
            // A null result means no options exist for that index, and XFile then leaves the value
            // unchanged.
            return null;
        }
    }
}
