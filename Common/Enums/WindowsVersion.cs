/*
 * Names five Windows releases; declaration order gives underlying values 0 to 4.
 */
namespace Common.Enums
{
    public enum WindowsVersion
    {
        Windows95,
        Windows2000,
        WindowsXP,
        WindowsVista,
        Windows7
    }
}
