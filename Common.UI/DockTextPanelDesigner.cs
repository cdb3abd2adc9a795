/*
 * Makes DockTextPanel's MainPanel editable in the form designer, so controls dropped onto the
 * panel at design time go into the inner panel below the caption button.
 */
namespace Common.UI
{
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Security.Permissions;

	[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class DockTextPanelDesigner : ParentControlDesigner
	{
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			DockTextPanel panel = (DockTextPanel)component;
			EnableDesignMode(panel.MainPanel, "DockTextPanel");
		}
	}
}
