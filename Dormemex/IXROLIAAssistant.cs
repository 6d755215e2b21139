using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixrolia.Dormemex.Globals;
using Ixrolia.Dormemex.Generators;
using Dormemex.Properties;

namespace Dormemex
{
	/// <summary>
	/// Collects the SQL Server host, login, database and table choice into Memory. GENERATING_IXROLIA
	/// is set only when all of that succeeds.
	/// </summary>
	public class IXROLIAAssistant : Form
	{
		private Label lblDBMS;
		private ComboBox cbINDBMS;
        private Label lblServer;
        private TextBox txtServer;
        private Label lblUser;
		private TextBox txtUser;
		private TextBox txtPass;
		private Label lblPass;
		private ComboBox cbTable;
		private Button button2;
		private ComboBox cbDatabase;
		private Label label1;
		private Button btnListDB;
		private RadioButton rbAllTbl;
		private RadioButton rbSelectedTbl;
		private IContainer components = null;

        #region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="IXROLIAAssistant" /> class.
		/// </summary>
		public IXROLIAAssistant()
        {
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}

        #endregion


        #region Event's Handler

        /// <summary>
        /// Handles the Load event of the form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void IXROLIAAssistant_Load(object sender, EventArgs e)
        {
            // Index 0, Microsoft SQL Server, is the only entry. Every handler acts only on index
            // 0, so without this selection they would do nothing.
            cbINDBMS.SelectedIndex = 0;
            // Defaults the server to this machine's name in upper case.
            txtServer.Text = Environment.MachineName.ToUpper();
        }
		
		void btnListDB_Click(object sender, EventArgs e)
		{
			if (cbINDBMS.SelectedIndex == 0) {
				// GetDatabases takes no arguments, so the connection values are written to Memory
				// first. Filling cbDatabase selects its first item, which fires
				// cbDatabase_SelectedIndexChanged and loads that database's tables.
				Memory.Server   = txtServer.Text;
				Memory.User     = txtUser.Text;
				Memory.Pass     = txtPass.Text;
		        cbDatabase.DataSource = MSSQL.GetDatabases();
			}
		}
        
        /// <summary>
        /// Handles the Click event of the button2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void button2_Click(object sender, EventArgs e)
        {
            try {
                Memory.Server   = txtServer.Text;
                Memory.User     = txtUser.Text;
                Memory.Pass     = txtPass.Text;
                // SelectedItem is null until a database is listed. The resulting
                // NullReferenceException shows the message, and GENERATING_IXROLIA stays unset.
                Memory.Database = cbDatabase.SelectedItem.ToString();

                if (rbAllTbl.Checked) {
                    Memory.ALL_TABLES  = true;
                    Memory.INPUT_DBMS  = cbINDBMS.SelectedIndex;
                    if (Memory.INPUT_DBMS == 0) {
                        // Copies every listed table. If the list is empty, DB_TABLES becomes an
                        // empty array.
                        Memory.DB_TABLES = new string[cbTable.Items.Count];
                        for(int i = 0; i < cbTable.Items.Count; i++)
                            Memory.DB_TABLES[i] = cbTable.Items[i].ToString();
                    }
                } else {
                    // Single-table mode stores the name twice: as a one-element DB_TABLES and as
                    // DB_TABLE_SINGLE. With no table chosen SelectedItem is null and the message
                    // shows, as for a missing database.
                    Memory.DB_TABLES           = new string[] { cbTable.SelectedItem.ToString() };
                    Memory.DB_TABLE_SINGLE     = cbTable.SelectedItem.ToString();
                }
                
                // Set last, so a failure in any earlier step leaves the flag false and the dialog
                // open.
                Memory.GENERATING_IXROLIA = true;
                this.Close();
            }
            catch(NullReferenceException) {
                MessageBox.Show("Faltan datos para comenzar...",
                                "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbDatabase control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            try{
                // A null SelectedItem, for example while the list is being rebound, is swallowed
                // and leaves the table list as it was.
                if (cbINDBMS.SelectedIndex == 0) {
                    Memory.Server   = txtServer.Text;
                    Memory.User     = txtUser.Text;
                    Memory.Pass     = txtPass.Text;
                    Memory.Database = cbDatabase.SelectedItem.ToString();
                    cbTable.DataSource = MSSQL.GetTables();
                }
            }
            catch(NullReferenceException){ }
        }
        
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbTable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a table moves the dialog to the single-table option. This also runs when
            // the table list is first filled, so loading tables leaves single-table mode chosen.
            rbSelectedTbl.Select();
        }
		
		#endregion


