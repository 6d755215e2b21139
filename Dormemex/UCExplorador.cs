/*
 * Shows a workspace tree, seeded with one root node, under a title label docked at the top; the
 * tree fills the rest.
 */
using System.Windows.Forms;

namespace Dormemex {
	/// <summary>
	/// Explorador del área de trabajo.
	/// </summary>
	public class UCExplorador : UserControl {
		public Label lblExplorador;
		public TreeView tvExplorador;

		public UCExplorador() {
			InitializeComponent();
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent() {
			this.tvExplorador = new System.Windows.Forms.TreeView();
			this.lblExplorador = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tvExplorador
			// 
			this.tvExplorador.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvExplorador.Name = "tvExplorador";
			this.tvExplorador.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("Ixrolia Dormemex")});
			this.tvExplorador.TabIndex = 1;
			// 
			// lblExplorador
			// 
			this.lblExplorador.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblExplorador.Name = "lblExplorador";
			this.lblExplorador.Size = new System.Drawing.Size(150, 20);
			this.lblExplorador.TabIndex = 0;
			this.lblExplorador.Text = "Explorador";
			// 
			// UCExplorador
			// 
			this.Controls.Add(this.tvExplorador);
			this.Controls.Add(this.lblExplorador);
			this.Name = "UCExplorador";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
