namespace Alririo.Empowering.eSettings.Views {
 using System.ComponentModel;

 /// <summary>
 /// Asks for the current BIOS password before it is removed (SecurityView.ShowRemovePasswordFlow):
 /// the create dialog's one field under its own title.
 /// </summary>
 [ToolboxItem(true)]
 public class RemovePasswordDialog : CreatePasswordDialog
 {
	public RemovePasswordDialog()
	{
	 this.Name = "RemovePasswordDialog";
	 this.Text = "Remove Password";
	}
 }
}