		#region Windows Forms Designer

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer support method.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(IXROLIAAssistant));
			this.lblDBMS = new Label();
			this.cbINDBMS = new ComboBox();
			this.lblServer = new Label();
			this.txtServer = new TextBox();
			this.lblUser = new Label();
			this.txtUser = new TextBox();
			this.txtPass = new TextBox();
			this.lblPass = new Label();
			this.cbTable = new ComboBox();
			this.cbDatabase = new ComboBox();
			this.label1 = new Label();
			this.rbAllTbl = new RadioButton();
			this.rbSelectedTbl = new RadioButton();
			this.btnListDB = new Button();
			this.button2 = new Button();
			this.SuspendLayout();
			// 
			// lblDBMS
			// 
			this.lblDBMS.AutoSize = true;
			this.lblDBMS.Location = new Point(9, 12);
			this.lblDBMS.Name = "lblDBMS";
			this.lblDBMS.Size = new Size(98, 16);
			this.lblDBMS.TabIndex = 0;
			this.lblDBMS.Text = "SGBD Entrada:";
			// 
			// cbINDBMS
			// 
			this.cbINDBMS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbINDBMS.FormattingEnabled = true;
			this.cbINDBMS.Items.AddRange(new object[] {
				"Microsoft SQL Server"});
			this.cbINDBMS.Location = new Point(132, 8);
			this.cbINDBMS.Name = "cbINDBMS";
			this.cbINDBMS.Size = new Size(395, 24);
			this.cbINDBMS.TabIndex = 1;
			// 
			// lblServer
			// 
			this.lblServer.AutoSize = true;
			this.lblServer.Location = new Point(9, 83);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new Size(99, 16);
			this.lblServer.TabIndex = 2;
			this.lblServer.Text = "Servidor SGBD:";
			// 
			// txtServer
			// 
			this.txtServer.Location = new Point(132, 80);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new Size(209, 22);
			this.txtServer.TabIndex = 3;
			// 
			// lblUser
			// 
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new Point(9, 49);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new Size(56, 16);
			this.lblUser.TabIndex = 5;
			this.lblUser.Text = "Usuario:";
			// 
			// txtUser
			// 
			this.txtUser.Location = new Point(132, 46);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new Size(121, 22);
			this.txtUser.TabIndex = 6;
			this.txtUser.Text = "sa";
			// 
			// txtPass
			// 
			this.txtPass.Location = new Point(362, 46);
			this.txtPass.Name = "txtPass";
			this.txtPass.PasswordChar = '*';
			this.txtPass.Size = new Size(165, 22);
			this.txtPass.TabIndex = 8;
			this.txtPass.Text = ".";
			// 
			// lblPass
			// 
			this.lblPass.AutoSize = true;
			this.lblPass.Location = new Point(272, 49);
			this.lblPass.Name = "lblPass";
			this.lblPass.Size = new Size(69, 16);
			this.lblPass.TabIndex = 7;
			this.lblPass.Text = "Password:";
			// 
			// cbTable
			// 
			this.cbTable.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTable.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbTable.FormattingEnabled = true;
			this.cbTable.Location = new Point(206, 146);
			this.cbTable.Name = "cbTable";
			this.cbTable.Size = new Size(321, 24);
			this.cbTable.TabIndex = 10;
			this.cbTable.SelectedIndexChanged += new EventHandler(this.cbTable_SelectedIndexChanged);
			// 
			// cbDatabase
			// 
			this.cbDatabase.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDatabase.FormattingEnabled = true;
			this.cbDatabase.Location = new Point(132, 111);
			this.cbDatabase.Name = "cbDatabase";
			this.cbDatabase.Size = new Size(395, 24);
			this.cbDatabase.TabIndex = 18;
			this.cbDatabase.SelectedIndexChanged += new EventHandler(this.cbDatabase_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(9, 115);
			this.label1.Name = "label1";
			this.label1.Size = new Size(98, 16);
			this.label1.TabIndex = 17;
			this.label1.Text = "Base de Datos:";
			// 
			// rbAllTbl
			// 
			this.rbAllTbl.AutoSize = true;
			this.rbAllTbl.Checked = true;
			this.rbAllTbl.Location = new Point(12, 147);
			this.rbAllTbl.Name = "rbAllTbl";
			this.rbAllTbl.Size = new Size(122, 20);
			this.rbAllTbl.TabIndex = 19;
			this.rbAllTbl.TabStop = true;
			this.rbAllTbl.Text = "Todas las Tablas";
			this.rbAllTbl.UseVisualStyleBackColor = true;
			// 
			// rbSelectedTbl
			// 
			this.rbSelectedTbl.AutoSize = true;
			this.rbSelectedTbl.Location = new Point(140, 147);
			this.rbSelectedTbl.Name = "rbSelectedTbl";
			this.rbSelectedTbl.Size = new Size(60, 20);
			this.rbSelectedTbl.TabIndex = 20;
			this.rbSelectedTbl.Text = "Tabla:";
			this.rbSelectedTbl.UseVisualStyleBackColor = true;
			// 
			// btnListDB
			// 
			this.btnListDB.Image = Resources.binocular;
			this.btnListDB.Location = new Point(350, 79);
			this.btnListDB.Name = "btnListDB";
			this.btnListDB.Size = new Size(177, 25);
			this.btnListDB.TabIndex = 16;
			this.btnListDB.Text = "Listar Bases de Datos";
			this.btnListDB.TextAlign = ContentAlignment.MiddleRight;
			this.btnListDB.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnListDB.UseVisualStyleBackColor = true;
			this.btnListDB.Click += new EventHandler(this.btnListDB_Click);
			// 
			// button2
			// 
			this.button2.Image = Resources.tick;
			this.button2.Location = new Point(387, 179);
			this.button2.Name = "button2";
			this.button2.Size = new Size(140, 25);
			this.button2.TabIndex = 15;
			this.button2.Text = "Generar Código";
			this.button2.TextAlign = ContentAlignment.MiddleRight;
			this.button2.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			// 
			// IXROLIAAssistant
			// 
			this.AutoScaleDimensions = new SizeF(7F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(538, 215);
			this.Controls.Add(this.rbSelectedTbl);
			this.Controls.Add(this.rbAllTbl);
			this.Controls.Add(this.cbDatabase);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnListDB);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.cbTable);
			this.Controls.Add(this.txtPass);
			this.Controls.Add(this.lblPass);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.txtServer);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.cbINDBMS);
			this.Controls.Add(this.lblDBMS);
			this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "IXROLIAAssistant";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Asistente Generador de Código Ixrolia";
			this.Load += new EventHandler(this.IXROLIAAssistant_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
