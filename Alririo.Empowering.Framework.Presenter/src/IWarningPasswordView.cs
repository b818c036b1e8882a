/*
 * Abstracts a view whose only operation is being shown.
 */
namespace Alririo.Empowering.Framework.Presenter
{
	public interface IWarningPasswordView
	{
		void Show();
	}
}
