/*
 * Members shared by entries of a parsed FileSystem tree: display text, folder flag, attributes,
 * containing folder and parser options.
 */
using System.Collections.Generic;

namespace Interfaces.Structure
{
    public interface IStructObject
    {
        string Text { get; }
        string FullText { get; }
        bool IsFolder { get; }
        ICollection<string> Attributes { get; }

        Folder ThisFolder { get; }

        ParserOptions ParserOptions { get; set; }
    }
}
