/*
 * Makes the form designer treat DockPanel's MainPanel as a drop target, so child controls added at
 * design time go inside it.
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
	public class DockPanelDesigner : ParentControlDesigner
	{
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			DockPanel panel = (DockPanel)component;
			EnableDesignMode(panel.MainPanel, "DockPanel");
		}
	}
}
