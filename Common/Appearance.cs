using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Класс внешнего вида шрифтов и цветов debug-информации
    /// </summary>
    public class Appearance
    {
        #region Переменные класса

        /// <summary>Экземпляр класса шрифта </summary>
        private Font m_Font = new Font("Microsoft Sans Serif",8.25f,FontStyle.Regular,GraphicsUnit.Point,((byte)(204)));
        /// <summary>Цвет фона </summary>
        private Color m_BackColor = SystemColors.Window;
        /// <summary>Цвет шрифта </summary>
        private Color m_ForeColor = SystemColors.WindowText;
        /// <summary>Цвет выделенной debug-информации </summary>
        private Color m_Highlight = SystemColors.Highlight;
        /// <summary>Цвет выделенного шрифта </summary>
        private Color m_HighlightText = SystemColors.HighlightText;
        #endregion

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="control"></param>
        public Appearance(Control control)
        {
            // Only font, back color and fore color are taken from the control; the two highlight
            // colors keep their system defaults.
            m_Font = control.Font;
            m_BackColor = control.BackColor;
            m_ForeColor = control.ForeColor;
        }

        #region Свойства

        /// <summary>
        /// Шрифт
        /// </summary>
        public Font Font
        {
            // The font is shared with the caller, not copied, so disposing it elsewhere affects
            // this object.
            get { return m_Font; }
            set { m_Font = value; }
        }
        /// <summary>
        /// Цвет фона
        /// </summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }
        /// <summary>
        /// Цвет шрифта
        /// </summary>
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }
        /// <summary>
        /// Цвет выделенной debug-информации
        /// </summary>
        public Color Highlight
        {
            get { return m_Highlight; }
            set { m_Highlight = value; }
        }
        /// <summary>
        /// Цвет выделенного шрифта
        /// </summary>
        public Color HighlightText
        {
            get { return m_HighlightText; }
            set { m_HighlightText = value; }
        }
        #endregion

    }
}
