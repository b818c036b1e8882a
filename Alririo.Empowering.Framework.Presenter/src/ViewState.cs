/*
 * Three view states numbered 0 to 2, so default(ViewState) is Shrinked.
 */
namespace Alririo.Empowering.Framework.Presenter
{
	public enum ViewState
	{
		Shrinked = 0,
		Normal = 1,
		Masked = 2
	}
}
