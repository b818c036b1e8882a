namespace Alririo.Empowering.eSettings.Interfaces.Security
{
	/// <summary>
	/// Tells the password handlers which password a button refers to. The value is the level
	/// IBIOS takes: 0 Supervisor, 2 User.
	/// </summary>
	public enum UserLevel
	{
		User = 2,
		Supervisor = 0
    }
}
