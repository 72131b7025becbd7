using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace PPView
{
	/// <summary>
	/// Writes every trace call as one timestamped line to a file; failures to open or write are
	/// swallowed so tracing never stops the program.
	/// </summary>
	class CTraceListner : TraceListener
	{
		private const int ERROR = 1;
		private const int WARNING = 2;
		private const int INFORMATION = 3;
		private const int TRACE = 4;

		private struct SYSTEMTIME
		{
			public UInt16 wYear;
			public UInt16 wMonth;
			public UInt16 wDayOfWeek;
			public UInt16 wDay;
			public UInt16 wHour;
			public UInt16 wMinute;
			public UInt16 wSecond;
			public UInt16 wMilliseconds;
		}

		StreamWriter m_swLog; // TRACE OUTPUT - Text File

		[DllImport("kernel32.dll")]
		static extern void GetLocalTime(ref SYSTEMTIME lpSystemTime);

		/// <summary>
		/// Gets the Time.
		/// </summary>
		/// <returns>The local time as hours, minutes, seconds and milliseconds.</returns>
		private string GetTime()
		{
			// Minutes, seconds and milliseconds are not zero padded, so 9:05:03.040 appears as
			// "9:5:3:40".
			SYSTEMTIME time = new SYSTEMTIME();
			GetLocalTime(ref time);
			return ("" + time.wHour + ":" + time.wMinute + ":" +
						time.wSecond + ":" + time.wMilliseconds);
		}

		/// <summary>
		/// Constructor for the trace listener; opens the log file for appending.
		/// </summary>
		public CTraceListner(string fileName)
			: base()
		{
			// If the file cannot be opened m_swLog stays null, every later write is skipped, and
			// IsValid reports false.
			try
			{
				// Create a writer and open the file:
				m_swLog = new StreamWriter(fileName, true);
				// Flushes after each line so the log is complete up to the last entry even if the
				// process ends abruptly.
				m_swLog.AutoFlush = true;
				m_swLog.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
				m_swLog.WriteLine("Trace Session began at : " + GetTime());
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Is the current trace valid.
		/// </summary>
		/// <returns>True if the log file is open.</returns>
		public bool IsValid()
		{
			if (m_swLog == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Disposes the trace listener.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The base dispose runs first, then the public Dispose writes the session closing
			// lines.
			base.Dispose (disposing);
			Dispose();
		}

		#region TraceListener Overloaded Methods

		public override void Fail(string message)
		{
			WriteElement("localhost", "Fail", message, "", 0, 0);
		}

		public override void Fail(string message, string detailMessage)
		{
			WriteElement("localhost", "Fail", message, detailMessage, 0, 0);
		}

		public override void Write(string message)
		{
			WriteElement("localhost", "Write", message, "", 0, 0);
		}

		public override void Write(object o)
		{
			WriteElement("localhost", "Write", (o == null ? "" : o.ToString()), "", 0, 0);
		}

		public override void Write(object o, string category)
		{
			WriteElement("localhost", "Write", (o == null ? "" : o.ToString()), category, 0, 0);
	}

		public override void Write(string message, string category)
		{
			WriteElement("localhost", "Write", message, category, 0, 0);
		}

		public override void WriteLine(string message)
		{
			WriteElement("localhost", "WriteLine", message, "", 0, 0);
		}

		public override void WriteLine(string message, string category)
		{
			WriteElement("localhost", "WriteLine", message, category, 0, 0);
		}

		public override void WriteLine(object o)
		{
			WriteElement("localhost", "WriteLine", (o == null ? "" : o.ToString()), "", 0, 0);
		}

		public override void WriteLine(object o, string category)
		{
			WriteElement("localhost", "WriteLine", (o == null ? "" : o.ToString()), category, 0, 0);
		}

		#endregion

		/// <summary>
		/// Writes to the Log.
		/// </summary>
		/// <param name="hostname"></param>
		/// <param name="function"></param>
		/// <param name="message"></param>
		/// <param name="extraInfo"></param>
		/// <param name="dErrorType"></param>
		/// <param name="dDebugLevel"></param>
		public void WriteElement(string hostname, string function, string message, string extraInfo,
						int dErrorType, int dDebugLevel)
		{
			try
			{
				if (m_swLog != null)
				{
					// A level outside 0 to 4 is treated as ERROR; with the overrides passing 0 for
					// both, every message is written.
					if (dDebugLevel > TRACE || dDebugLevel < 0)
						dDebugLevel = ERROR;

					// Write this bit of debug info on a new line.
					if (dErrorType <= dDebugLevel)
					{
						m_swLog.WriteLine("[" + GetTime() + "] : [" + hostname + "] : " + function + " : " + message +
										  (String.IsNullOrEmpty(extraInfo) ? "" : " : " + extraInfo));
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Disposes the class.
		/// </summary>
		public void Dispose()
		{
			// Writes the closing marker and closes the file; later trace lines are skipped.
			if (m_swLog != null)
			{
				m_swLog.WriteLine("Ending the Trace session at : ");
				m_swLog.WriteLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + GetTime());
				m_swLog.Close();
				m_swLog = null;
			}
		}
	}
}
