namespace SP_Forms
{
	/// <summary>
	/// Project explorer window. frmMain only keeps a field of this type; the list of the
	/// project's stairs is frmMain's own listViewDocuments.
	/// </summary>
	public class frmProjectExplorer : System.Windows.Forms.Form
	{
	}
}
