using System.Drawing;

namespace Common.UI.Donate
{
    /// <summary>
    /// Internal contract for a control offering a donation dialog and a small image.
    /// </summary>
    internal interface IDonateControl
    {
        #region Методы

        /// <summary>
        /// Показывает диалог пожертвования
        /// </summary>
        void Donate();

        #endregion

        #region Свойства

        /// <summary>
        /// Малая иконка системы
        /// </summary>
        Image SmallImage { get; }

        #endregion
    }
}
