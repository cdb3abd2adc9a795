/*
 * Lists the supported list formats and gives each one a display caption. ListTypeItem wraps one
 * value so that its ToString yields that caption.
 */
namespace Interfaces
{
    public enum ListType
    {
        /// <summary>
        /// AutoDefinition sits at -1, and the named formats count up from TotalCommander at 0 to
        /// Dcmf at 8.
        /// </summary>
        AutoDefinition = -1,
        TotalCommander = 0,
        TreeInfoWc,
        CatalogMaker,
        DiskDirExtended,
        DirCommandResult,
        TreeCommandResult,
        DosBoxDirCommand,
        Csv,
        Dcmf
    }

    public class ListTypeClass
    {
        public static string GetListTypeCaption(ListType type)
        {
            switch (type)
            {
                case ListType.AutoDefinition:
                    return "Auto definition";
                case ListType.CatalogMaker:
                    return "Catalog Maker";
                case ListType.DirCommandResult:
                    return "Dir command result";
                case ListType.DiskDirExtended:
                    return "Disk Dir Extended";
                case ListType.DosBoxDirCommand:
                    return "DosBox dir command";
                case ListType.TotalCommander:
                    return "Total Commander";
                case ListType.TreeCommandResult:
                    return "Tree command result";
                case ListType.TreeInfoWc:
                    return "TreeInfo.wc";
                case ListType.Csv:
                    return "Csv file";
                case ListType.Dcmf:
                    return "DiskCatalogMaker for Mac";
                // Reached only for integers cast to ListType that match no member, since every
                // named value has its own case.
                default:
                    return "type not defined!";
            }
        }
    }

    public class ListTypeItem
    {
        /// <summary>
        /// The TreeInfoWc default is replaced by the argument of the only constructor, so it is
        /// always overwritten.
        /// </summary>
        public ListType Type = ListType.TreeInfoWc;

        public ListTypeItem(ListType type)
        {
            Type = type;
        }

        /// <summary>
        /// Returns the caption instead of the enum name, so anything that calls ToString shows
        /// readable text.
        /// </summary>
        public override string ToString()
        {
            return ListTypeClass.GetListTypeCaption(Type);
        }
    }
}
