/*
 * Drives the Dormemex main window through its own handlers, using the Entorno helper to reach
 * private fields and methods by name. Each test builds a fresh window, then clicks toolstrip items
 * or invokes handlers such as AbrirArchivo and GuardarArchivo. It checks editor text, tab titles,
 * explorer nodes and the output text. Files are written into the workspace before the window is
 * created or the handler is called, so the explorer and the handlers can find them. The language
 * test reuses one local.conf across three windows in sequence, and its steps depend on that order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScintillaNet;
using Xunit;

namespace DormemexTests
{
    /// <summary>
    /// The main window's file, language and About actions, through the window's own handlers.
    /// </summary>
    public class VentanaTests
    {
        /// <summary>
        /// Each accessor reaches a Scintilla editor through its user-control field and inner field
        /// name; the tabs used below are Ixrolia 0, Bralaro 1, data types 2 and generated code 3.
        /// </summary>
        static Scintilla Ixrolia(Dormemex.GUI g) { return Entorno.Editor(g, "ucIxrolia", "scintillaIxrolia"); }
        static Scintilla Bralaro(Dormemex.GUI g) { return Entorno.Editor(g, "ucBralaro", "scintillaBralaro"); }
        static Scintilla Tipos(Dormemex.GUI g) { return Entorno.Editor(g, "ucTypes", "scintillaDataTypes"); }
        static Scintilla Codigo(Dormemex.GUI g) { return Entorno.Editor(g, "ucCode", "scintillaCode"); }

        static TabControl Pestanas(Dormemex.GUI g) { return Entorno.Campo<TabControl>(g, "tcMain"); }

        /// <summary>
        /// The first root node of the explorer tree, whose direct children are the workspace's
        /// top-level folders and files.
        /// </summary>
        static TreeNode Raiz(Dormemex.GUI g) { return Entorno.Campo<Dormemex.UCExplorador>(g, "Explorador").tvExplorador.Nodes[0]; }

        /// <summary>
        /// Creates the folder first, so a name like "zz\\interno.dt" also makes zz; returns the
        /// workspace form of the path, which the handlers and output messages use, not the real
        /// disk path.
        /// </summary>
        static string Escribir(string Nombre, string Texto)
        {
            string ruta = Entorno.EnWorkspace(Nombre);
            Directory.CreateDirectory(Path.GetDirectoryName(Entorno.Real(ruta)));
            File.WriteAllText(Entorno.Real(ruta), Texto);
            return ruta;
        }

        [Fact]
        public void NuevoVaciaSoloSuEditorYReponeElTitulo()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                // Opening a file first gives tab 0 a file title, so the check after New can show
                // the default title coming back.
                Entorno.Llamar(gui, "AbrirArchivo", Escribir("nuevo.ixrolia", "TABLE [A]( Id INT NULL; )"), "nuevo.ixrolia");
                Bralaro(gui).Text = "plantilla";
                Tipos(gui).Text = "INT=int;";
                Codigo(gui).Text = "codigo";
                Assert.Equal("nuevo.ixrolia", Pestanas(gui).TabPages[0].Text);

                // New on the Ixrolia toolbar clears only its own editor, while the other three
                // keep their text.
                Entorno.Clic(gui, "tsbIxrolia");
                Assert.Equal("", Ixrolia(gui).Text);
                Assert.Equal("Código Ixrolia", Pestanas(gui).TabPages[0].Text);
                Assert.Equal(new[] { "plantilla", "INT=int;", "codigo" }, new[] { Bralaro(gui).Text, Tipos(gui).Text, Codigo(gui).Text });

                Ixrolia(gui).Text = "ixrolia";
                // New for Bralaro also selects tab 1 and clears only that editor, so the Ixrolia
                // text set just before survives.
                Entorno.Clic(gui, "tsbBralaro");
                Assert.Equal(1, Pestanas(gui).SelectedIndex);
                Assert.Equal(new[] { "ixrolia", "", "INT=int;", "codigo" }, new[] { Ixrolia(gui).Text, Bralaro(gui).Text, Tipos(gui).Text, Codigo(gui).Text });

                Entorno.Clic(gui, "tsbTypes");
                Assert.Equal(2, Pestanas(gui).SelectedIndex);
                Assert.Equal(new[] { "ixrolia", "", "", "codigo" }, new[] { Ixrolia(gui).Text, Bralaro(gui).Text, Tipos(gui).Text, Codigo(gui).Text });
            }
        }

        [Fact]
        public void AbrirLlevaCadaArchivoALaPestanaDeSuExtension()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                // Each tuple pairs a file name with the tab its extension should select; .cs goes
                // to tab 3.
                var casos = new[] { Tuple.Create("a.ixrolia", 0), Tuple.Create("b.bralaro", 1), Tuple.Create("c.dt", 2), Tuple.Create("d.cs", 3) };
                foreach (var caso in casos)
                {
                    string ruta = Escribir(caso.Item1, "texto de " + caso.Item1);
                    Entorno.Llamar(gui, "AbrirArchivo", ruta, caso.Item1);
                    Assert.Equal(caso.Item2, Pestanas(gui).SelectedIndex);
                    Assert.Contains("Abriendo el archivo " + ruta + "...", Entorno.Salida(gui));
                    // Explorer nodes may drop the extension, so the match is by prefix:
                    // "a.ixrolia" starts with the node text "a".
                    Assert.Contains(Raiz(gui).Nodes.Cast<TreeNode>(), n => caso.Item1.StartsWith(n.Text));
                }
                Assert.Equal(new[] { "texto de a.ixrolia", "texto de b.bralaro", "texto de c.dt", "texto de d.cs" },
                             new[] { Ixrolia(gui).Text, Bralaro(gui).Text, Tipos(gui).Text, Codigo(gui).Text });
                // Tab 3 keeps "Código Generado" after opening d.cs, unlike the first three tabs,
                // which take the file name.
                Assert.Equal(new[] { "a.ixrolia", "b.bralaro", "c.dt", "Código Generado" },
                             Pestanas(gui).TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());

                // A missing file is reported in the output, which then starts with "Error al abrir
                // el archivo: ".
                Entorno.Llamar(gui, "AbrirArchivo", Entorno.EnWorkspace("no-existe.ixrolia"), "no-existe.ixrolia");
                Assert.StartsWith("Error al abrir el archivo: ", Entorno.Salida(gui));
            }
        }

        [Fact]
        public void UnArchivoDeLaLineaDeComandosSeAbreAlArrancar()
        {
            string ruta = Escribir("inicio.bralaro", "@B_DATABASE");
            // A path passed to NuevaVentana is opened during startup, so the asserts need no extra
            // call.
            using (var gui = Entorno.NuevaVentana(ruta))
            {
                Assert.Equal("@B_DATABASE", Bralaro(gui).Text);
                Assert.Equal("inicio.bralaro", Pestanas(gui).TabPages[1].Text);
                Assert.Equal(1, Pestanas(gui).SelectedIndex);
            }
        }

        [Fact]
        public void ElExploradorListaCarpetasPrimeroYElDobleClicAbreElArchivo()
        {
            // Files are written before the window exists because the explorer is filled when the
            // window starts.
            Escribir("zz\\interno.dt", "INT=int;");
            Escribir("aa.bralaro", "plantilla");
            Escribir("bb.txt", "notas");
            using (var gui = Entorno.NuevaVentana())
            {
                var raiz = Raiz(gui);
                var nodos = raiz.Nodes.Cast<TreeNode>().ToList();
                var zz = nodos.Single(n => n.Text == "zz");
                Assert.Equal(0, zz.ImageIndex);
                // Folders use image 0, so the last folder coming before the first non-folder
                // proves folders are listed first.
                Assert.True(nodos.FindLastIndex(n => n.ImageIndex == 0) < nodos.FindIndex(n => n.ImageIndex != 0));
                var interno = zz.Nodes.Cast<TreeNode>().Single();
                // A .dt file shows without its extension and with image 3; .bralaro uses 1,
                // .ixrolia 2, and .txt keeps its full name with image 4.
                Assert.Equal(new object[] { "interno", 3 }, new object[] { interno.Text, interno.ImageIndex });
                var bralaro = nodos.Single(n => n.Text == "aa");
                Assert.Equal(1, bralaro.ImageIndex);
                Assert.Equal(4, nodos.Single(n => n.Text == "bb.txt").ImageIndex);

                var arbol = Entorno.Campo<Dormemex.UCExplorador>(gui, "Explorador").tvExplorador;
                // OnNodeMouseDoubleClick is invoked directly on the tree with a click count of 2,
                // which raises the event the explorer handles.
                Entorno.Llamar(arbol, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(interno, MouseButtons.Left, 2, 0, 0));
                Assert.Equal("INT=int;", Tipos(gui).Text);
                Assert.Equal("interno.dt", Pestanas(gui).TabPages[2].Text);
                Assert.Contains("Abriendo el archivo " + Entorno.EnWorkspace("zz\\interno.dt"), Entorno.Salida(gui));

                // Double-clicking a folder opens nothing, so the data-types editor keeps the text
                // from interno.dt.
                Entorno.Llamar(arbol, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(zz, MouseButtons.Left, 2, 0, 0));
                Assert.Equal("INT=int;", Tipos(gui).Text);
            }
        }

        [Fact]
        public void GuardarDejaUnaSolaExtensionYRefrescaElExplorador()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                // The arguments are language, path and text; a path with no extension gets
                // ".ixrolia" appended.
                Entorno.Llamar(gui, "GuardarArchivo", "ixrolia", Entorno.EnWorkspace("guardado"), "TABLE [G]( Id INT NULL; )");
                Assert.Equal("TABLE [G]( Id INT NULL; )", File.ReadAllText(Entorno.Real(Entorno.EnWorkspace("guardado.ixrolia"))));
                Assert.Contains(Raiz(gui).Nodes.Cast<TreeNode>(), n => n.Text == "guardado" && n.ImageIndex == 2);

                // An extension that is already present is not doubled, so "doble.bralaro.bralaro"
                // is written as "doble.bralaro".
                Entorno.Llamar(gui, "GuardarArchivo", "bralaro", Entorno.EnWorkspace("doble.bralaro.bralaro"), "x");
                Assert.True(File.Exists(Entorno.Real(Entorno.EnWorkspace("doble.bralaro"))));
                Assert.False(File.Exists(Entorno.Real(Entorno.EnWorkspace("doble.bralaro.bralaro"))));

                // An empty language adds no extension, so "Code.txt" is written exactly as given.
                Entorno.Llamar(gui, "GuardarArchivo", "", Entorno.EnWorkspace("Code.txt"), "codigo");
                Assert.Equal("codigo", File.ReadAllText(Entorno.Real(Entorno.EnWorkspace("Code.txt"))));
                Assert.Contains("Archivo guardado.", Entorno.Salida(gui));
            }
        }

        [Fact]
        public void ElIdiomaCambiaLaInterfazYSeConservaAlReiniciar()
        {
            // The chosen culture is kept as plain text here, and each new window reads it back.
            string conf = Path.Combine(Entorno.Home, "Ixrolia Dormemex", "local.conf");
            using (var gui = Entorno.NuevaVentana())
            {
                // Switching to English retranslates menus, tooltips, tab titles and the global
                // localized strings, and writes "en-US" to local.conf.
                Entorno.Campo<ToolStripMenuItem>(gui, "tsmiEnglishenUS").PerformClick();
                Assert.Equal("File", Entorno.Campo<ToolStripMenuItem>(gui, "tsmiArchivo").Text);
                Assert.Equal("Open", Entorno.Campo<ToolStripItem>(gui, "tsbOpen").ToolTipText);
                Assert.Equal("Ixrolia Code", Pestanas(gui).TabPages[0].Text);
                Assert.Equal("Close", global::Ixrolia.Dormemex.Globals.Local.LOC085_CLOSE);
                Assert.Equal("en-US", File.ReadAllText(conf));
            }
            // This second window reads en-US from local.conf, so its generated-code tab already
            // starts in English.
            using (var gui = Entorno.NuevaVentana())
            {
                Assert.Equal("Generated Code", Pestanas(gui).TabPages[3].Text);
                Entorno.Campo<ToolStripMenuItem>(gui, "tsmiEspañolesCR").PerformClick();
                Assert.Equal("Archivo", Entorno.Campo<ToolStripMenuItem>(gui, "tsmiArchivo").Text);
                Assert.Equal("es-CR", File.ReadAllText(conf));
            }
            // An invalid culture makes the next window fall back to English and rewrite the file
            // with "en-US".
            File.WriteAllText(conf, "no/es-una-cultura");
            using (var gui = Entorno.NuevaVentana())
            {
                Assert.Equal("Languages", Entorno.Campo<ToolStripMenuItem>(gui, "tsmiLenguajes").Text);
                Assert.Equal("en-US", File.ReadAllText(conf));
                // Switching back to es-CR leaves Spanish in local.conf, which the other tests'
                // Spanish text checks rely on.
                Entorno.Campo<ToolStripMenuItem>(gui, "tsmiEspañolesCR").PerformClick();
            }
        }

        [Fact]
        public void AcercaDeMuestraVersionLicenciaYTercerosYSeCierra()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                string[] textos = null;
                bool cerrado = false;
                // The About dialog is modal, so clicking tsbAcerca blocks; this WinForms Timer
                // keeps ticking inside the dialog's message loop, which lets it read and close the
                // dialog.
                var reloj = new Timer { Interval = 100 };
                reloj.Tick += delegate
                {
                    var acerca = Application.OpenForms.OfType<Dormemex.About>().FirstOrDefault();
                    // Early ticks can come before the dialog exists or is shown, so the timer
                    // keeps polling until it is visible.
                    if (acerca == null || !acerca.Visible) return;
                    reloj.Stop();
                    textos = new[] { "label2", "lblLicencia", "lblTerceros", "textBox1", "btnCerrar" }
                        .Select(c => Entorno.Campo<Control>(acerca, c).Text).ToArray();
                    Entorno.Campo<Button>(acerca, "btnCerrar").PerformClick();
                    // The result is recorded here because the assertions can only run after the
                    // modal call returns.
                    cerrado = !acerca.Visible;
                };
                reloj.Start();
                Entorno.Clic(gui, "tsbAcerca");

                // This line is reached only after the modal dialog returns; textos stays null if
                // the timer never saw a visible About form.
                Assert.True(cerrado);
                Assert.Equal("Ixrolia Dormemex v1.0.1", textos[0]);
                Assert.Equal(global::Ixrolia.Dormemex.Globals.Local.LOC084_WEL_LICENSE, textos[1]);
                Assert.Contains("GNU GPL v3", textos[1]);
                Assert.StartsWith("Este software incluye", textos[2]);
                Assert.Contains("System.Resources.Extensions", textos[3]);
                Assert.Equal("Cerrar", textos[4]);
            }
        }

        [Fact]
        public void SalirCierraLaVentana()
        {
            // There is no using block because the exit menu item closes the window itself;
            // DoEvents pumps the pending messages before Visible is checked.
            var gui = Entorno.NuevaVentana();
            Entorno.Campo<ToolStripMenuItem>(gui, "tsmiSalir").PerformClick();
            Application.DoEvents();
            Assert.False(gui.Visible);
        }
    }
}
