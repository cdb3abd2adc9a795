/*
 * Spreads one work callback over items drawn from a shared source, using ThreadCount background
 * threads (at least two by default). Run blocks until all of those threads end. The source is
 * called under one lock and the work runs outside it. Each thread stops on its own null, so the
 * source must keep returning null once it is empty.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
 
namespace Common
{
	public class ParallelWorker
	{
		#region GetNextItemDelegate

		public delegate object Func();
		public delegate object GetNextItemDelegate();

		#endregion

		#region WorkDelegate

		public delegate void WorkDelegate(object item);

		#endregion

		public int ThreadCount = Math.Max(Environment.ProcessorCount, 2);
		private readonly object m_Lock = new object();
		private readonly WorkDelegate m_WorkWithItemAction;
		private readonly Func m_GetNextItemFunc;
		private Thread[] m_Worker;

		public ParallelWorker(WorkDelegate workWithItemAction, Func getNextItemFunc)
		{
			m_WorkWithItemAction = workWithItemAction;
			m_GetNextItemFunc = getNextItemFunc;
		}

		public void Run()
		{
			m_Worker = new Thread[ThreadCount];
			for (int i = 0; i < m_Worker.Length; i++)
			{
				Thread t = new Thread(OnDoWork) { IsBackground = true };
				m_Worker[i] = t;
				t.Start(i);
			}

			foreach (Thread t in m_Worker)
			{
				if (t.ThreadState == ThreadState.Stopped)
					continue;

				t.Join();
			}
		}

		private void OnDoWork(object argument)
		{
			// Workers format and parse numbers with "." as the decimal separator, while every
			// other setting follows the application culture.
			CultureInfo culture = new CultureInfo(Application.CurrentCulture.Name) { NumberFormat = { NumberDecimalSeparator = "." } };
			Thread.CurrentThread.CurrentCulture = culture;

			while (true)
			{
				object item;
				lock (m_Lock)
				{
					item = m_GetNextItemFunc();
				}

				if (item == null)
					break;

				m_WorkWithItemAction(item);
			}
		}
	}
}
