/*
 * Declares an empty internal class with no members.
 */
namespace Common.Http
{
    class Page
    {
    }
}
