/*
 * Represents one file entry in a parsed tree: a full name plus an ordered collection of raw
 * attribute strings. Parser options come from the parent folder when there is one.
 * DisplayAttributes uses them to reformat each attribute whose position matches an AttrOptions
 * Index, leaving the rest unchanged.
 */
using System.Collections.Generic;
using Common.Files;

namespace Interfaces.Structure
{
    public class XFile : StructObjectBase
    {
        private readonly ICollection<string> m_Attributes;

        public Folder Parent;
        private ParserOptions m_ParserOptions;

        public override Folder ThisFolder => Parent;

        public override ParserOptions ParserOptions
        {
            // While Parent is set, the folder's options win, so a value assigned here is used only
            // for a file with no parent.
            get => ThisFolder != null ? ThisFolder.ParserOptions : m_ParserOptions;
            set => m_ParserOptions = value;
        }

        /// <summary>
        /// For example, "dir/a.txt" with attributes "10" and "x" gives "dir/a.txt;10;x".
        /// </summary>
        public string UniqueString => FullName + ";" + string.Join(";", Attributes);

        public override bool IsFolder => false;

        public override string Text => FileName;

        public override string FullText => FullName;

        public string FileName => FileUtils.GetFileName(FullName);

        public override ICollection<string> Attributes => m_Attributes;

        public ICollection<string> DisplayAttributes
        {
            get
            {
                if (ParserOptions == null || ParserOptions.AttrOptions == null)
                    return Attributes;
                // The attributes are copied to a list because ICollection has no indexer. Position
                // i is matched to the AttrOptions with Index i, and a ParseValue failure
                // propagates out of this getter.
                var attrsList = new List<string>(Attributes);
                var newAttrsArray = new string[attrsList.Count];
                for (var i = 0; i < attrsList.Count; i++)
                {
                    var val = attrsList[i];
                    var attrOpt = ParserOptions.GetAttrOption(i);
                    var newVal = val;
                    if (attrOpt != null)
                    {
                        newVal = attrOpt.ParseValue(newVal);
                    }
                    newAttrsArray[i] = newVal;
                }
                return newAttrsArray;
            }
        }

        public XFile(string fullName, ICollection<string> attrs)
        {
            FullName = fullName;
            // The collection is kept by reference, not copied, so later changes made by the caller
            // show here.
            m_Attributes = attrs;
        }

        /// <summary>
        /// Each entry is the length of the attribute value at that index.
        /// </summary>
        public int[] GetMaxAttrsLengths()
        {
            var res = new int[Attributes.Count];
            for (var i = 0; i < res.Length; i++)
            {
                // The cast requires Attributes to be a string array; any other collection type
                // throws InvalidCastException.
                res[i] = ((string[])Attributes)[i].Length;
            }
            return res;
        }
    }
}
