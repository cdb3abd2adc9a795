/*
 * Six file categories; Others is declared last, with underlying value 5.
 */
namespace Common.Files
{
    public enum FileType
    {
        Video,
        Audio,
        Graphics,
        Images,
        Archives,
        Others
    }
}
