using Alririo.Empowering.eSettings.Model.Interfaces.Computer;

namespace Alririo.Empowering.eSettings.Model
{
    /// <summary>
    /// The one computer object of the process, built on first use.
    /// </summary>
    public sealed class ComputerSingleton
    {
        private static readonly object createLock = new object();
        private static IComputer computer = null;

        private ComputerSingleton()
        {
        }

        public static IComputer Computer
        {
            get
            {
                lock (createLock)
                {
                    if (computer == null)
                        computer = new WMIComputer();
                    return computer;
                }
            }
        }
    }
}
