/*
 * Runs the main editor window. It has four tabbed editors for Ixrolia code, Bralaro templates,
 * data types and generated code, plus an output log and a tree of workspace files. Most menu items
 * forward to a toolbar button, and the button handlers call the working methods. The static Memory
 * class holds shared state. Its four *TAB strings keep editor snapshots while one editor is reset
 * or reloaded, GENERATING_IXROLIA marks that the database assistant produced code, and WORKSPACE
 * roots the tree and the dialogs. Construction builds the controls, then applies the UI culture,
 * then prepares the workspace, and only then opens a file.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Resources;

using ScintillaNet;

using Ixrolia.Dormemex.Globals;
using Ixrolia.Dormemex.Ixrolia.Interpreter;
using Ixrolia.Dormemex.Generators;
using Ixrolia.Dormemex.Bralaro.Interpreter;
using Ixrolia.Dormemex.IO;

namespace Dormemex {
	public partial class GUI : Form {
		
		// Default Names
		private string IxroliaFile = Dormemex.Properties.Strings.DCCodigo;
		/// <summary>
		/// These defaults are read from the resources when the field is initialized, before the
		/// constructor changes the UI culture. CargarLocalizacion re-reads them in the chosen
		/// language as long as they still lack a file extension.
		/// </summary>
		private string BralaroFile = Dormemex.Properties.Strings.DCBralaro;
		private string TypesFile = Dormemex.Properties.Strings.DCTipos;
		
		/// <summary>
		/// These folders are empty until InicializarWorkSpace sets them to the workspace. After
		/// that, opening or saving a file of the matching kind moves them to that file's folder,
		/// and the save dialogs start there.
		/// </summary>
		private string IxroliaFileDir = "";
		private string BralaroFileDir = "";
		private string TypesFileDir = "";

		/// <summary>
		/// The order of these calls matters. Every later step touches controls built by
		/// Inicializar. The loading message on the next line uses LOC001, which CargarLocalizacion
		/// sets. A file passed in is opened last so that its folder overrides the workspace default
		/// set just before.
		/// </summary>
		public GUI(string File) {
		    Inicializar();
		    InicializarLocalizacion();
			InicializarWorkSpace();
			
			Salida.txtSalida.Text += Ixrolia.Dormemex.Globals.Local.LOC001_OUTPUT_LOADING_FILES+"...\r\n";
			
			if(!string.IsNullOrEmpty(File))
			    AbrirArchivoWindowsExplorer(File);
		}

		/// <summary>
		/// Runs when the form is first shown, after the constructor has already opened any file
		/// passed in.
		/// </summary>
		void GUI_Load(object sender, EventArgs e)
		{
			CargarInterfaz();
		}
		
		/// <summary>
		/// Muestra el Asistente Ixrolia.Dormemex.
		/// </summary>
		void tsmiIxroliaDatos_Click(object sender, EventArgs e)
		{
		    // The menu item presses the toolbar button, so the action itself lives only in the
		    // button's handler. The other forwarding menu handlers below work the same way.
		    tsbDatabase.PerformClick();
		}
		
		/// <summary>
		/// Cambia el código ixrolia en interfaz con el generado por el Asistente Ixrolia.Dormemex.
		/// </summary>
		private void ixroliaAssistant_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs while ShowDialog in MostrarGenerador is still on the stack, because FormClosed
			// fires before the dialog returns.
			MostrarCodigoIxrolia();
		}
		
		void tsmiRunIxrolia_Click(object sender, EventArgs e)
		{
			tsbRunIxrolia.PerformClick();
		}
		
		void tsmiGuardar_Click(object sender, EventArgs e)
		{
			tsbSave.PerformClick();
		}
		
		void tvExplorador_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		    // Wired in MostrarDCExplorer. A double-click on a folder node does nothing, since
		    // AbrirArchivoExplorador skips image index 0.
		    AbrirArchivoExplorador(e);
		}
		
		void tsmiAbrir_Click(object sender, EventArgs e)
		{
		    tsbOpen.PerformClick();
		}
		
		void tsmiNuevoIxrolia_Click(object sender, EventArgs e)
		{
		    tsbIxrolia.PerformClick();
		}
		
        private void tsmiNuevaPlantillaBralaro_Click(object sender, EventArgs e)
		{
		    tsbBralaro.PerformClick();
		}
		
		private void tsmiNuevoTiposDeDatos_Click(object sender, EventArgs e)
		{
		    tsbTypes.PerformClick();
		}
		
		/// <summary>
		/// Muestra el Asistente Ixrolia.Dormemex.
		/// </summary>
		void tsbDatabase_Click(object sender, EventArgs e)
		{
		    MostrarGenerador();
		}
		
		void tsbRunIxrolia_Click(object sender, EventArgs e)
		{
		    EjecutarIxrolia();
		}
		
		void tsbOpen_Click(object sender, EventArgs e)
		{
		    AbrirArchivoBoton();
		}
		
		void tsbSave_Click(object sender, EventArgs e)
		{
		    GuardarArchivoBoton();
		}
		
		void tsbIxrolia_Click(object sender, EventArgs e)
		{
		    NuevoIxrolia();
		}
		
		void tsbBralaro_Click(object sender, EventArgs e)
		{
		    NuevoBralaro();
		}
		
		void tsbTypes_Click(object sender, EventArgs e)
		{
		    NuevoTypes();
		}
		
		void tsbGenCode_Click(object sender, EventArgs e)
		{
		    EjecutarBralaro();
		}
		
		void tsmiGenCodigoBralaro_Click(object sender, EventArgs e)
		{
		    tsbGenCode.PerformClick();
		}
		
		void tsmiAbout_Click(object sender, EventArgs e)
		{
			tsbAcerca.PerformClick();
		}
		
		void tsbAcerca_Click(object sender, EventArgs e)
		{
			MostrarAcerca();
		}
		
		void tsmiEspañolesES_Click(object sender, EventArgs e)
		{
			// The culture name is stored in local.conf by CargarLocalizacion, so the choice also
			// applies at the next start.
			CargarLocalizacion("es-CR");
		}
		
		void tsmiEnglishenUS_Click(object sender, EventArgs e)
		{
			CargarLocalizacion("en-US");
		}
		
		void tsmiSalir_Click(object sender, EventArgs e)
		{
			// Ends the message loop for the whole application, not just this form.
			Application.Exit();
		}

		#region METHODS & FUNCTIONS

		/// <summary>
		/// InitializeComponent must run first, because each step after it reads or writes controls
		/// it creates.
		/// </summary>
		private void Inicializar() {
			InitializeComponent();
			
			// Tab titles come from the default file-name fields, which at this point are still in
			// the thread's starting UI culture.
			MostrarDCIxrolia();
			MostrarDCBralaro();
			MostrarDCTypes();
			MostrarDCCode();
			MostrarDCOutput();
			// This also subscribes the tree's double-click handler, so this method must be called
			// only once to avoid opening each file twice.
			MostrarDCExplorer();
			
			Salida.txtSalida.Text += "[Ixrolia Dormemex "+Ixrolia.Dormemex.Globals.Memory.VERSION+"]\r\n";
		}
		
		private void InicializarLocalizacion() {
			var Local = "";
			try {
				// Reads the saved culture name from the user's Personal folder and removes line
				// breaks, so a trailing newline in the file does not break the culture lookup.
				Local = FileGuru.OpenUTF8File(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\Ixrolia Dormemex\\local.conf").Replace("\r", "").Replace("\n", "");
			}
			catch(Exception) {
				// Any failure to read the file, for example when it is missing, writes "es-CR" as
				// the default and uses it.
				FileGuru.SaveUTF8File(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)+"\\Ixrolia Dormemex\\local.conf", "es-CR");
				Local = "es-CR";
			}
			
			CargarLocalizacion(Local);
		}
		
		private void InicializarWorkSpace() {
			// Prepares the workspace folders before CargarExplorador lists them.
			FileGuru.CreateIxroliaFilesFolders();
			CargarExplorador();
			
			IxroliaFileDir = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
			BralaroFileDir = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
			TypesFileDir = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
		}

        private void CargarLocalizacion(string Local) {
        	try {
        		// Resource strings in Properties.Strings follow the thread's CurrentUICulture, so
        		// every text read after this line is in the new language.
        		System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Local);
        	}
        	catch(CultureNotFoundException) {
        		// An unknown culture name falls back to "en-US", and that fallback is what gets
        		// saved on the next line. A bad local.conf is therefore corrected on the first
        		// start.
        		Local = "en-US";
        		System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Local);
        	}
			
			// The file is rewritten on every call, including the call at startup that only
			// re-applies the saved value.
			FileGuru.SaveUTF8File(Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Ixrolia Dormemex\\local.conf", Local);
			
        	tsmiArchivo.Text = 			Dormemex.Properties.Strings.MenuArchivo;
			tsmiNuevoCodigo.Text = 		Dormemex.Properties.Strings.MenuArchNuevoCodigo;
			tsmiNuevaPlantilla.Text = 	Dormemex.Properties.Strings.MenuArchNuevaPlantilla;
			tsmiNuevoTipoDatos.Text = 	Dormemex.Properties.Strings.MenuArchNuevoTipo;
			tsmiAbrir.Text = 			Dormemex.Properties.Strings.MenuArchAbrir;
			tsmiGuardar.Text = 			Dormemex.Properties.Strings.MenuArchGuardar;
			tsmiSalir.Text = 			Dormemex.Properties.Strings.MenuArchSalir;
			tsmiGenerar.Text = 			Dormemex.Properties.Strings.MenuGenerar;
			tsmiEjecutarCodigo.Text = 	Dormemex.Properties.Strings.MenuGenEjecutarCodigo;
			tsmiGenerarCodigo.Text = 	Dormemex.Properties.Strings.MenuGenGenCodigo;
			tsmiIxroliaDatos.Text = 		Dormemex.Properties.Strings.MenuGenObtCodigo;
			tsmiLenguajes.Text = 		Dormemex.Properties.Strings.MenuLenguajes;
			tsmiAyuda.Text = 			Dormemex.Properties.Strings.MenuAyuda;
			tsmiAcerca.Text = 			Dormemex.Properties.Strings.MenuAyudaAcerca;
			
			tsbIxrolia.ToolTipText = 		Dormemex.Properties.Strings.MenuArchNuevoCodigo;
			tsbBralaro.ToolTipText = 		Dormemex.Properties.Strings.MenuArchNuevaPlantilla;
			tsbTypes.ToolTipText = 		Dormemex.Properties.Strings.MenuArchNuevoTipo;
			tsbOpen.ToolTipText = 		Dormemex.Properties.Strings.MenuArchAbrir;
			tsbSave.ToolTipText = 		Dormemex.Properties.Strings.MenuArchGuardar;
			tsbDatabase.ToolTipText = 	Dormemex.Properties.Strings.MenuGenObtCodigo;
			tsbRunIxrolia.ToolTipText = 	Dormemex.Properties.Strings.MenuGenEjecutarCodigo;
			tsbGenCode.ToolTipText = 	Dormemex.Properties.Strings.MenuGenGenCodigo;
			tsbAcerca.ToolTipText = 	Dormemex.Properties.Strings.MenuAyudaAcerca;

        	// A title that contains the extension (ignoring case) shows a real opened or saved
        	// file and is kept. Any other title is a default placeholder and is re-read in the new
        	// language.
        	if(!tpIxrolia.Text.ToLower().Contains(".ixrolia")) {
        		tpIxrolia.Text = Dormemex.Properties.Strings.DCCodigo;
        	}
        	
        	// The generated-code tab never carries a file name, so its title is always replaced.
        	tpGen.Text = Dormemex.Properties.Strings.DCGenerado;
        	
        	if(!tpBralaro.Text.ToLower().Contains(".bralaro")) {
        		tpBralaro.Text = Dormemex.Properties.Strings.DCBralaro;
        	}
        	
        	if(!tpDT.Text.ToLower().Contains(".dt")) {
        		tpDT.Text = Dormemex.Properties.Strings.DCTipos;
        	}
        	
        	// The same rule applies to the name fields, which set the titles again whenever
        	// Reinicializar runs and supply the save dialog's initial file name.
        	if(!IxroliaFile.ToLower().Contains(".ixrolia")) {
        		IxroliaFile = Dormemex.Properties.Strings.DCCodigo;
        	}
        	
        	if(!BralaroFile.ToLower().Contains(".bralaro")) {
        		BralaroFile = Dormemex.Properties.Strings.DCBralaro;
        	}
        	
        	if(!TypesFile.ToLower().Contains(".dt")) {
        		TypesFile = Dormemex.Properties.Strings.DCTipos;
        	}
        	
        	Salida.lblSalida.Text = Dormemex.Properties.Strings.DCSalida;
			Explorador.lblExplorador.Text = Dormemex.Properties.Strings.DCExplorador;
			
			// These static strings are read by other code through the Local class instead of
			// through the resources, so they must be copied on each language change.
			Ixrolia.Dormemex.Globals.Local.LOC001_OUTPUT_LOADING_FILES = Dormemex.Properties.Strings.LOCOutputLoadingFiles;
			Ixrolia.Dormemex.Globals.Local.LOC002_OUTPUT_READY = Dormemex.Properties.Strings.LOCOutputReady;
			
			Ixrolia.Dormemex.Globals.Local.LOC003_WORKSPACE = Dormemex.Properties.Strings.LOCWorkspace;
			Ixrolia.Dormemex.Globals.Local.LOC004_OPENING_FILE = Dormemex.Properties.Strings.LOCAbriendoArch;
			Ixrolia.Dormemex.Globals.Local.LOC005_ERROR = Dormemex.Properties.Strings.LOCError;
			
			Ixrolia.Dormemex.Globals.Local.LOC080_WEL_NEW_IXROLIA = Dormemex.Properties.Strings.LOCIniNuevoIxrolia;
			Ixrolia.Dormemex.Globals.Local.LOC081_WEL_NEW_BRALARO = Dormemex.Properties.Strings.LOCIniNuevoBralaro;
			Ixrolia.Dormemex.Globals.Local.LOC082_WEL_NEW_DT = Dormemex.Properties.Strings.LOCIniNuevoDT;
			Ixrolia.Dormemex.Globals.Local.LOC083_WEL_IXROLIA_DB = Dormemex.Properties.Strings.LOCIniIxroliaDB;
			Ixrolia.Dormemex.Globals.Local.LOC084_WEL_LICENSE = Dormemex.Properties.Strings.LOCIniLicencia;
			Ixrolia.Dormemex.Globals.Local.LOC085_CLOSE = Dormemex.Properties.Strings.LOCClose;
			Ixrolia.Dormemex.Globals.Local.LOC086_AB_LICENSE_3RD = Dormemex.Properties.Strings.LOCAceLicenciaTer;
			
			// The title is rebuilt because LOC003 has just changed language.
			Text = "Ixrolia Dormemex "+Ixrolia.Dormemex.Globals.Memory.VERSION+
					" - ["+Ixrolia.Dormemex.Globals.Local.LOC003_WORKSPACE+" @ "+Ixrolia.Dormemex.Globals.Memory.WORKSPACE+"]";
        }

		/// <summary>
		/// Muestra la Barra de Estado con la hora y fecha actual.
		/// </summary>
		void CargarInterfaz() {
			
			// Inicializa la interfaz mostrando los valores default del Ixrolia.Dormemex.
			lblFecha.Text = DateTime.Now.ToString();
            // This repeats the title built in CargarLocalizacion, using the strings in effect when
            // the form is shown.
            Text = "Ixrolia Dormemex "+Ixrolia.Dormemex.Globals.Memory.VERSION+
					" - ["+Ixrolia.Dormemex.Globals.Local.LOC003_WORKSPACE+" @ "+Ixrolia.Dormemex.Globals.Memory.WORKSPACE+"]";
			Salida.txtSalida.Text += Ixrolia.Dormemex.Globals.Local.LOC002_OUTPUT_READY+".\r\n";
			
			// The last non-empty editor wins. Data types take precedence over Bralaro, and Ixrolia
			// stays selected otherwise, which fits a file opened from the command line in the
			// constructor.
			tcMain.SelectedIndex = 0;
			
			if(!string.IsNullOrEmpty(ucBralaro.scintillaBralaro.Text)) {
				tcMain.SelectedIndex = 1;
			}
			
			if(!string.IsNullOrEmpty(ucTypes.scintillaDataTypes.Text)) {
				tcMain.SelectedIndex = 2;
			}
		}
		
		private void MostrarCodigoIxrolia() {
			// This acts only when GENERATING_IXROLIA is set. The other editors are snapshotted,
			// CargarCodigoIxrolia fills IXROLIATAB, and all four editors are then refilled from memory.
			if(Ixrolia.Dormemex.Globals.Memory.GENERATING_IXROLIA) {
                // The snapshot is taken before MostrarDCIxrolia and the other calls on the
                // following lines run.
                Ixrolia.Dormemex.Globals.Memory.CODGENTAB = ucCode.scintillaCode.Text;
                Ixrolia.Dormemex.Globals.Memory.BRALAROTAB = ucBralaro.scintillaBralaro.Text;
                Ixrolia.Dormemex.Globals.Memory.TYPESTAB = ucTypes.scintillaDataTypes.Text;

				CargarCodigoIxrolia();
				
                MostrarDCIxrolia();
                MostrarDCBralaro();
                MostrarDCTypes();
                MostrarDCCode();
				// Switches to the Ixrolia tab so the newly generated code is what the user sees.
				tcMain.SelectedIndex = 0;

				ucCode.scintillaCode.Text = Ixrolia.Dormemex.Globals.Memory.CODGENTAB;
                ucIxrolia.scintillaIxrolia.Text = Ixrolia.Dormemex.Globals.Memory.IXROLIATAB;
                ucBralaro.scintillaBralaro.Text = Ixrolia.Dormemex.Globals.Memory.BRALAROTAB;
                ucTypes.scintillaDataTypes.Text = Ixrolia.Dormemex.Globals.Memory.TYPESTAB;

				ucIxrolia.scintillaIxrolia.Focus();

				// Clearing the flag makes a later close of the assistant, without a new
				// generation, leave the editors alone.
				Ixrolia.Dormemex.Globals.Memory.GENERATING_IXROLIA = false;
			}
		}
		
		private void CargarCodigoIxrolia() {
			// Each log step appends text and then moves the caret to the end and scrolls there, so
			// the newest line stays visible. The same three-line pattern appears throughout this
			// file.
			Salida.txtSalida.Focus();
			Salida.txtSalida.Text += "\r\n["+Dormemex.Properties.Strings.IxroliaGenTitle+"]\r\n";
			Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
			Salida.txtSalida.ScrollToCaret();
			
            var DBMSName = "";
            // Only INPUT_DBMS 0 has a name. With any other value the name is logged as empty, and
            // the branches below add nothing after the header.
            switch(Ixrolia.Dormemex.Globals.Memory.INPUT_DBMS) {
                case 0: DBMSName = "Microsoft SQL Server";
                break;
            }
			Salida.txtSalida.Text += Dormemex.Properties.Strings.IxroliaGenDBMS+":   "+DBMSName+"\r\n";
			Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
			Salida.txtSalida.ScrollToCaret();
			
			Salida.txtSalida.Text += Dormemex.Properties.Strings.IxroliaGenDBName+":   "+Ixrolia.Dormemex.Globals.Memory.Database+"\r\n";
			Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
			Salida.txtSalida.ScrollToCaret();
			
			Salida.txtSalida.Text += Dormemex.Properties.Strings.IxroliaGenTableQty+":   "+Ixrolia.Dormemex.Globals.Memory.DB_TABLES.Length+"\r\n";
			Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
			Salida.txtSalida.ScrollToCaret();
			
			Salida.txtSalida.Text += "\r\n";
            Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
			Salida.txtSalida.ScrollToCaret();
			
            // MostrarCodigoIxrolia calls this method only when the flag is set, so this check
            // repeats that guard.
            if(Ixrolia.Dormemex.Globals.Memory.GENERATING_IXROLIA) {
				Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IxroliaGenGenHeader+"...\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
                // The header from MSSQL is always the first block. Each table's code follows it,
                // separated by a newline.
                string IxroliaCode = MSSQL.GetIxroliaHeaderCode() + "\n";
                
                if(Ixrolia.Dormemex.Globals.Memory.ALL_TABLES) {
                	if(Ixrolia.Dormemex.Globals.Memory.INPUT_DBMS == 0) {
                        for(var I = 0; I < Ixrolia.Dormemex.Globals.Memory.DB_TABLES.Length; I++) {
                            // A table named "sysdiagrams" is left out of the generated code and
                            // out of the log.
                            if(!Ixrolia.Dormemex.Globals.Memory.DB_TABLES[I].Equals("sysdiagrams")) {
                                Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IxroliaGenGenTableCode+" "+Ixrolia.Dormemex.Globals.Memory.DB_TABLES[I]+"...\r\n";
                                Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
                                Salida.txtSalida.ScrollToCaret();
                                
                                IxroliaCode += MSSQL.GetTableIXROLIACode(Ixrolia.Dormemex.Globals.Memory.DB_TABLES[I]) + "\n";
                            }
                        }
                	}
                }
                else {
                	if(Ixrolia.Dormemex.Globals.Memory.INPUT_DBMS == 0) {
                        // In the single-table case the code is appended before the log line, which
                        // is the reverse of the all-tables loop.
                        IxroliaCode += MSSQL.GetTableIXROLIACode(Ixrolia.Dormemex.Globals.Memory.DB_TABLE_SINGLE);
                        Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IxroliaGenGenTableCode+" "+Ixrolia.Dormemex.Globals.Memory.DB_TABLE_SINGLE+"...\r\n";
                        Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
                        Salida.txtSalida.ScrollToCaret();
                        
                        IxroliaCode += "\n";
                	}
                }
                
                // The result is only stored here. MostrarCodigoIxrolia copies it into the Ixrolia
                // editor.
                Ixrolia.Dormemex.Globals.Memory.IXROLIATAB = IxroliaCode;
                Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IxroliaGenDone+".\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				Salida.txtSalida.Focus();
            }
		}

		/// <summary>
		/// Carga el explorador.
		/// </summary>
		void CargarExplorador() {
            // Assumes the tree already has a root node at index 0. Only the root's children are
            // rebuilt, so the root itself keeps its text.
            Explorador.tvExplorador.Nodes[0].Nodes.Clear();
			CargarNodo(Explorador.tvExplorador.Nodes[0], Ixrolia.Dormemex.Globals.Memory.WORKSPACE);
			Explorador.tvExplorador.Nodes[0].ExpandAll();
		}
		
		void AgregarNodo(TreeNode nodo, string File, string Directory) {
			TreeNode node;

			// The extension checks use ordinal comparison, so they are case-sensitive. For
			// example, "A.IXROLIA" fails this test and gets image index 4 like any other file.
			if(File.EndsWith(".ixrolia", StringComparison.Ordinal)) {
				// The node text is the name relative to Directory with the extension removed.
				// Replace removes every ".ixrolia" in the name, not only the suffix. The image
				// indices chosen here are the ones AbrirArchivoExplorador reads back.
				node = new TreeNode(File.Replace(Directory+"\\", "").Replace(".ixrolia", ""), 2, 2);
			}
			else {
				if(File.EndsWith(".bralaro", StringComparison.Ordinal)) {
					// For example, with Directory "C:\ws" and File "C:\ws\t.bralaro", the node
					// text is "t" and both image indices are 1.
					node = new TreeNode(File.Replace(Directory+"\\", "").Replace(".bralaro", ""), 1, 1);
				}
				else {
					if(File.EndsWith(".dt", StringComparison.Ordinal)) {
						node = new TreeNode(File.Replace(Directory+"\\", "").Replace(".dt", ""), 3, 3);
					}
					else {
						// Other files keep their full name, because AbrirArchivoExplorador adds no
						// extension for index 4.
						node = new TreeNode(File.Replace(Directory+"\\", ""), 4, 4);
					}
				}
			}
			
			nodo.Nodes.Add(node);
		}
		
		/// <summary>
		/// Retorna la lista de objetos para el explorador.
		/// </summary>
		void CargarNodo(TreeNode Nodo, string Path) {
			// The entries are sorted into folders and files first, so that at each level the
			// folders are added above the files.
			var DirectoryObjects = FileGuru.GetDirectoryFileList(Path);
			var Directories = new List<string>();
			var Files = new List<string>();
			
			foreach(string File in DirectoryObjects) {
				
				if(FileGuru.IsDirectory(File)) {
					Directories.Add(File);
				}
				else {
					Files.Add(File);
				}
			}
			
			foreach(string Dir in Directories) {
				// Folder nodes use image 0. The recursive call passes Dir as the new Path, so each
				// node's text is relative to its own parent.
				var node = new TreeNode(Dir.Replace(Path+"\\", ""), 0, 0);
				Nodo.Nodes.Add(node);
				CargarNodo(node, Dir);
			}
			
			foreach(string File in Files) {
				AgregarNodo(Nodo, File, Path);
			}
		}
		
		/// <summary>
		/// Checks the Ixrolia editor's text through Database.ReadIxrolia and logs either success or
		/// the error text from Memory.
		/// </summary>
		private void EjecutarIxrolia() {
			Salida.txtSalida.Text += "\r\n["+Dormemex.Properties.Strings.IxroliaInTitle+"]\r\n";
			Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
			Salida.txtSalida.ScrollToCaret();
			
			// ReadIxrolia reports failure by returning false. The reason is read from Memory.ERROR.
			if(Database.ReadIxrolia(ucIxrolia.scintillaIxrolia.Text)) {
				Salida.txtSalida.Text += "["+DateTime.Now+"] "+Dormemex.Properties.Strings.IxroliaInDone+".\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
			}
			else {
				Salida.txtSalida.Text += "["+DateTime.Now+"] "+Dormemex.Properties.Strings.IxroliaInError+": "+
						Ixrolia.Dormemex.Globals.Memory.ERROR+".\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
			}
		}
		
		private void EjecutarBralaro() {
			try {
				Salida.txtSalida.Text += "\r\n["+Dormemex.Properties.Strings.BralaroInTitle+"]\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				Salida.txtSalida.Text += "["+DateTime.Now+"]"+Dormemex.Properties.Strings.BralaroInGen+"...\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				// Generates code from the template text in the Bralaro editor and puts it in the
				// generated-code editor.
				ucCode.scintillaCode.Text = CodeGenerator.Generate(ucBralaro.scintillaBralaro.Text);
				// Sets the editor's highlighting language to whatever DataTypes returns for these
				// arguments.
				ucCode.scintillaCode.ConfigurationManager.Language = DataTypes.GetDataType(1, "SCINTILLA");
				
				Salida.txtSalida.Text += "["+DateTime.Now+"]"+Dormemex.Properties.Strings.BralaroInDone+".\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				// Switches to the generated-code tab. If anything above throws, the catch logs it
				// and this step is skipped.
				tcMain.SelectedIndex = 3;
			}
			catch(Exception Ex) {
				// Any exception from generation ends up here and is logged with the Ixrolia error
				// label followed by its message.
				Salida.txtSalida.Text += "["+DateTime.Now+"]"+Dormemex.Properties.Strings.IxroliaInError+": "+Ex.Message+"\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
			}
		}

		/// <summary>
		/// Muestra la forma IxroliaAssistant.
		/// </summary>
		void MostrarGenerador() {
			IXROLIAAssistant ixroliaAssistant = new IXROLIAAssistant();

			// A new assistant is created on every call, so this handler is attached once for each
			// instance.
			ixroliaAssistant.FormClosed += new FormClosedEventHandler(ixroliaAssistant_FormClosed);
			ixroliaAssistant.ShowDialog();
			// Dispose runs after ShowDialog returns. By then FormClosed has already updated the
			// editors.
			ixroliaAssistant.Dispose();
		}

		/// <summary>
		/// Muestra la forma Acerca.
		/// </summary>
		void MostrarAcerca() {
			About ab = new About();
			ab.ShowDialog();
			ab.Dispose();
		}
		
		/// <summary>
		/// Snapshots all four editors into Memory so they can be written back after the title reset
		/// in Reinicializar.
		/// </summary>
		private void RespaldarCodigos() {
			Ixrolia.Dormemex.Globals.Memory.IXROLIATAB = ucIxrolia.scintillaIxrolia.Text;
			Ixrolia.Dormemex.Globals.Memory.CODGENTAB = ucCode.scintillaCode.Text;
			Ixrolia.Dormemex.Globals.Memory.BRALAROTAB = ucBralaro.scintillaBralaro.Text;
			Ixrolia.Dormemex.Globals.Memory.TYPESTAB = ucTypes.scintillaDataTypes.Text;
		}
		
		/// <summary>
		/// Resets only the four tab titles from the name fields. The editors' contents are not
		/// changed.
		/// </summary>
		private void Reinicializar() {
			MostrarDCIxrolia();
			MostrarDCBralaro();
			MostrarDCTypes();
			MostrarDCCode();
		}
		
		private void ReinicializarIxrolia() {
			Reinicializar();
			tcMain.SelectedIndex = 0;
		}
		
		private void ReinicializarBralaro() {
			Reinicializar();
			tcMain.SelectedIndex = 1;
		}
		
		private void ReinicializarTypes() {
			Reinicializar();
			tcMain.SelectedIndex = 2;
		}
		
		private void ReinicializarCode() {
			Reinicializar();
			tcMain.SelectedIndex = 3;
		}
		
		private void MostrarDCIxrolia() {
			tpIxrolia.Text = IxroliaFile;
		}
		
		private void MostrarDCCode() {
			tpGen.Text = Dormemex.Properties.Strings.DCGenerado;
		}
		
		private void MostrarDCBralaro() {
			tpBralaro.Text = BralaroFile;
		}
		
		private void MostrarDCTypes() {
			tpDT.Text = TypesFile;
		}
		
		private void MostrarDCOutput() {
			Salida.lblSalida.Text = Dormemex.Properties.Strings.DCSalida;
		}
		
		private void MostrarDCExplorer() {
			Explorador.lblExplorador.Text = Dormemex.Properties.Strings.DCExplorador;
			Explorador.tvExplorador.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tvExplorador_NodeMouseDoubleClick);
		}
		
		private void NuevoIxrolia() {
			// The name and folder are reset before ReinicializarIxrolia, so the tab shows the
			// default title and the next save starts in the workspace.
			IxroliaFile = Dormemex.Properties.Strings.DCCodigo;
			IxroliaFileDir = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
			
			RespaldarCodigos();
			
			ReinicializarIxrolia();
			// Only this editor is emptied. The next lines write the other three back from the
			// snapshot taken by RespaldarCodigos.
			ucIxrolia.scintillaIxrolia.Text = "";
			
			ucCode.scintillaCode.Text = Ixrolia.Dormemex.Globals.Memory.CODGENTAB;
			ucBralaro.scintillaBralaro.Text = Ixrolia.Dormemex.Globals.Memory.BRALAROTAB;
			ucTypes.scintillaDataTypes.Text = Ixrolia.Dormemex.Globals.Memory.TYPESTAB;
		}
		
		private void NuevoBralaro() {
			BralaroFile = Dormemex.Properties.Strings.DCBralaro;
			BralaroFileDir = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
			
			RespaldarCodigos();
			
			ReinicializarBralaro();
			ucBralaro.scintillaBralaro.Text = "";
			
			ucCode.scintillaCode.Text = Ixrolia.Dormemex.Globals.Memory.CODGENTAB;
			ucIxrolia.scintillaIxrolia.Text = Ixrolia.Dormemex.Globals.Memory.IXROLIATAB;
			ucTypes.scintillaDataTypes.Text = Ixrolia.Dormemex.Globals.Memory.TYPESTAB;
		}
		
		private void NuevoTypes() {
			TypesFile = Dormemex.Properties.Strings.DCTipos;
			TypesFileDir = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
			
			RespaldarCodigos();
			
			ReinicializarTypes();
			ucTypes.scintillaDataTypes.Text = "";
			
			ucCode.scintillaCode.Text = Ixrolia.Dormemex.Globals.Memory.CODGENTAB;
			ucBralaro.scintillaBralaro.Text = Ixrolia.Dormemex.Globals.Memory.BRALAROTAB;
			ucIxrolia.scintillaIxrolia.Text = Ixrolia.Dormemex.Globals.Memory.IXROLIATAB;
		}
		
		void AbrirArchivo(string File, string FileName) {
			try {
                // Snapshots all editors before the branch that loads one of them. The other
                // editors are restored from this snapshot afterwards.
                Ixrolia.Dormemex.Globals.Memory.IXROLIATAB = ucIxrolia.scintillaIxrolia.Text;
                Ixrolia.Dormemex.Globals.Memory.CODGENTAB = ucCode.scintillaCode.Text;
                Ixrolia.Dormemex.Globals.Memory.BRALAROTAB = ucBralaro.scintillaBralaro.Text;
                Ixrolia.Dormemex.Globals.Memory.TYPESTAB = ucTypes.scintillaDataTypes.Text;
                
				Salida.txtSalida.Text += "\r\n["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.LOCAbriendoArch+" "+File+"...\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				// The branch is chosen by ordinal, case-sensitive extension match. A file that
				// matches none of the three, such as "x.txt", opens in the generated-code tab, and
				// no name or folder is recorded for it.
				if(File.EndsWith(".ixrolia", StringComparison.Ordinal)) {
					// The file is read before any name or title changes, so a failed read leaves
					// them on the file still shown.
					string Texto = FileGuru.OpenUTF8File(File);
					IxroliaFile = FileName;
					// Cuts the file name and the one separator before it off the full path. For
					// example, "C:\ws\a.ixrolia" (12 chars) with FileName "a.ixrolia" (6) gives
					// Substring(0, 12-6-1) = "C:\ws". This assumes FileName is exactly the tail of
					// File.
					IxroliaFileDir = File.Substring(0, File.Length-FileName.Length-1);

					ReinicializarIxrolia();
					ucIxrolia.scintillaIxrolia.Text = Texto;

					ucCode.scintillaCode.Text = Ixrolia.Dormemex.Globals.Memory.CODGENTAB;
					ucBralaro.scintillaBralaro.Text = Ixrolia.Dormemex.Globals.Memory.BRALAROTAB;
					ucTypes.scintillaDataTypes.Text = Ixrolia.Dormemex.Globals.Memory.TYPESTAB;
				}
				else {
					if(File.EndsWith(".bralaro", StringComparison.Ordinal)) {
						string Texto = FileGuru.OpenUTF8File(File);
						BralaroFile = FileName;
						BralaroFileDir = File.Substring(0, File.Length-FileName.Length-1);

						ReinicializarBralaro();
						ucBralaro.scintillaBralaro.Text = Texto;

						ucIxrolia.scintillaIxrolia.Text = Ixrolia.Dormemex.Globals.Memory.IXROLIATAB;
						ucCode.scintillaCode.Text = Ixrolia.Dormemex.Globals.Memory.CODGENTAB;
						ucTypes.scintillaDataTypes.Text = Ixrolia.Dormemex.Globals.Memory.TYPESTAB;
					}
					else {
						if(File.EndsWith(".dt", StringComparison.Ordinal)) {
							string Texto = FileGuru.OpenUTF8File(File);
							TypesFile = FileName;
							TypesFileDir = File.Substring(0, File.Length-FileName.Length-1);

							ReinicializarTypes();
							ucTypes.scintillaDataTypes.Text = Texto;

							ucIxrolia.scintillaIxrolia.Text = Ixrolia.Dormemex.Globals.Memory.IXROLIATAB;
							ucCode.scintillaCode.Text = Ixrolia.Dormemex.Globals.Memory.CODGENTAB;
							ucBralaro.scintillaBralaro.Text = Ixrolia.Dormemex.Globals.Memory.BRALAROTAB;
							Ixrolia.Dormemex.Globals.Memory.TYPESTAB = "";
						}
						else {
							// No file-name field is set here, so a later save of the generated
							// code does not suggest this name.
							ReinicializarCode();
							ucCode.scintillaCode.Text = FileGuru.OpenUTF8File(File);
							
							ucIxrolia.scintillaIxrolia.Text = Ixrolia.Dormemex.Globals.Memory.IXROLIATAB;
							ucBralaro.scintillaBralaro.Text = Ixrolia.Dormemex.Globals.Memory.BRALAROTAB;
							ucTypes.scintillaDataTypes.Text = Ixrolia.Dormemex.Globals.Memory.TYPESTAB;
						}
					}
				}
				
				Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.LOCOutputReady+".\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				// The tree is rebuilt after a successful open, so files added on disk since the
				// last refresh appear.
				Explorador.tvExplorador.Nodes[0].Nodes.Clear();
				Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IOUpdatingExplorer+"...\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				CargarExplorador();

                // The snapshot strings are emptied once they have been used, so stale text cannot
                // be restored later.
                Ixrolia.Dormemex.Globals.Memory.IXROLIATAB = "";
                Ixrolia.Dormemex.Globals.Memory.CODGENTAB = "";
                Ixrolia.Dormemex.Globals.Memory.BRALAROTAB = "";
                Ixrolia.Dormemex.Globals.Memory.TYPESTAB = "";

				System.GC.Collect();
			}
			catch(Exception Ex) {
				Salida.txtSalida.Text = Dormemex.Properties.Strings.IOErrorOpeningFile+": "+Ex.Message;
			}
		}
		
		/// <summary>
		/// Abre un archivo según el botón del área de trabajo.
		/// </summary>
		private void AbrirArchivoBoton() {
			OpenFileDialog openIxroliaFile = new OpenFileDialog();
			// The first filter shows all three kinds of code file together. The other filters show
			// one kind each.
			openIxroliaFile.Filter = Dormemex.Properties.Strings.DCAllCodeFiles+" (*.ixrolia, *.bralaro, *.dt)|*.ixrolia;*.bralaro;*.dt|"+Dormemex.Properties.Strings.DCCodigo+" (*.ixrolia)|*.ixrolia|"+
									Dormemex.Properties.Strings.DCBralaro+" (*.bralaro)|*.bralaro|"+
									Dormemex.Properties.Strings.DCTipos+" (*.dt)|*.dt";
    		openIxroliaFile.InitialDirectory = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
    		openIxroliaFile.RestoreDirectory = true;
    		
			if(openIxroliaFile.ShowDialog() == DialogResult.OK) {
				// SafeFileName is the name without its folder, which is the tail of FileName that
				// AbrirArchivo cuts off to find the folder.
				AbrirArchivo(openIxroliaFile.FileName, openIxroliaFile.SafeFileName);
			}
		}
		
		void AbrirArchivoExplorador(TreeNodeMouseClickEventArgs e) {
			try {
				// Image index 0 marks folders, which are skipped. Indices 1 (bralaro), 2 (ixrolia) and
				// 3 (dt) had their extension stripped in AgregarNodo, so it is appended again
				// below. Index 4 files kept their full name and are opened as they are.
				if(e.Node.ImageIndex > 0) {
					// FullPath joins node texts from the root with the tree's path separator. Only
					// when the root node's text is the literal replaced below does the result map
					// onto a path under the workspace.
					string filePath = e.Node.FullPath;
					// For nested files the node text is just the file name, because CargarNodo
					// made each child's text relative to its own folder.
					string fileName = e.Node.Text;
					filePath = filePath.Replace("Ixrolia Dormemex", Ixrolia.Dormemex.Globals.Memory.WORKSPACE);
					
					if(e.Node.ImageIndex == 2) {
						filePath += ".ixrolia";
						fileName = e.Node.Text+".ixrolia";
					}
					else {
						if(e.Node.ImageIndex == 1) {
							filePath += ".bralaro";
							fileName = e.Node.Text+".bralaro";
						}
						else {
							if(e.Node.ImageIndex == 3) {
								filePath += ".dt";
								fileName = e.Node.Text+".dt";
							}
						}
					}
					
					// For index 4 the path and name go through unchanged, so AbrirArchivo puts the
					// file in the generated-code tab.
					AbrirArchivo(filePath, fileName);
				}
			}
			catch(Exception exc) {
				// Unlike AbrirArchivo's own catch, this handler appends the error to the log.
				Salida.txtSalida.Text += "\r\n["+DateTime.Now.ToString()+"] "+Ixrolia.Dormemex.Globals.Local.LOC005_ERROR+" "+exc.Message+"...\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
			}
		}
		
		void AbrirArchivoWindowsExplorer(string File) {
			// Path.GetFileName returns the tail of File, which is the exact form that
			// AbrirArchivo's Substring needs.
			string fileName = Path.GetFileName(File);
			AbrirArchivo(File, fileName);
		}
		
		bool GuardarArchivo(string Ext, string File, string Datos) {
			try {
				// Every ".ext" in the file name is removed and a single one appended; the folder
				// part is kept. For example, "a" and "a.ixrolia" both become "a.ixrolia", and
				// "x.ixrolia.ixrolia" becomes "x.ixrolia". An empty Ext keeps the path exactly as chosen.
				int Corte = File.LastIndexOfAny(new char[] { '\\', '/' }) + 1;
				string Destino = string.IsNullOrEmpty(Ext) ? File : File.Substring(0, Corte)+File.Substring(Corte).Replace("."+Ext, "")+"."+Ext;
				
				Salida.txtSalida.Text += "\r\n["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IOSavingFile+" "+Destino+"...\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				// The returned bool tells callers whether this write succeeded. Only on true do
				// the callers update their name and folder fields.
				FileGuru.SaveUTF8File(Destino, Datos);
				
				Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IOFileSaved+".\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				
				// After a save the tree is rebuilt so that a newly created file appears in it.
				Explorador.tvExplorador.Nodes[0].Nodes.Clear();
				Salida.txtSalida.Text += "["+DateTime.Now.ToString()+"] "+Dormemex.Properties.Strings.IOUpdatingExplorer+"...\r\n";
				Salida.txtSalida.SelectionStart = Salida.txtSalida.Text.Length;
				Salida.txtSalida.ScrollToCaret();
				CargarExplorador();
				return true;
			}
			catch(Exception Ex) {
				Salida.txtSalida.Text = Dormemex.Properties.Strings.IOErrorSavingFile+": "+Ex.Message;
				return false;
			}
		}
		
		/// <summary>
		/// Guarda un archivo según el botón del área de trabajo.
		/// </summary>
		private void GuardarArchivoBoton() {
			// Saving dispatches on the selected tab. Pages 0 to 3 are, in order, Ixrolia, Bralaro, data
			// types and generated code, as added in the designer.
			if(tcMain.SelectedTab == tcMain.TabPages[0]) {
				GuardarArchivoIxrolia();
			}
			else {
				if(tcMain.SelectedTab == tcMain.TabPages[1]) {
					GuardarArchivoBralaro();
				}
				else {
					if(tcMain.SelectedTab == tcMain.TabPages[2]) {
						GuardarArchivoDataTypes();
					}
					else {
						// If no tab matches, nothing is saved.
						if(tcMain.SelectedTab == tcMain.TabPages[3]) {
							GuardarArchivoCode();
						}
					}
				}
			}
		}
		
		private void GuardarArchivoIxrolia() {
			SaveFileDialog saveIxroliaFile = new SaveFileDialog();

			saveIxroliaFile.Filter = Dormemex.Properties.Strings.DCCodigo+" (*.ixrolia)|*.ixrolia";
			// The dialog starts in the folder of the last file opened or saved of this kind, and
			// otherwise in the workspace.
			saveIxroliaFile.InitialDirectory = IxroliaFileDir;
			saveIxroliaFile.FileName = IxroliaFile;
			saveIxroliaFile.RestoreDirectory = true;
			
			// Name and folder change only when the dialog is confirmed and the file is saved.
			// The tab title is rewritten either way.
			if(saveIxroliaFile.ShowDialog() == DialogResult.OK && GuardarArchivo("ixrolia", saveIxroliaFile.FileName, ucIxrolia.scintillaIxrolia.Text)) {
				IxroliaFile = Path.GetFileName(saveIxroliaFile.FileName);
				IxroliaFileDir = Path.GetDirectoryName(saveIxroliaFile.FileName);
			}
			
			// On cancel or failure this restores the previous title, which may be the file name or
			// the default placeholder.
			tpIxrolia.Text = IxroliaFile;
		}
		
		private void GuardarArchivoBralaro() {
			SaveFileDialog saveBralaroFile = new SaveFileDialog();

			saveBralaroFile.Filter = Dormemex.Properties.Strings.DCBralaro+" (*.bralaro)|*.bralaro";
			saveBralaroFile.InitialDirectory = BralaroFileDir;
			saveBralaroFile.FileName = BralaroFile;
			saveBralaroFile.RestoreDirectory = true;
			
			// The Bralaro and data-type saves follow the same pattern as the Ixrolia save, each
			// with its own extension, fields and tab.
			if(saveBralaroFile.ShowDialog() == DialogResult.OK && GuardarArchivo("bralaro", saveBralaroFile.FileName, ucBralaro.scintillaBralaro.Text)) {
				BralaroFile = Path.GetFileName(saveBralaroFile.FileName);
				BralaroFileDir = Path.GetDirectoryName(saveBralaroFile.FileName);
			}
			
			tpBralaro.Text = BralaroFile;
		}
		
		private void GuardarArchivoDataTypes() {
			SaveFileDialog saveDTFile = new SaveFileDialog();

			saveDTFile.Filter = Dormemex.Properties.Strings.DCTipos+" (*.dt)|*.dt";
			saveDTFile.InitialDirectory = TypesFileDir;
			saveDTFile.FileName = TypesFile;
			saveDTFile.RestoreDirectory = true;
			
			if(saveDTFile.ShowDialog() == DialogResult.OK && GuardarArchivo("dt", saveDTFile.FileName, ucTypes.scintillaDataTypes.Text)) {
				TypesFile = Path.GetFileName(saveDTFile.FileName);
				TypesFileDir = Path.GetDirectoryName(saveDTFile.FileName);
			}
			
			tpDT.Text = TypesFile;
		}
		
		void GuardarArchivoCode() {
			SaveFileDialog saveCodeFile = new SaveFileDialog();
			// Generated code has no remembered name or folder, so the dialog always starts in the
			// workspace with "Code.txt".
			saveCodeFile.InitialDirectory = Ixrolia.Dormemex.Globals.Memory.WORKSPACE;
			saveCodeFile.FileName = "Code.txt";
			saveCodeFile.RestoreDirectory = true;
			
			if(saveCodeFile.ShowDialog() == DialogResult.OK) {
				// The empty extension keeps the chosen path unchanged. The returned result is not
				// used, because no field depends on it.
				GuardarArchivo("", saveCodeFile.FileName, ucCode.scintillaCode.Text);
			}
		}

		#endregion
	}
}
