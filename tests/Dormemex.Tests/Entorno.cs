/*
 * Shared helpers for the window tests: an emptied home folder, workspace path conversion, opening
 * the main window, and reflection access to its non-public fields and methods. Test
 * parallelization is turned off for the whole assembly, because the tests share static program
 * state and one home folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DormemexTests
{
    /// <summary>
    /// Starts from an empty HOME (test.runsettings points it at a temporary folder) and reaches the window's private members the way its own handlers do.
    /// </summary>
    public static class Entorno
    {
        /// <summary>
        /// Resolved once from the Personal folder. The static constructor empties it before any
        /// helper runs.
        /// </summary>
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        static Entorno()
        {
            // The recursive delete below runs only if this assertion passes, so a Home outside
            // /tmp/ throws before anything is removed.
            Assert.StartsWith("/tmp/", Home);
            if (Directory.Exists(Home))
                Directory.Delete(Home, true);
            Directory.CreateDirectory(Path.Combine(Home, "Ixrolia Dormemex"));
        }

        public static string Workspace
        {
            get { return Ixrolia.Dormemex.Globals.Memory.WORKSPACE; }
        }

        /// <summary>The workspace path as the program writes it, with backslashes.</summary>
        public static string EnWorkspace(string Nombre)
        {
            // For example, workspace W and arranque.txt give W\arranque.txt, which Real turns into
            // W/arranque.txt.
            return Workspace + "\\" + Nombre;
        }

        /// <summary>The same file as the test process reads it.</summary>
        public static string Real(string Ruta)
        {
            return Ruta.Replace('\\', '/');
        }

        public static Dormemex.GUI NuevaVentana(string Archivo = null)
        {
            string w = Workspace;
            var gui = new Dormemex.GUI(Archivo);
            gui.Show();
            // Lets queued window messages run, so pending startup work is handled before a test
            // inspects the window.
            Application.DoEvents();
            return gui;
        }

        public static T Campo<T>(object Objeto, string Nombre)
        {
            // Looks the field up on the object's runtime type, public or not. A name that does not
            // match makes GetField return null, and the call then throws NullReferenceException.
            return (T)Objeto.GetType().GetField(Nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Objeto);
        }

        public static object Llamar(object Objeto, string Metodo, params object[] Argumentos)
        {
            return Objeto.GetType().GetMethod(Metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Objeto, Argumentos);
        }

        public static string Salida(Dormemex.GUI Gui)
        {
            return Campo<Dormemex.UCSalida>(Gui, "Salida").txtSalida.Text;
        }

        public static ScintillaNet.Scintilla Editor(Dormemex.GUI Gui, string Control, string Nombre)
        {
            return Campo<ScintillaNet.Scintilla>(Campo<UserControl>(Gui, Control), Nombre);
        }

        public static void Clic(Dormemex.GUI Gui, string Boton)
        {
            Campo<ToolStripItem>(Gui, Boton).PerformClick();
        }
    }
}
