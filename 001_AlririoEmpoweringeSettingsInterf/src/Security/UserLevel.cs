namespace Alririo.Empowering.eSettings.Interfaces.Security
{
	/// <summary>
	/// Tells the password handlers which password a button refers to.
	/// </summary>
	public enum UserLevel
	{
		USER,
		SUPERUSER
    }
}
