using System;
using System.IO;
using System.Threading;

namespace Alririo.Empowering.Shared
{
	/// <summary>
	/// Helpers shared by the framework's programs.
	/// </summary>
	public class Util
	{
		private static Mutex instanceMutex;
		private static FileStream instanceLock;

		/// <summary>
		/// Named-instance guard: true when this process may run, false while another holder
		/// keeps the name. The named mutex guards the name; a lock on the file named after it in
		/// the temporary folder guards it between processes where named mutexes stay inside the
		/// process (Mono). Both are kept until the process ends.
		/// </summary>
		public static bool SingleInstance(string appName, string instanceName, string[] args)
		{
			bool createdNew;
			Mutex mutex = new Mutex(true, instanceName, out createdNew);
			if (!createdNew)
			{
				mutex.Close();
				return false;
			}
			FileStream lockFile = new FileStream(Path.Combine(Path.GetTempPath(), instanceName + ".lock"),
				FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			try
			{
				lockFile.Lock(0, 1);
			}
			catch (IOException)
			{
				lockFile.Close();
				mutex.ReleaseMutex();
				mutex.Close();
				return false;
			}
			instanceMutex = mutex;
			instanceLock = lockFile;
			return true;
		}
	}
}
