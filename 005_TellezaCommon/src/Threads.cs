/*
 * Builds threads with a name, priority, background flag and cultures. When unset, the cultures
 * default to the caller's at creation time. Threads from the ThreadStart overloads run through
 * DoWork. DoWork logs the thread's settings at debug level and logs any exception from the action
 * instead of letting it escape. It then logs the run time at info level. The
 * ParameterizedThreadStart overload starts the action directly, so its threads get none of this
 * logging or exception handling.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Jalterex.Logging;

namespace Telleza.Common
{
	public static class Threads
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(Threads));

		public static Thread Create(ThreadStart action, string name = null,
			ThreadPriority priority = ThreadPriority.Normal, bool isBackground = true,
			CultureInfo culture = null, CultureInfo uiCulture = null)
		{
			// The lambda wraps the action, so Create returns an unstarted thread whose body is
			// DoWork.
			return new Thread(() => DoWork(action))
			{
				Name = name,
				Priority = priority,
				IsBackground = isBackground,

				CurrentCulture = culture ?? CultureInfo.CurrentCulture,
				CurrentUICulture = uiCulture ?? CultureInfo.CurrentUICulture
			};
		}

		private static void DoWork(ThreadStart action)
		{
			var currentThread = Thread.CurrentThread;
			// The name is read on the new thread itself, after Create has set it.
			string name = GetName(currentThread);

			var stopwatch = Stopwatch.StartNew();

			try
			{
				if (Log.IsDebugEnabled)
				{
					using (var writer = new StringWriter())
					{
						writer.WriteLine("Starting thread {0}", name);
						writer.WriteLine(" * IsBackground: {0}", currentThread.IsBackground);
						writer.WriteLine(" * Priority: {0}", currentThread.Priority);
						writer.WriteLine(" * Culture: {0}", currentThread.CurrentCulture);
						writer.Write(" * UI Culture: {0}", currentThread.CurrentUICulture);

						Log.Debug(writer.ToString());
					}
				}

				action();
			}
			catch (Exception ex)
			{
				// The exception stops here, so a failing action ends only its own thread, and only
				// the log records it.
				if (Log.IsErrorEnabled)
					Log.ErrorFormat("Error while running thread {0}:\n{1}", name, ex);
			}
			finally
			{
				// Runs after a normal return and after a caught failure, so the elapsed time is
				// logged either way.
				stopwatch.Stop();

				if (Log.IsInfoEnabled)
					Log.InfoFormat(CultureInfo.InvariantCulture, "Thread {0} executed in {1}", name, stopwatch.Elapsed);
			}
		}

		public static Thread Create(ParameterizedThreadStart action, string name = null,
			ThreadPriority priority = ThreadPriority.Normal, bool isBackground = true,
			CultureInfo culture = null, CultureInfo uiCulture = null)
		{
			// Unlike the ThreadStart overload, this passes the action straight to the Thread, with
			// no wrapper.
			return new Thread(action)
			{
				Name = name,
				Priority = priority,
				IsBackground = isBackground,

				CurrentCulture = culture ?? CultureInfo.CurrentCulture,
				CurrentUICulture = uiCulture ?? CultureInfo.CurrentUICulture
			};
		}

		/// <summary>
		/// Same settings as Create, but the thread is started before it is returned.
		/// </summary>
		public static Thread Run(ThreadStart action, string name = null,
			ThreadPriority priority = ThreadPriority.Normal, bool isBackground = true,
			CultureInfo culture = null, CultureInfo uiCulture = null)
		{
			var thread = Create(action, name, priority, isBackground, culture, uiCulture);
			thread.Start();

			return thread;
		}

		/// <summary>
		/// For example, a thread named Worker with id 7 gives "Worker" (7), and an unnamed thread
		/// gives just 7.
		/// </summary>
		public static string GetName(this Thread thread)
		{
			int id = thread.ManagedThreadId;
			string name = thread.Name;

			return string.IsNullOrEmpty(name)
				? id.ToString(CultureInfo.InvariantCulture)
				: string.Format("\"{0}\" ({1})", name, id);
		}
	}
}
