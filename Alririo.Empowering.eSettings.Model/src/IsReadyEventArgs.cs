/*
 * Carries which IsReady data group an event refers to, fixed at construction.
 */
using System;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;

namespace Alririo.Empowering.eSettings.Model
{
	public class IsReadyEventArgs
	{
		#region Class that encapsulates the event argument data.
	
		protected IsReady m_Type;
	
		public IsReadyEventArgs(IsReady Type)
		{
			m_Type = Type;
		}
	
		public IsReady Type
		{
			get{return m_Type;}
		}
		
		public override String ToString()
		{
			// For IsReady.BIOS this yields "Is BIOS Data Valid"; aliases sharing a value may print
			// either name.
			return "Is " + m_Type.ToString() + " Data Valid";
		}
		#endregion

	}

}
