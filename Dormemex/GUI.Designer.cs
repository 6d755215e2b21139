namespace Dormemex {
	
	partial class GUI {
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmiArchivo;
		private System.Windows.Forms.ToolStripMenuItem tsmiNuevoCodigo;
		private System.Windows.Forms.ToolStripMenuItem tsmiGuardar;
		private System.Windows.Forms.ToolStripMenuItem tsmiGenerar;
		private System.Windows.Forms.ToolStripMenuItem tsmiEjecutarCodigo;
		private System.Windows.Forms.ToolStripMenuItem tsmiAyuda;
		private System.Windows.Forms.ToolStripMenuItem tsmiAcerca;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblFecha;
		private System.Windows.Forms.Label lblEstado;
		private System.Windows.Forms.ToolStripMenuItem tsmiIxroliaDatos;
		private System.Windows.Forms.ToolStripMenuItem tsmiAbrir;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbOpen;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ToolStripButton tsbIxrolia;
		private System.Windows.Forms.ToolStripButton tsbBralaro;
		private System.Windows.Forms.ToolStripButton tsbTypes;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbDatabase;
		private System.Windows.Forms.ToolStripButton tsbRunIxrolia;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsmiNuevaPlantilla;
		private System.Windows.Forms.ToolStripMenuItem tsmiNuevoTipoDatos;
		private System.Windows.Forms.ToolStripMenuItem tsmiGenerarCodigo;
		private System.Windows.Forms.ToolStripButton tsbGenCode;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tsbAcerca;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tsmiSalir;
		private System.Windows.Forms.ToolStripMenuItem tsmiLenguajes;
		private System.Windows.Forms.ToolStripMenuItem tsmiEspañolesCR;
		private System.Windows.Forms.ToolStripMenuItem tsmiEnglishenUS;
		private System.Windows.Forms.Panel pnlSalida;
		private UCSalida Salida;
		private System.Windows.Forms.Panel pnlExplorador;
		private UCExplorador Explorador;
		private System.Windows.Forms.TabControl tcMain;
		private UCIxrolia ucIxrolia;
		private UCBralaro ucBralaro;
		private UCTypes ucTypes;
		private UCCode ucCode;
		public System.Windows.Forms.TabPage tpIxrolia;
		public System.Windows.Forms.TabPage tpBralaro;
		public System.Windows.Forms.TabPage tpDT;
		public System.Windows.Forms.TabPage tpGen;
		private System.Windows.Forms.ImageList ilTabs;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.tsmiArchivo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNuevoCodigo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNuevaPlantilla = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNuevoTipoDatos = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAbrir = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiGuardar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiSalir = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiGenerar = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEjecutarCodigo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiGenerarCodigo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiIxroliaDatos = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLenguajes = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEnglishenUS = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEspañolesCR = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAyuda = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAcerca = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblFecha = new System.Windows.Forms.Label();
			this.lblEstado = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbIxrolia = new System.Windows.Forms.ToolStripButton();
			this.tsbBralaro = new System.Windows.Forms.ToolStripButton();
			this.tsbTypes = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbOpen = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDatabase = new System.Windows.Forms.ToolStripButton();
			this.tsbRunIxrolia = new System.Windows.Forms.ToolStripButton();
			this.tsbGenCode = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAcerca = new System.Windows.Forms.ToolStripButton();
			this.pnlSalida = new System.Windows.Forms.Panel();
			this.Salida = new Dormemex.UCSalida();
			this.pnlExplorador = new System.Windows.Forms.Panel();
			this.Explorador = new Dormemex.UCExplorador();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpIxrolia = new System.Windows.Forms.TabPage();
			this.ucIxrolia = new Dormemex.UCIxrolia();
			this.tpBralaro = new System.Windows.Forms.TabPage();
			this.ucBralaro = new Dormemex.UCBralaro();
			this.tpDT = new System.Windows.Forms.TabPage();
			this.ucTypes = new Dormemex.UCTypes();
			this.tpGen = new System.Windows.Forms.TabPage();
			this.ucCode = new Dormemex.UCCode();
			this.ilTabs = new System.Windows.Forms.ImageList(this.components);
			this.menuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.pnlSalida.SuspendLayout();
			this.pnlExplorador.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.tpIxrolia.SuspendLayout();
			this.tpBralaro.SuspendLayout();
			this.tpDT.SuspendLayout();
			this.tpGen.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiArchivo,
            this.tsmiGenerar,
            this.tsmiLenguajes,
            this.tsmiAyuda});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.menuStrip1.Size = new System.Drawing.Size(784, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// tsmiArchivo
			// 
			this.tsmiArchivo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNuevoCodigo,
            this.tsmiNuevaPlantilla,
            this.tsmiNuevoTipoDatos,
            this.toolStripSeparator3,
            this.tsmiAbrir,
            this.tsmiGuardar,
            this.toolStripSeparator5,
            this.tsmiSalir});
			this.tsmiArchivo.Name = "tsmiArchivo";
			this.tsmiArchivo.Size = new System.Drawing.Size(60, 20);
			this.tsmiArchivo.Text = "Archivo";
			// 
			// tsmiNuevoCodigo
			// 
			this.tsmiNuevoCodigo.Image = global::Dormemex.Properties.Resources.IxroliaFile16;
			this.tsmiNuevoCodigo.Name = "tsmiNuevoCodigo";
			this.tsmiNuevoCodigo.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.N)));
			this.tsmiNuevoCodigo.Size = new System.Drawing.Size(263, 22);
			this.tsmiNuevoCodigo.Text = "Nuevo Código Ixrolia";
			this.tsmiNuevoCodigo.Click += new System.EventHandler(this.tsmiNuevoIxrolia_Click);
			// 
			// tsmiNuevaPlantilla
			// 
			this.tsmiNuevaPlantilla.Image = global::Dormemex.Properties.Resources.BralaroFile161;
			this.tsmiNuevaPlantilla.Name = "tsmiNuevaPlantilla";
			this.tsmiNuevaPlantilla.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.B)));
			this.tsmiNuevaPlantilla.Size = new System.Drawing.Size(263, 22);
			this.tsmiNuevaPlantilla.Text = "Nueva Plantilla Bralaro";
			this.tsmiNuevaPlantilla.Click += new System.EventHandler(this.tsmiNuevaPlantillaBralaro_Click);
			// 
			// tsmiNuevoTipoDatos
			// 
			this.tsmiNuevoTipoDatos.Image = global::Dormemex.Properties.Resources.TypesFile16;
			this.tsmiNuevoTipoDatos.Name = "tsmiNuevoTipoDatos";
			this.tsmiNuevoTipoDatos.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.T)));
			this.tsmiNuevoTipoDatos.Size = new System.Drawing.Size(263, 22);
			this.tsmiNuevoTipoDatos.Text = "Nuevo Tipos de Datos";
			this.tsmiNuevoTipoDatos.Click += new System.EventHandler(this.tsmiNuevoTiposDeDatos_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(260, 6);
			// 
			// tsmiAbrir
			// 
			this.tsmiAbrir.Image = global::Dormemex.Properties.Resources.folderopendocument;
			this.tsmiAbrir.Name = "tsmiAbrir";
			this.tsmiAbrir.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.tsmiAbrir.Size = new System.Drawing.Size(263, 22);
			this.tsmiAbrir.Text = "Abrir";
			this.tsmiAbrir.Click += new System.EventHandler(this.tsmiAbrir_Click);
			// 
			// tsmiGuardar
			// 
			this.tsmiGuardar.Image = global::Dormemex.Properties.Resources.disk;
			this.tsmiGuardar.Name = "tsmiGuardar";
			this.tsmiGuardar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.tsmiGuardar.Size = new System.Drawing.Size(263, 22);
			this.tsmiGuardar.Text = "Guardar";
			this.tsmiGuardar.Click += new System.EventHandler(this.tsmiGuardar_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(260, 6);
			// 
			// tsmiSalir
			// 
			this.tsmiSalir.Image = global::Dormemex.Properties.Resources.crossoctagon;
			this.tsmiSalir.Name = "tsmiSalir";
			this.tsmiSalir.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.tsmiSalir.Size = new System.Drawing.Size(263, 22);
			this.tsmiSalir.Text = "Salir";
			this.tsmiSalir.Click += new System.EventHandler(this.tsmiSalir_Click);
			// 
			// tsmiGenerar
			// 
			this.tsmiGenerar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEjecutarCodigo,
            this.tsmiGenerarCodigo,
            this.tsmiIxroliaDatos});
			this.tsmiGenerar.Name = "tsmiGenerar";
			this.tsmiGenerar.Size = new System.Drawing.Size(60, 20);
			this.tsmiGenerar.Text = "Generar";
			// 
			// tsmiEjecutarCodigo
			// 
			this.tsmiEjecutarCodigo.Image = global::Dormemex.Properties.Resources.compile_up;
			this.tsmiEjecutarCodigo.Name = "tsmiEjecutarCodigo";
			this.tsmiEjecutarCodigo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.N)));
			this.tsmiEjecutarCodigo.Size = new System.Drawing.Size(336, 22);
			this.tsmiEjecutarCodigo.Text = "Ejecutar Código Ixrolia";
			this.tsmiEjecutarCodigo.Click += new System.EventHandler(this.tsmiRunIxrolia_Click);
			// 
			// tsmiGenerarCodigo
			// 
			this.tsmiGenerarCodigo.Image = global::Dormemex.Properties.Resources.compileerror;
			this.tsmiGenerarCodigo.Name = "tsmiGenerarCodigo";
			this.tsmiGenerarCodigo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.B)));
			this.tsmiGenerarCodigo.Size = new System.Drawing.Size(336, 22);
			this.tsmiGenerarCodigo.Text = "Generar Código desde Plantilla Bralaro";
			this.tsmiGenerarCodigo.Click += new System.EventHandler(this.tsmiGenCodigoBralaro_Click);
			// 
			// tsmiIxroliaDatos
			// 
			this.tsmiIxroliaDatos.Image = global::Dormemex.Properties.Resources.database1;
			this.tsmiIxroliaDatos.Name = "tsmiIxroliaDatos";
			this.tsmiIxroliaDatos.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
			this.tsmiIxroliaDatos.Size = new System.Drawing.Size(336, 22);
			this.tsmiIxroliaDatos.Text = "Obtener Código Ixrolia desde Base de Datos";
			this.tsmiIxroliaDatos.Click += new System.EventHandler(this.tsmiIxroliaDatos_Click);
			// 
			// tsmiLenguajes
			// 
			this.tsmiLenguajes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEnglishenUS,
            this.tsmiEspañolesCR});
			this.tsmiLenguajes.Name = "tsmiLenguajes";
			this.tsmiLenguajes.Size = new System.Drawing.Size(72, 20);
			this.tsmiLenguajes.Text = "Lenguajes";
			// 
			// tsmiEnglishenUS
			// 
			this.tsmiEnglishenUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmiEnglishenUS.Name = "tsmiEnglishenUS";
			this.tsmiEnglishenUS.Size = new System.Drawing.Size(152, 22);
			this.tsmiEnglishenUS.Text = "English";
			this.tsmiEnglishenUS.Click += new System.EventHandler(this.tsmiEnglishenUS_Click);
			// 
			// tsmiEspañolesCR
			// 
			this.tsmiEspañolesCR.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmiEspañolesCR.Name = "tsmiEspañolesCR";
			this.tsmiEspañolesCR.Size = new System.Drawing.Size(152, 22);
			this.tsmiEspañolesCR.Text = "Español";
			this.tsmiEspañolesCR.Click += new System.EventHandler(this.tsmiEspañolesES_Click);
			// 
			// tsmiAyuda
			// 
			this.tsmiAyuda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAcerca});
			this.tsmiAyuda.Name = "tsmiAyuda";
			this.tsmiAyuda.Size = new System.Drawing.Size(53, 20);
			this.tsmiAyuda.Text = "Ayuda";
			// 
			// tsmiAcerca
			// 
			this.tsmiAcerca.Image = global::Dormemex.Properties.Resources.applicationsidebarlist;
			this.tsmiAcerca.Name = "tsmiAcerca";
			this.tsmiAcerca.Size = new System.Drawing.Size(126, 22);
			this.tsmiAcerca.Text = "Acerca de";
			this.tsmiAcerca.Click += new System.EventHandler(this.tsmiAbout_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblFecha);
			this.panel1.Controls.Add(this.lblEstado);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 490);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(784, 22);
			this.panel1.TabIndex = 4;
			// 
			// lblFecha
			// 
			this.lblFecha.AutoSize = true;
			this.lblFecha.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblFecha.Location = new System.Drawing.Point(739, 0);
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Size = new System.Drawing.Size(41, 16);
			this.lblFecha.TabIndex = 1;
			this.lblFecha.Text = "DATE";
			// 
			// lblEstado
			// 
			this.lblEstado.AutoSize = true;
			this.lblEstado.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblEstado.Location = new System.Drawing.Point(0, 0);
			this.lblEstado.Name = "lblEstado";
			this.lblEstado.Size = new System.Drawing.Size(40, 16);
			this.lblEstado.TabIndex = 0;
			this.lblEstado.Text = "Listo.";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbIxrolia,
            this.tsbBralaro,
            this.tsbTypes,
            this.toolStripSeparator1,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator2,
            this.tsbDatabase,
            this.tsbRunIxrolia,
            this.tsbGenCode,
            this.toolStripSeparator4,
            this.tsbAcerca});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(784, 25);
			this.toolStrip1.Stretch = true;
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "tsMenu";
			// 
			// tsbIxrolia
			// 
			this.tsbIxrolia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbIxrolia.Image = global::Dormemex.Properties.Resources.IxroliaFile16;
			this.tsbIxrolia.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbIxrolia.Name = "tsbIxrolia";
			this.tsbIxrolia.Size = new System.Drawing.Size(23, 22);
			this.tsbIxrolia.Text = "Nuevo Código Ixrolia";
			this.tsbIxrolia.Click += new System.EventHandler(this.tsbIxrolia_Click);
			// 
			// tsbBralaro
			// 
			this.tsbBralaro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbBralaro.Image = global::Dormemex.Properties.Resources.BralaroFile16;
			this.tsbBralaro.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbBralaro.Name = "tsbBralaro";
			this.tsbBralaro.Size = new System.Drawing.Size(23, 22);
			this.tsbBralaro.Text = "Nueva Plantilla Bralaro";
			this.tsbBralaro.Click += new System.EventHandler(this.tsbBralaro_Click);
			// 
			// tsbTypes
			// 
			this.tsbTypes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbTypes.Image = global::Dormemex.Properties.Resources.TypesFile16;
			this.tsbTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbTypes.Name = "tsbTypes";
			this.tsbTypes.Size = new System.Drawing.Size(23, 22);
			this.tsbTypes.Text = "Nuevo Tipos de Datos Personalizado";
			this.tsbTypes.Click += new System.EventHandler(this.tsbTypes_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbOpen
			// 
			this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpen.Image = global::Dormemex.Properties.Resources.folderopendocument;
			this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new System.Drawing.Size(23, 22);
			this.tsbOpen.Text = "Abrir";
			this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.Image = global::Dormemex.Properties.Resources.disk;
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(23, 22);
			this.tsbSave.Text = "Guardar";
			this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbDatabase
			// 
			this.tsbDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDatabase.Image = global::Dormemex.Properties.Resources.database1;
			this.tsbDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDatabase.Name = "tsbDatabase";
			this.tsbDatabase.Size = new System.Drawing.Size(23, 22);
			this.tsbDatabase.Text = "Obtener Código Ixrolia desde Base de Datos";
			this.tsbDatabase.Click += new System.EventHandler(this.tsbDatabase_Click);
			// 
			// tsbRunIxrolia
			// 
			this.tsbRunIxrolia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRunIxrolia.Image = global::Dormemex.Properties.Resources.compile_up;
			this.tsbRunIxrolia.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRunIxrolia.Name = "tsbRunIxrolia";
			this.tsbRunIxrolia.Size = new System.Drawing.Size(23, 22);
			this.tsbRunIxrolia.Text = "Ejecutar Código Ixrolia";
			this.tsbRunIxrolia.Click += new System.EventHandler(this.tsbRunIxrolia_Click);
			// 
			// tsbGenCode
			// 
			this.tsbGenCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGenCode.Image = global::Dormemex.Properties.Resources.compileerror1;
			this.tsbGenCode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGenCode.Name = "tsbGenCode";
			this.tsbGenCode.Size = new System.Drawing.Size(23, 22);
			this.tsbGenCode.Text = "Generar Código desde Plantilla Bralaro";
			this.tsbGenCode.Click += new System.EventHandler(this.tsbGenCode_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbAcerca
			// 
			this.tsbAcerca.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAcerca.Image = global::Dormemex.Properties.Resources.applicationsidebarlist;
			this.tsbAcerca.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAcerca.Name = "tsbAcerca";
			this.tsbAcerca.Size = new System.Drawing.Size(23, 22);
			this.tsbAcerca.Text = "Acerca De";
			this.tsbAcerca.Click += new System.EventHandler(this.tsbAcerca_Click);
			// 
			// pnlSalida
			// 
			this.pnlSalida.Controls.Add(this.Salida);
			this.pnlSalida.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlSalida.Location = new System.Drawing.Point(0, 354);
			this.pnlSalida.Name = "pnlSalida";
			this.pnlSalida.Size = new System.Drawing.Size(784, 136);
			this.pnlSalida.TabIndex = 50;
			// 
			// Salida
			// 
			this.Salida.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Salida.Location = new System.Drawing.Point(0, 0);
			this.Salida.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Salida.Name = "Salida";
			this.Salida.Size = new System.Drawing.Size(784, 136);
			this.Salida.TabIndex = 51;
			// 
			// pnlExplorador
			// 
			this.pnlExplorador.Controls.Add(this.Explorador);
			this.pnlExplorador.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlExplorador.Location = new System.Drawing.Point(528, 49);
			this.pnlExplorador.Name = "pnlExplorador";
			this.pnlExplorador.Size = new System.Drawing.Size(256, 305);
			this.pnlExplorador.TabIndex = 8;
			// 
			// Explorador
			// 
			this.Explorador.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Explorador.Location = new System.Drawing.Point(0, 0);
			this.Explorador.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Explorador.Name = "Explorador";
			this.Explorador.Size = new System.Drawing.Size(256, 305);
			this.Explorador.TabIndex = 0;
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tpIxrolia);
			this.tcMain.Controls.Add(this.tpBralaro);
			this.tcMain.Controls.Add(this.tpDT);
			this.tcMain.Controls.Add(this.tpGen);
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tcMain.ImageList = this.ilTabs;
			this.tcMain.Location = new System.Drawing.Point(0, 49);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(528, 305);
			this.tcMain.TabIndex = 9;
			// 
			// tpIxrolia
			// 
			this.tpIxrolia.Controls.Add(this.ucIxrolia);
			this.tpIxrolia.ImageIndex = 0;
			this.tpIxrolia.Location = new System.Drawing.Point(4, 25);
			this.tpIxrolia.Name = "tpIxrolia";
			this.tpIxrolia.Padding = new System.Windows.Forms.Padding(3);
			this.tpIxrolia.Size = new System.Drawing.Size(520, 276);
			this.tpIxrolia.TabIndex = 0;
			this.tpIxrolia.Text = "Ixrolia";
			this.tpIxrolia.UseVisualStyleBackColor = true;
			// 
			// ucIxrolia
			// 
			this.ucIxrolia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucIxrolia.Location = new System.Drawing.Point(3, 3);
			this.ucIxrolia.Margin = new System.Windows.Forms.Padding(4);
			this.ucIxrolia.Name = "ucIxrolia";
			this.ucIxrolia.Size = new System.Drawing.Size(514, 270);
			this.ucIxrolia.TabIndex = 0;
			// 
			// tpBralaro
			// 
			this.tpBralaro.Controls.Add(this.ucBralaro);
			this.tpBralaro.ImageIndex = 1;
			this.tpBralaro.Location = new System.Drawing.Point(4, 25);
			this.tpBralaro.Name = "tpBralaro";
			this.tpBralaro.Padding = new System.Windows.Forms.Padding(3);
			this.tpBralaro.Size = new System.Drawing.Size(520, 276);
			this.tpBralaro.TabIndex = 1;
			this.tpBralaro.Text = "Bralaro";
			this.tpBralaro.UseVisualStyleBackColor = true;
			// 
			// ucBralaro
			// 
			this.ucBralaro.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucBralaro.Location = new System.Drawing.Point(3, 3);
			this.ucBralaro.Margin = new System.Windows.Forms.Padding(4);
			this.ucBralaro.Name = "ucBralaro";
			this.ucBralaro.Size = new System.Drawing.Size(514, 270);
			this.ucBralaro.TabIndex = 0;
			// 
			// tpDT
			// 
			this.tpDT.Controls.Add(this.ucTypes);
			this.tpDT.ImageIndex = 2;
			this.tpDT.Location = new System.Drawing.Point(4, 25);
			this.tpDT.Name = "tpDT";
			this.tpDT.Size = new System.Drawing.Size(520, 276);
			this.tpDT.TabIndex = 2;
			this.tpDT.Text = "Tipos de Datos";
			this.tpDT.UseVisualStyleBackColor = true;
			// 
			// ucTypes
			// 
			this.ucTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucTypes.Location = new System.Drawing.Point(0, 0);
			this.ucTypes.Margin = new System.Windows.Forms.Padding(4);
			this.ucTypes.Name = "ucTypes";
			this.ucTypes.Size = new System.Drawing.Size(520, 276);
			this.ucTypes.TabIndex = 0;
			// 
			// tpGen
			// 
			this.tpGen.Controls.Add(this.ucCode);
			this.tpGen.ImageIndex = 3;
			this.tpGen.Location = new System.Drawing.Point(4, 25);
			this.tpGen.Name = "tpGen";
			this.tpGen.Size = new System.Drawing.Size(520, 276);
			this.tpGen.TabIndex = 3;
			this.tpGen.Text = "Código Generado";
			this.tpGen.UseVisualStyleBackColor = true;
			// 
			// ucCode
			// 
			this.ucCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucCode.Location = new System.Drawing.Point(0, 0);
			this.ucCode.Margin = new System.Windows.Forms.Padding(4);
			this.ucCode.Name = "ucCode";
			this.ucCode.Size = new System.Drawing.Size(520, 276);
			this.ucCode.TabIndex = 0;
			// 
			// ilTabs
			// 
			this.ilTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTabs.ImageStream")));
			this.ilTabs.TransparentColor = System.Drawing.Color.Transparent;
			this.ilTabs.Images.SetKeyName(0, "IxroliaFile16.png");
			this.ilTabs.Images.SetKeyName(1, "BralaroFile16.png");
			this.ilTabs.Images.SetKeyName(2, "TypesFile16.png");
			this.ilTabs.Images.SetKeyName(3, "CodeFile16.png");
			// 
			// GUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 512);
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.pnlExplorador);
			this.Controls.Add(this.pnlSalida);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "GUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ixrolia Dormemex v1.0.1 - [WORKSPACE @ Memory.WORKSPACE]";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.GUI_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pnlSalida.ResumeLayout(false);
			this.pnlExplorador.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.tpIxrolia.ResumeLayout(false);
			this.tpBralaro.ResumeLayout(false);
			this.tpDT.ResumeLayout(false);
			this.tpGen.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
