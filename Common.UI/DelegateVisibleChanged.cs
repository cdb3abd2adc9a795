/*
 * Defines a callback that receives a visibility flag as a bool.
 */
namespace Common.UI
{
    public delegate void DelegateVisibleChanged(bool isVisible);
}
