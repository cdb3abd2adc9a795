/*
 * Event arguments carrying one string, set by the constructor and changeable afterwards.
 */
using System;

namespace Common.Events
{
    public class TextEventArgs : EventArgs
    {
        private string m_Text;
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public TextEventArgs(string text)
        {
            Text = text;
        }
    }
}
