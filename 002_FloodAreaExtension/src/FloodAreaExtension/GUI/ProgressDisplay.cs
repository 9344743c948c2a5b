using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FloodAreaExtension.GUI
{
	/// <summary>
	/// Base of the progress dialog: holds the values shown and, each time one is set, calls
	/// elementDataChanged (setMaxElements for MaxValue) so the derived dialog shows it.
	/// </summary>
	public class ProgressDisplay : Form
	{
		private Stopwatch watch = Stopwatch.StartNew();

		private string outputName = "";

		private uint currentValue;

		private uint maxValue;

		private uint progressPercent;

		public string OutputName
		{
			get { return this.outputName; }
			set { this.outputName = value; this.elementDataChanged(); }
		}

		public uint CurrentValue
		{
			get { return this.currentValue; }
			set { this.currentValue = value; this.elementDataChanged(); }
		}

		public uint MaxValue
		{
			get { return this.maxValue; }
			set { this.maxValue = value; this.setMaxElements(); }
		}

		public uint ProgressPercent
		{
			get { return this.progressPercent; }
			set { this.progressPercent = value; this.elementDataChanged(); }
		}

		/// <summary>
		/// Time since the dialog was created, as h:mm:ss.
		/// </summary>
		public string ElapsedTimeString
		{
			get
			{
				TimeSpan time = this.watch.Elapsed;
				return string.Format("{0}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
			}
		}

		public void setWinTitle(string title)
		{
			this.Text = title;
		}

		protected virtual void elementDataChanged()
		{
		}

		protected virtual void setMaxElements()
		{
		}
	}
}
