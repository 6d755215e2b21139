/*
 * Starts the main window with no local.conf and one file in the workspace. It then checks the
 * startup banner in the output panel, the four tab titles, that local.conf exists again, and that
 * the explorer tree lists the workspace file under its root node.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DormemexTests
{
    public class ArranqueTests
    {
        [Fact]
        public void LaVentanaArrancaConSalidaPestanasConfiguracionYExplorador()
        {
            // Removing local.conf first means the later File.Exists check shows that the window
            // wrote it during startup.
            File.Delete(Path.Combine(Entorno.Home, "Ixrolia Dormemex", "local.conf"));
            File.WriteAllText(Entorno.Real(Entorno.EnWorkspace("arranque.txt")), "x");
            using (var gui = Entorno.NuevaVentana())
            {
                string salida = Entorno.Salida(gui);
                Assert.StartsWith("[Ixrolia Dormemex v1.0.1]", salida);
                Assert.Contains("Listo.", salida);

                var tabs = Entorno.Campo<TabControl>(gui, "tcMain");
                Assert.Equal(new[] { "Código Ixrolia", "Plantilla Bralaro", "Tipos de Datos", "Código Generado" },
                             new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text, tabs.TabPages[3].Text });

                Assert.True(File.Exists(Path.Combine(Entorno.Home, "Ixrolia Dormemex", "local.conf")));
                var raiz = Entorno.Campo<Dormemex.UCExplorador>(gui, "Explorador").tvExplorador.Nodes[0];
                Assert.Equal("Ixrolia Dormemex", raiz.Text);
                Assert.Contains(raiz.Nodes.Cast<TreeNode>(), n => n.Text == "arranque.txt");
            }
        }
    }
}
