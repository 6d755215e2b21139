/*
 * Shows a multi-line, vertically scrolling text box under a title label docked at the top; the
 * text box fills the rest.
 */
using System.Windows.Forms;

namespace Dormemex {
	/// <summary>
	/// Panel de salida.
	/// </summary>
	public class UCSalida : UserControl {
		public Label lblSalida;
		public TextBox txtSalida;

		public UCSalida() {
			InitializeComponent();
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent() {
			this.txtSalida = new System.Windows.Forms.TextBox();
			this.lblSalida = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtSalida
			// 
			this.txtSalida.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSalida.Multiline = true;
			this.txtSalida.Name = "txtSalida";
			this.txtSalida.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSalida.TabIndex = 1;
			// 
			// lblSalida
			// 
			this.lblSalida.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSalida.Name = "lblSalida";
			this.lblSalida.Size = new System.Drawing.Size(150, 20);
			this.lblSalida.TabIndex = 0;
			this.lblSalida.Text = "Salida";
			// 
			// UCSalida
			// 
			this.Controls.Add(this.txtSalida);
			this.Controls.Add(this.lblSalida);
			this.Name = "UCSalida";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
