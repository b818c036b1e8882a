/*
 * Holds the UpdateHandler delegate, the signature for handlers receiving UpdateEventArgs.
 */
namespace Alririo.Empowering.Framework.Interface
{
    public class IPluginDelegates
    {
        public delegate void UpdateHandler(object sender, UpdateEventArgs e);
    }
}
