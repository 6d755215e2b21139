/*
 * Drives the database assistant through its own controls, then checks three things: the IXROLIA
 * text it leaves in the main editor, the log lines in the output panel, and what the reader makes
 * of that text. The toolbar click only comes back after the assistant has closed, so each test
 * queues its work on a WinForms timer that fires while the dialog is open. The last test calls the
 * MSSQL helpers without the dialog, so it sets the connection in Memory itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixrolia.Dormemex.Generators;
using ScintillaNet;
using Xunit;
using Memoria = Ixrolia.Dormemex.Globals.Memory;
using Lector = Ixrolia.Dormemex.Ixrolia.Interpreter;

namespace DormemexTests
{
    /// <summary>
    /// The IXROLIA assistant against the SQL Server stand-in (stubs/SqlServer), which hands on to
    /// MariaDB's test database Tienda (tests/sqlserver/tienda.sql) with the login dormemex.
    /// </summary>
    public class AsistenteTests
    {
        /// <summary>
        /// Writes straight into the static Memory fields that the MSSQL helpers read, so these
        /// credentials stay set for anything that runs afterwards in the process.
        /// </summary>
        static void Conectar(string Clave)
        {
            Memoria.Server = "127.0.0.1";
            Memoria.User = "dormemex";
            Memoria.Pass = Clave;
        }

        /// <summary>
        /// Opens the assistant from the toolbar and, once it shows, lets Usar work it as a user
        /// would, then waits for it to close.
        /// </summary>
        static void UsarAsistente(Dormemex.GUI Gui, Action<Dormemex.IXROLIAAssistant> Usar)
        {
            // Polls every 100 ms. The first tick that finds the assistant visible stops the timer,
            // so Usar runs only once.
            var Reloj = new Timer { Interval = 100 };
            Reloj.Tick += delegate
            {
                var Asistente = Application.OpenForms.OfType<Dormemex.IXROLIAAssistant>().FirstOrDefault();
                if (Asistente == null || !Asistente.Visible) return;
                Reloj.Stop();
                Entorno.Campo<TextBox>(Asistente, "txtServer").Text = "127.0.0.1";
                Entorno.Campo<TextBox>(Asistente, "txtUser").Text = "dormemex";
                Entorno.Campo<TextBox>(Asistente, "txtPass").Text = "dormemex";
                Usar(Asistente);
                // Usar may already have closed the dialog. Otherwise, closing it here lets the
                // pending click on tsbDatabase return.
                if (Asistente.Visible)
                    Asistente.Close();
            };
            // The timer must already be running before the click, because the click does not
            // return while the assistant is open.
            Reloj.Start();
            Entorno.Clic(Gui, "tsbDatabase");
        }

        /// <summary>
        /// Order matters here. btnListDB must fill cbDatabase before Tienda can be selected, and
        /// the table goes into cbTable before rbSelectedTbl is checked. A null Tabla chooses every
        /// table, and button2 then starts the generation.
        /// </summary>
        static void Elegir(Dormemex.IXROLIAAssistant Asistente, string Tabla)
        {
            Entorno.Campo<Button>(Asistente, "btnListDB").PerformClick();
            Entorno.Campo<ComboBox>(Asistente, "cbDatabase").SelectedItem = "Tienda";
            if (Tabla == null)
                Entorno.Campo<RadioButton>(Asistente, "rbAllTbl").Checked = true;
            else
            {
                Entorno.Campo<ComboBox>(Asistente, "cbTable").SelectedItem = Tabla;
                Entorno.Campo<RadioButton>(Asistente, "rbSelectedTbl").Checked = true;
            }
            Entorno.Campo<Button>(Asistente, "button2").PerformClick();
        }

        static string Ixrolia(Dormemex.GUI Gui)
        {
            return Entorno.Editor(Gui, "ucIxrolia", "scintillaIxrolia").Text;
        }

        /// <summary>
        /// Generates all three tables. In the expected text each table's key lines follow its
        /// columns, FOREIGN KEY comes before PRIMARY KEY in Pedidos, and Notas has no key lines.
        /// The output panel logs one line per table and a closing line, and reading the text back
        /// must succeed.
        /// </summary>
        [Fact]
        public void ElAsistenteEscribeElCodigoIxroliaDeTodasLasTablasYElLectorLoLeeDeVuelta()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                UsarAsistente(gui, a => Elegir(a, null));
                string codigo = Ixrolia(gui);
                Assert.StartsWith(MSSQL.GetIxroliaHeaderCode(), codigo);
                Assert.Contains("SET DATABASE AS Tienda;", codigo);
                Assert.Contains("TABLE [Clientes](\n    Id INT NOT NULL;\n    Nombre VARCHAR(50) NOT NULL;\n    Correo VARCHAR(100) NULL;\n    IDENTITY ON Id;\n    PRIMARY KEY Id;\n)\n", codigo);
                Assert.Contains("TABLE [Pedidos](\n    Numero INT NOT NULL;\n    ClienteId INT NOT NULL;\n    Total DECIMAL(10,2) NULL;\n    Hora TIME(3) NULL;\n" +
                                "    Nota NVARCHAR(40) NULL;\n    IDENTITY ON Numero;\n    FOREIGN KEY ClienteId FROM Clientes;\n    PRIMARY KEY Numero;\n)\n", codigo);
                Assert.Contains("TABLE [Notas](\n    Texto VARCHAR(200) NULL;\n)\n", codigo);
                Assert.Contains("] Generando el código de la tabla Pedidos...", Entorno.Salida(gui));
                Assert.Contains("] Código Ixrolia generado.", Entorno.Salida(gui));

                Assert.True(Lector.Database.ReadIxrolia(codigo), Memoria.ERROR);
                var tablas = Lector.Database.DataMatrix;
                // The reader yields Clientes, Notas, Pedidos, so index 2 is Pedidos. Its Numero is
                // identity and primary, and its ClienteId is a foreign key to Clientes without
                // being primary.
                Assert.Equal(new[] { "Clientes", "Notas", "Pedidos" }, tablas.Select(t => t.Name).ToArray());
                var pedidos = tablas[2].Columns;
                Assert.Equal(new object[] { true, true, false, true, "Clientes", true },
                             new object[] { pedidos[0].Identity, pedidos[0].Primary, pedidos[1].Primary, pedidos[1].Foreign, pedidos[1].ForeignTable, pedidos[2].Nullable });
                // The server read back is the one UsarAsistente typed into txtServer.
                Assert.Equal("127.0.0.1", Lector.Parameters.DB_SERVER);
            }
        }

        /// <summary>
        /// With one table chosen, the whole editor text is exactly the header, a structure comment
        /// for Notas and its TABLE block. The chosen name is kept in Memory.DB_TABLE_SINGLE.
        /// </summary>
        [Fact]
        public void ElAsistenteEscribeUnaSolaTablaElegida()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                UsarAsistente(gui, a => Elegir(a, "Notas"));
                Assert.Equal(MSSQL.GetIxroliaHeaderCode() + "\n/* Structure for table 'Notas'*/\nTABLE [Notas](\n    Texto VARCHAR(200) NULL;\n)\n\n", Ixrolia(gui));
                Assert.Equal("Notas", Memoria.DB_TABLE_SINGLE);
            }
        }

        [Fact]
        public void SinBaseDeDatosOSinTablaElAsistenteNoGeneraNada()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                Entorno.Editor(gui, "ucIxrolia", "scintillaIxrolia").Text = "sin cambios";
                Memoria.GENERATING_IXROLIA = false;
                // Closes each visible form titled Error and counts it. It stops after one, so it
                // is started again before each click that should raise a message.
                var Cerrar = new Timer { Interval = 100 };
                int Avisos = 0;
                Cerrar.Tick += delegate
                {
                    var Mensaje = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error" && f.Visible);
                    if (Mensaje == null) return;
                    Cerrar.Stop();
                    Avisos++;
                    Mensaje.Close();
                };
                UsarAsistente(gui, a =>
                {
                    Cerrar.Start();
                    Entorno.Campo<Button>(a, "button2").PerformClick();

                    Entorno.Campo<Button>(a, "btnListDB").PerformClick();
                    // The second attempt picks Vacia with the single-table option and no table in
                    // cbTable. The first attempt, above, had no database listed at all.
                    Entorno.Campo<ComboBox>(a, "cbDatabase").SelectedItem = "Vacia";
                    Entorno.Campo<RadioButton>(a, "rbSelectedTbl").Checked = true;
                    Cerrar.Start();
                    Entorno.Campo<Button>(a, "button2").PerformClick();
                });
                Assert.Equal(2, Avisos);
                Assert.False(Memoria.GENERATING_IXROLIA);
                Assert.Equal("sin cambios", Ixrolia(gui));
            }
        }

        /// <summary>
        /// With the right password the helpers list databases and tables. For an unknown table,
        /// GetTableIXROLIACode returns text ending in the server's message instead of throwing.
        /// With a wrong password both lists come back null.
        /// </summary>
        [Fact]
        public void LasListasVienenDelServidorYUnaClaveErroneaNoDaLista()
        {
            Conectar("dormemex");
            Assert.Contains("Tienda", MSSQL.GetDatabases());
            Memoria.Database = "Tienda";
            Assert.Equal(new[] { "Clientes", "Notas", "Pedidos" }, MSSQL.GetTables());
            Assert.EndsWith("The object '[dbo].[NoExiste]' does not exist in database 'Tienda' or is invalid for this operation.", MSSQL.GetTableIXROLIACode("NoExiste"));

            Conectar("equivocada");
            Assert.Null(MSSQL.GetDatabases());
            Assert.Null(MSSQL.GetTables());
        }
    }
}
