using System;

namespace tavl.DataExplorer
{
	/// <summary>
	/// Carries an exception raised while saving; a handler sets Handled to keep it from being
	/// rethrown.
	/// </summary>
	public class ExceptionEventArgs : EventArgs
	{
		public ExceptionEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; private set; }

		public bool Handled { get; set; }
	}
}
