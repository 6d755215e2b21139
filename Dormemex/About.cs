using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixrolia.Dormemex.Globals;
using Dormemex.Properties;

namespace Dormemex
{
	/// <summary>
	/// Borderless dialog showing the version, licence and third-party notices. Each click handler
	/// stores a value in Memory.START_SELECTION before closing, so the value is already set when
	/// the form closes.
	/// </summary>
	public class About : Form
	{
		private Panel pnlBanner;
		private Panel panel1;
		private Label lblLicencia;
		private Button btnCerrar;
		private TextBox textBox1;
		private Label lblTerceros;
		private Label label2;
		private PictureBox pictureBox1;
		private IContainer components = null;
		
        #region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="About" /> class.
		/// </summary>
		public About()
        {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			this.InitializeComponent();
		}
		
		#endregion


		#region Event's handler

        /// <summary>
        /// Handles the Click event of the btnNuevo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            Memory.START_SELECTION = (int)Memory.STARTOPT.NewIxrolia;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnDB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDB_Click(object sender, EventArgs e)
        {
            Memory.START_SELECTION = (int)Memory.STARTOPT.Database;
            this.Close();
        }
        
        /// <summary>
        /// Handles the Click event of the btnCerrar control. Closes the dialog.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // The close button records Nothing before closing, the same way the other handlers
            // record their own values.
            Memory.START_SELECTION = (int)Memory.STARTOPT.Nothing;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnNuevoBralaro control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnNuevoBralaro_Click(object sender, EventArgs e)
        {
            Memory.START_SELECTION = (int)Memory.STARTOPT.NewBralaro;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnNuevoDT control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnNuevoDT_Click(object sender, EventArgs e)
        {
            Memory.START_SELECTION = (int)Memory.STARTOPT.NewDataType;
            this.Close();
        }

        /// <summary>
        /// Handles the Load event of the About control. Allow to load text
        /// from dictionary in the Form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void About_Load(object sender, EventArgs e)
        {
            // Replaces the designer's Spanish texts with strings from Local at load time. The
            // version label and the notices box are not touched here, so they always show their
            // designer or resource text.
            lblLicencia.Text = Local.LOC084_WEL_LICENSE;
            lblTerceros.Text = Local.LOC086_AB_LICENSE_3RD;
            btnCerrar.Text = Local.LOC085_CLOSE;
        }
		
		#endregion


		#region Windows Forms Designer

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never creates a container, so components stays null and this
			// check skips it.
			if (disposing && components != null) {
				components.Dispose();
			}
			// Always runs, whatever the value of disposing, so the form still releases its own
			// handle and child controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer support method.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(About));
			this.panel1 = new Panel();
			this.pictureBox1 = new PictureBox();
			this.textBox1 = new TextBox();
			this.lblTerceros = new Label();
			this.label2 = new Label();
			this.btnCerrar = new Button();
			this.lblLicencia = new Label();
			this.pnlBanner = new Panel();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.lblTerceros);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.btnCerrar);
			this.panel1.Controls.Add(this.lblLicencia);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 80);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(500, 297);
			this.panel1.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = Color.Transparent;
			this.pictureBox1.Image = Resources.gplv3_127x51;
			this.pictureBox1.Location = new Point(382, 27);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(106, 42);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 27;
			this.pictureBox1.TabStop = false;
			// 
			// textBox1
			// 
			this.textBox1.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new Point(14, 110);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = ScrollBars.Vertical;
			this.textBox1.Size = new Size(473, 130);
			this.textBox1.TabIndex = 26;
			this.textBox1.Text = resources.GetString("textBox1.Text");
			// 
			// lblTerceros
			// 
			this.lblTerceros.AutoEllipsis = true;
			this.lblTerceros.AutoSize = true;
			this.lblTerceros.BackColor = Color.Transparent;
			this.lblTerceros.Font = new Font("Arial", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.lblTerceros.Location = new Point(11, 77);
			this.lblTerceros.Name = "lblTerceros";
			this.lblTerceros.Size = new Size(344, 30);
			this.lblTerceros.TabIndex = 25;
			this.lblTerceros.Text = "Este software incluye los siguientes componentes de terceros \r\nbajo sus respectivas licencias:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = Color.Purple;
			this.label2.Location = new Point(10, 6);
			this.label2.Name = "label2";
			this.label2.Size = new Size(143, 19);
			this.label2.TabIndex = 24;
			this.label2.Text = "Ixrolia Dormemex v1.0.1";
			// 
			// btnCerrar
			// 
			this.btnCerrar.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnCerrar.Image = Resources.cross;
			this.btnCerrar.Location = new Point(411, 257);
			this.btnCerrar.Name = "btnCerrar";
			this.btnCerrar.Size = new Size(77, 30);
			this.btnCerrar.TabIndex = 23;
			this.btnCerrar.Text = "Cerrar";
			this.btnCerrar.TextAlign = ContentAlignment.MiddleRight;
			this.btnCerrar.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnCerrar.UseVisualStyleBackColor = true;
			this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
			// 
			// lblLicencia
			// 
			this.lblLicencia.AutoEllipsis = true;
			this.lblLicencia.BackColor = Color.Transparent;
			this.lblLicencia.Font = new Font("Arial", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.lblLicencia.Location = new Point(11, 34);
			this.lblLicencia.Name = "lblLicencia";
			this.lblLicencia.Size = new Size(294, 35);
			this.lblLicencia.TabIndex = 13;
			this.lblLicencia.Text = "Copyright ©2012 Juan Pérez Gómez. Software Libre bajo licencia GNU GPL v3.";
			// 
			// pnlBanner
			// 
			this.pnlBanner.BackgroundImage = ((Image)(resources.GetObject("pnlBanner.BackgroundImage")));
			this.pnlBanner.BorderStyle = BorderStyle.FixedSingle;
			this.pnlBanner.Dock = DockStyle.Top;
			this.pnlBanner.Location = new Point(0, 0);
			this.pnlBanner.Name = "pnlBanner";
			this.pnlBanner.Size = new Size(500, 80);
			this.pnlBanner.TabIndex = 0;
			// 
			// About
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(500, 377);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pnlBanner);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "About";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Inicio";
			this.Load += new EventHandler(this.About_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
