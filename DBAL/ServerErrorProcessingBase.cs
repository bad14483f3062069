using System;
using System.Threading;

namespace DBAL
{

	/// <summary>
	/// ErrorProcessing wird verwendet für alle Funktionen,
	/// die mit serverseitigen Fehlersituationen umzugehen
	/// haben.
	/// </summary>
	public class ServerErrorProcessingBase
	{
		public static bool SuspressErrorHandler = false;
		public delegate void ServerErrorHandler(ServerErrorProcessingBase sender, Exception e);

		public static ServerErrorHandler ServerError;

		protected enum PROCESSING {RETRY, IGNORE, ABORT};
		protected PROCESSING _processing = PROCESSING.ABORT;
		private static bool _bInServerErrorHandler = false;
		private Timer TickTimer = null;


		// Zeitüberschreitung Server
		protected void FireServerError(Exception e)
		{
			// Reset first, so the handler has to call Retry or Ignore on purpose; doing nothing
			// means the exception is thrown.
			_processing = PROCESSING.ABORT;

			// The flag is static and shared by all instances, so an error raised while any handler
			// is running is thrown straight away.
			if (_bInServerErrorHandler)
				throw e;

			_bInServerErrorHandler = true;
			try 
			{
				if (ServerError != null && !SuspressErrorHandler)
					ServerError(this, e);
				if (_processing == PROCESSING.ABORT)
					throw e;
			}
			finally {_bInServerErrorHandler = false;}
		}
		
		// StartTimer
		// Setze einen Timer  der nach 2 Sekunden den aktuellen Thread abbricht
		protected void StartTimer()
		{
			// One-shot: fires once after 2000 ms and never repeats (period -1). It aborts the
			// thread that called StartTimer.
			TickTimer = new Timer(new TimerCallback(Timeout), 
				Thread.CurrentThread, 2000, -1);
		}
		
		protected void DisposeTimer()
		{
			try
			{
				if (TickTimer != null)
					TickTimer.Dispose();
			}
			catch {}
		}
		
		// ResetAbort
		// Trage einen bestehenden Abbruch im aktuellen Thread aus.
		protected void ResetAbort()
		{
			// ResetAbort throws when no abort is pending; that case is ignored.
			try
			{
				Thread.ResetAbort();
			}
			catch(Exception) {}
			// After a cancelled abort, the caller's loop runs the command again.
			_processing = PROCESSING.RETRY;
		}

		// Timeout: Wird vom Timer gerufen wenn der Befehl zu lange dauert
		private void Timeout(object _MainThread)
		{
			Thread MainThread = (Thread) _MainThread;
			MainThread.Abort();
		}
		
		public void Retry()
		{
			_processing = PROCESSING.RETRY;
		}

		public void Ignore()
		{
			_processing = PROCESSING.IGNORE;
		}
		
		public void Abort()
		{
			_processing = PROCESSING.ABORT;
		}

	}

}
