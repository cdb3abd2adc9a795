/*
 * Contract for parsers that turn a file path into a FileSystem tree.
 */
using Interfaces.Structure;

namespace Interfaces
{
    public interface IParser
    {
        FileSystem CreateTree(string filePath);

        bool IsYourFile(string filePath);

        void StopParsing();
    }
}
