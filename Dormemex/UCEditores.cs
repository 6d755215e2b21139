using System.Windows.Forms;

using ScintillaNet;

namespace Dormemex {
	/// <summary>
	/// Editor de código IXROLIA.
	/// </summary>
	public class UCIxrolia : UserControl {
		public Scintilla scintillaIxrolia;

		public UCIxrolia() {
			scintillaIxrolia = UCCode.AgregarEditor(this, "scintillaIxrolia");
		}
	}

	/// <summary>
	/// Editor de plantillas BRALARO.
	/// </summary>
	public class UCBralaro : UserControl {
		public Scintilla scintillaBralaro;

		public UCBralaro() {
			scintillaBralaro = UCCode.AgregarEditor(this, "scintillaBralaro");
		}
	}

	/// <summary>
	/// Editor de archivos de tipos de datos.
	/// </summary>
	public class UCTypes : UserControl {
		public Scintilla scintillaDataTypes;

		public UCTypes() {
			scintillaDataTypes = UCCode.AgregarEditor(this, "scintillaDataTypes");
		}
	}

	/// <summary>
	/// Editor del código generado.
	/// </summary>
	public class UCCode : UserControl {
		public Scintilla scintillaCode;

		public UCCode() {
			scintillaCode = AgregarEditor(this, "scintillaCode");
		}

		/// <summary>
		/// Crea un editor que llena el control.
		/// </summary>
		internal static Scintilla AgregarEditor(UserControl Control, string Nombre) {
			Scintilla Editor = new Scintilla();
			Editor.Dock = DockStyle.Fill;
			Editor.Name = Nombre;
			Control.Controls.Add(Editor);
			return Editor;
		}
	}
}
