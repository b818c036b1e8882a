/*
 * Exposes a chipset name through IChipset by reading it once from a new Chipset object at
 * construction; later reads return that stored string unchanged.
 */
using Alririo.Empowering.eSettings.Model;
using Alririo.Empowering.eSettings.Model.Interfaces;
using System.Management;


namespace Alririo.Empowering.eSettings.Model.Providers
{
	/// <summary>
	/// Summary description for RegChipset.
	/// </summary>
	public class RegChipset:IChipset
	{
		
		private string name;

		public RegChipset()
		{
            Chipset x = new Chipset();
            name = x.Name;                
		}
		#region Chipset Members

		public string Name
		{
			get
			{
				return name;
			}
		}

		#endregion
	}
}
