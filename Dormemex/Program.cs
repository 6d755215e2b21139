using System;
using System.Windows.Forms;

namespace Dormemex {
	/// <summary>
	/// Punto de entrada de Ixrolia Dormemex.
	/// </summary>
	internal sealed class Program {
		/// <summary>
		/// Abre la ventana principal con el archivo dado en la línea de comandos, si lo hay.
		/// </summary>
		[STAThread]
		private static void Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new GUI(args.Length > 0 ? args[0] : null));
		}
	}
}
