/*
 * Keeps a most-recently-used list of strings in a combo box. Every change, whether from Enter, a
 * pick in the drop-down or code, goes through the SelectedString setter, which lets
 * BeforeSelectedStringChanged veto it, moves the string to the top and raises
 * SelectedStringChanged. LoadHistory appends lines from a text file in the startup folder, and
 * SaveHistory writes the top MaxStringsCount items back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Interfaces;


namespace FileListViewer
{
    /// <summary>
    /// Простой класс с выпадающим списком
    /// </summary>
    public partial class AdvComboBox : UserControl
    {
        public AdvComboBox()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Raised once the string is at the top of the list and selected.
        /// </summary>
        public event EventHandler SelectedStringChanged;

        /// <summary>
        /// События
        /// </summary>
        public event EventHandler<CancelEventArgsWithArg> BeforeSelectedStringChanged;



        private string m_HistoryFileName = "";

        /// <summary>
        /// Имя файла с историей списка
        /// </summary>
        public string HistoryFileName
        {
            get { return m_HistoryFileName; }
            set { m_HistoryFileName = value; }
        }

        /// <summary>
        /// Caps only what SaveHistory writes; the list in memory can grow past it.
        /// </summary>
        private int m_MaxStringsCount = 10;

        /// <summary>
        /// Хранимое количество строк в истории
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MaxStringsCount
        {
            get { return m_MaxStringsCount; }
            set { m_MaxStringsCount = value; }
        }


        /// <summary>
        /// Отображаемая строка
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedString
        {
            get
            {
                // Runs GetSelectedString on the control's thread and waits in EndInvoke for its
                // result.
                InvokeGetSelectedString inv = new InvokeGetSelectedString(GetSelectedString);
                IAsyncResult ar = this.BeginInvoke(inv);

                object res = this.EndInvoke(ar);
                return res.ToString();
            }
            set
            {
                if (value == "") return;

                //события
                CancelEventArgsWithArg a = new CancelEventArgsWithArg();
                a.Argument = value;
                // A subscriber vetoes the change by setting Cancel, and Argument holds the
                // proposed string. An empty string never reaches this point.
                if (BeforeSelectedStringChanged != null) BeforeSelectedStringChanged(this, a);
                if (a.Cancel) return;

                // Detached so that the index changes below do not re-enter this setter through the
                // SelectedIndexChanged handler.
                cmbbxValues.SelectedIndexChanged -= cmbbxValues_SelectedIndexChanged;
                cmbbxValues.SelectedIndex = cmbbxValues.Items.IndexOf(value);
                // Example: with items a, b, c, setting c removes and reinserts it, giving c, a, b;
                // setting d inserts it, giving d, a, b, c. Index 0 is selected either way.
                if (cmbbxValues.SelectedIndex == -1)
                {
                    cmbbxValues.Items.Insert(0, value);
                    cmbbxValues.SelectedIndex = 0;
                }
                else
                {
                    cmbbxValues.Items.Remove(value);
                    cmbbxValues.Items.Insert(0, value);
                    cmbbxValues.SelectedIndex = 0;
                }

                if (SelectedStringChanged != null) SelectedStringChanged(this, EventArgs.Empty);
                // The handler is reattached only here. A cancelled change returns before it is
                // detached, so the handler stays in place.
                cmbbxValues.SelectedIndexChanged += cmbbxValues_SelectedIndexChanged;
            }
        }

        private delegate String InvokeGetSelectedString();

        private String GetSelectedString()
        {
            if (cmbbxValues.SelectedIndex == -1)
                return "";
            else
                return cmbbxValues.Items[cmbbxValues.SelectedIndex].ToString();
        }


        /// <summary>
        /// Запись&&&&Чтение списка в файл
        /// </summary>
        public void SaveHistory()
        {
            try
            {
                List<string> l = new List<string>();

                int i = 0;
                foreach (var item in cmbbxValues.Items)
                {
                    i++;

                    l.Add(item.ToString());

                    // With a limit of 0 or less this never matches, and every item is written.
                    if (i == m_MaxStringsCount) break;
                }

                File.WriteAllLines(Functions.PathCombine(Application.StartupPath, HistoryFileName),
                     l.ToArray());
            }
            catch (Exception ex)
            {
                // Write errors are shown in a message box rather than thrown.
                MessageBox.Show(ex.Message);
            }
        }

        public void LoadHistory()
        {
            string historyPath = Functions.PathCombine(Application.StartupPath, HistoryFileName);
            if (!File.Exists(historyPath)) return;

            string[] lines = File.ReadAllLines(historyPath);

            foreach (var item in lines)
            {
                // Items already present keep their place, and new lines go after them in file
                // order.
                if (cmbbxValues.Items.IndexOf(item) != -1) continue;

                cmbbxValues.Items.Add(item);
            }

            
        }




        private void cmbbxValues_KeyDown(object sender, KeyEventArgs e)
        {
            //загрузка
            if (e.KeyData == Keys.Return)
            {
                SelectedString = cmbbxValues.Text;

            }

        }

        private void cmbbxValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reassigning runs the setter on the picked item, which moves it to the top and raises
            // both events.
            SelectedString = SelectedString;
        }



        public class CancelEventArgsWithArg : CancelEventArgs
        {
            public object Argument;
        }
    }


}
