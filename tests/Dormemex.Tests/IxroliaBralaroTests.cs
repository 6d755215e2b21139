/*
 * Checks the IXROLIA schema reader and the BRALARO template generator, both from the window
 * toolbar and by calling Lector and Generador directly. Many of the same inputs also go through
 * the reader and generator under global::Dormemex, which must give identical results. Readers keep
 * parsed tables and SET values in static state and report failures through Memory.ERROR. So each
 * generation first reads a schema, and when both readers get the same input, the first one's
 * result is checked before the second overwrites it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScintillaNet;
using Xunit;
using Lector = Ixrolia.Dormemex.Ixrolia.Interpreter;
using Generador = Ixrolia.Dormemex.Bralaro.Interpreter.CodeGenerator;

namespace DormemexTests
{
    /// <summary>
    /// Running IXROLIA code and generating from BRALARO templates: in the window, in the program's
    /// reader and generator, and in the other version's library.
    /// </summary>
    public class IxroliaBralaroTests
    {
        /// <summary>
        /// Clientes declares Nombre before its primary Id, while Pedidos has no primary key and its
        /// foreign key is on the last column. As a result, loops that pick the primary column, or
        /// else the first one, take different paths for each table.
        /// </summary>
        public const string Esquema =
            "SET DATABASE AS Tienda;\n" +
            "SET DB_SERVER AS 127.0.0.1;\n" +
            "SET DB_USER AS ventas;\n" +
            "SET DB_USER_PASS AS clave;\n" +
            "/* Clientes */\n" +
            "TABLE [Clientes](\n" +
            "    Nombre VARCHAR(50) NULL;\n" +
            "    Id INT NOT NULL;\n" +
            "    IDENTITY ON Id;\n" +
            "    PRIMARY KEY Id;\n" +
            ")\n" +
            "/* Pedidos */\n" +
            "TABLE [Pedidos](\n" +
            "    Numero INT NOT NULL;\n" +
            "    Total DECIMAL(10,2) NOT NULL;\n" +
            "    Cliente INT NOT NULL;\n" +
            "    FOREIGN KEY Cliente FROM Clientes;\n" +
            ")\n";

        /// <summary>
        /// Reads Esquema again before every generation, because an earlier test may have left other
        /// tables in the reader's static state.
        /// </summary>
        static string Generar(string Plantilla)
        {
            Assert.True(Lector.Database.ReadIxrolia(Esquema), global::Ixrolia.Dormemex.Globals.Memory.ERROR);
            return Generador.Generate(Plantilla);
        }

        /// <summary>
        /// A SET using IS instead of AS fails the run, and the output panel shows Error: followed
        /// by the reader's ERROR 004 message.
        /// </summary>
        [Fact]
        public void EjecutarIxroliaDesdeLaBarraCargaElEsquemaOInformaElError()
        {
            using (var gui = Entorno.NuevaVentana())
            {
                Entorno.Editor(gui, "ucIxrolia", "scintillaIxrolia").Text = Esquema;
                Entorno.Clic(gui, "tsbRunIxrolia");
                Assert.Contains("] Código Ixrolia ejecutado.", Entorno.Salida(gui));
                Assert.Equal(new[] { "Clientes", "Pedidos" }, Lector.Database.DataMatrix.Select(t => t.Name).ToArray());

                Entorno.Editor(gui, "ucIxrolia", "scintillaIxrolia").Text = "SET DATABASE IS Tienda";
                Entorno.Clic(gui, "tsbRunIxrolia");
                Assert.Contains("] Error: ERROR 004: SET instruction missing 'AS'..", Entorno.Salida(gui));
            }
        }

        [Fact]
        public void GenerarDesdeLaBarraLlenaElCodigoGeneradoOInformaElError()
        {
            // SCINTILLA names the language given to the generated-code editor, and INT and VARCHAR
            // map IXROLIA types to output types.
            File.WriteAllText(Entorno.Real(Entorno.EnWorkspace("csharp.dt")), "SCINTILLA=cs;\nINT=int;\nVARCHAR=string;\n");
            using (var gui = Entorno.NuevaVentana())
            {
                var codigo = Entorno.Editor(gui, "ucCode", "scintillaCode");
                var pestanas = Entorno.Campo<TabControl>(gui, "tcMain");
                Entorno.Editor(gui, "ucIxrolia", "scintillaIxrolia").Text = Esquema;
                Entorno.Clic(gui, "tsbRunIxrolia");
                // For each table the template prints the mapped type of the primary column, or of
                // the first column when there is none, then the table name. Clientes gives int
                // from Id, and Pedidos gives int from Numero.
                Entorno.Editor(gui, "ucBralaro", "scintillaBralaro").Text =
                    "@B_DEFINE_DATA_TYPES[@B]csharp.dt[@EB]@B_LOOP_DB@B_LOOP_TABLE_PRIMARY_OR_FIRST[@B]@B_NULL[@EB]@B_DATATYPE@EB_LOOP_TABLE_PRIMARY_OR_FIRST @B_TABLENAME;\n@EB_LOOP_DB";
                Entorno.Clic(gui, "tsbGenCode");
                Assert.Equal("int Clientes;\nint Pedidos;\n", codigo.Text);
                Assert.Equal("cs", codigo.ConfigurationManager.Language);
                Assert.Equal(3, pestanas.SelectedIndex);
                Assert.Contains("]Código generado.", Entorno.Salida(gui));

                // When generation fails, the generated-code editor keeps its previous text and the
                // selected tab stays put; a success, by contrast, switched to tab 3.
                pestanas.SelectedIndex = 1;
                Entorno.Editor(gui, "ucBralaro", "scintillaBralaro").Text = "@B_LOOP_DB @B_TABLENAME";
                Entorno.Clic(gui, "tsbGenCode");
                Assert.Contains("]Error: Loop de base de datos sin final [@EB_LOOP_DB]", Entorno.Salida(gui));
                Assert.Equal("int Clientes;\nint Pedidos;\n", codigo.Text);
                Assert.Equal(1, pestanas.SelectedIndex);
            }
        }

        /// <summary>
        /// A conditional whose second branch is empty marks primary columns with *, so Id is the
        /// only column that gets one.
        /// </summary>
        [Fact]
        public void LaLibreriaDeLaOtraVersionLeeYGenera()
        {
            Assert.True(global::Dormemex.Ixrolia.Reader.Database.ReadIxrolia(Esquema), global::Ixrolia.Dormemex.Globals.Memory.ERROR);
            string codigo = global::Dormemex.Bralaro.Generator.CodeGenerator.Generate(
                "@B_DATABASE\n@B_LOOP_DB@B_TABLENAME(@B_LOOP_TABLE[@B], [@EB]@B_COLNAME@B_IS_PRIMARY[@B]*|[@EB]@EB_LOOP_TABLE)\n@EB_LOOP_DB");
            Assert.Equal("Tienda\nClientes(Nombre, Id*)\nPedidos(Numero, Total, Cliente)\n", codigo);
            Assert.Equal(ConDatosYDosPrimarias, global::Dormemex.Bralaro.Generator.CodeGenerator.Generate(PlantillaConDatosYDosPrimarias));
        }

        /// <summary>A loop with no separator: a data length before @B_IS_NULL, and two @B_IS_PRIMARY.</summary>
        const string PlantillaConDatosYDosPrimarias =
            "@B_LOOP_DB@B_LOOP_TABLE@B_COLNAME@B_HAVE_DATALENGTH[@B](@B_DATALENGTH)|[@EB]@B_IS_NULL[@B]?|![@EB]@B_IS_PRIMARY[@B]P|p[@EB]@B_IS_PRIMARY[@B]K|k[@EB];@EB_LOOP_TABLE\n@EB_LOOP_DB";
        /// <summary>
        /// Traced: Nombre VARCHAR(50) NULL gives (50), ?, p and k. Id INT NOT NULL has no data
        /// length and is primary, giving !PK. DECIMAL(10,2) counts as having no data length, so
        /// Total prints none.
        /// </summary>
        const string ConDatosYDosPrimarias = "Nombre(50)?pk;Id!PK;\nNumero!pk;Total!pk;Cliente!pk;\n";

        /// <summary>
        /// A has no primary key, but B's RefA points to it, so A's related loop yields B.RefA with
        /// F; B and C have no related tables. The bracketed part lists non-primary columns, and it
        /// is empty for C, whose only column is primary.
        /// </summary>
        [Fact]
        public void AmbosGeneradoresRecorrenRelacionadasSinPrimariaYTablasSinColumnasNoPrimarias()
        {
            const string Codigo = "TABLE [A](\n    Nombre VARCHAR(5) NULL;\n)\nTABLE [B](\n    Id INT NOT NULL;\n    RefA INT NULL;\n    PRIMARY KEY Id;\n    FOREIGN KEY RefA FROM A;\n)\n" +
                                  "TABLE [C](\n    Id INT NOT NULL;\n    PRIMARY KEY Id;\n)\n";
            const string Plantilla = "@B_LOOP_DB@B_TABLENAME:@B_LOOP_TABLES_RELATIONED[@B],[@EB]@B_FOREIGN_TABLE.@B_COLNAME@B_IS_FOREIGN[@B]F|f[@EB]@EB_LOOP_TABLES_RELATIONED" +
                                     "[@B_LOOP_TABLE_NON_PRIMARY[@B],[@EB]@B_COLNAME@EB_LOOP_TABLE_NON_PRIMARY];@EB_LOOP_DB";
            Assert.True(Lector.Database.ReadIxrolia(Codigo), global::Ixrolia.Dormemex.Globals.Memory.ERROR);
            Assert.Equal("A:B.RefAF[Nombre];B:[RefA];C:[];", Generador.Generate(Plantilla));
            Assert.True(global::Dormemex.Ixrolia.Reader.Database.ReadIxrolia(Codigo), global::Ixrolia.Dormemex.Globals.Memory.ERROR);
            Assert.Equal("A:B.RefAF[Nombre];B:[RefA];C:[];", global::Dormemex.Bralaro.Generator.CodeGenerator.Generate(Plantilla));
        }

        /// <summary>
        /// Nombre, declared first in Clientes, stays non-primary and nullable while Id is primary
        /// and identity. DECIMAL(10,2) splits into precision 10 and scale 2, and VARCHAR(50) into
        /// length 50.
        /// </summary>
        [Fact]
        public void AmbosLectoresEncuentranLlavesIdentidadYForaneasHastaLaUltimaColumna()
        {
            Assert.True(Lector.Database.ReadIxrolia(Esquema));
            var clientes = Lector.Database.DataMatrix[0].Columns;
            var pedidos = Lector.Database.DataMatrix[1].Columns;
            Assert.Equal(new[] { false, true, true, true }, new[] { clientes[0].Primary, clientes[1].Primary, clientes[1].Identity, clientes[0].Nullable });
            Assert.Equal(new object[] { true, "Clientes", false, 50, 10, 2 },
                         new object[] { pedidos[2].Foreign, pedidos[2].ForeignTable, pedidos[2].Nullable, clientes[0].DataLength, pedidos[1].DataPrecision, pedidos[1].DataScale });
            Assert.Equal(new[] { "Tienda", "127.0.0.1", "ventas", "clave" },
                         new[] { Lector.Parameters.DATABASE, Lector.Parameters.DB_SERVER, Lector.Parameters.DB_USER, Lector.Parameters.DB_USER_PASS });

            Assert.True(global::Dormemex.Ixrolia.Reader.Database.ReadIxrolia(Esquema));
            var otros = global::Dormemex.Ixrolia.Reader.Database.DataMatrix;
            Assert.Equal(new object[] { true, true, true, "Clientes", 10, 2 },
                         new object[] { otros[0].Columns[1].Primary, otros[0].Columns[1].Identity, otros[1].Columns[2].Foreign, otros[1].Columns[2].ForeignTable,
                                        otros[1].Columns[1].DataPrecision, otros[1].Columns[1].DataScale });
        }

        /// <summary>
        /// Several cases at once: the doubled ; after PrimaryPhone is an empty statement that adds
        /// no column, and a column whose name begins with Primary is still a column. VARCHAR(MAX)
        /// is stored as length -1, and table B starts right after A's closing parenthesis.
        /// </summary>
        [Fact]
        public void AmbosLectoresLeenTablasSeguidasSentenciasVaciasYLargoMax()
        {
            const string Codigo = "TABLE [A](\n    PrimaryPhone INT NOT NULL;;\n    Nota VARCHAR(MAX) NULL;\n    PRIMARY KEY PrimaryPhone;\n)\n" +
                                  "TABLE [B](\n    Id INT NULL;\n)\n";
            Assert.True(Lector.Database.ReadIxrolia(Codigo), global::Ixrolia.Dormemex.Globals.Memory.ERROR);
            var a = Lector.Database.DataMatrix[0];
            Assert.Equal(new object[] { 2, "PrimaryPhone", true, "Nota", -1, "B" },
                         new object[] { a.Columns.Length, a.Columns[0].Name, a.Columns[0].Primary, a.Columns[1].Name, a.Columns[1].DataLength, Lector.Database.DataMatrix[1].Name });

            Assert.True(global::Dormemex.Ixrolia.Reader.Database.ReadIxrolia(Codigo), global::Ixrolia.Dormemex.Globals.Memory.ERROR);
            var otra = global::Dormemex.Ixrolia.Reader.Database.DataMatrix[0];
            Assert.Equal(new object[] { 2, true, -1, "B" },
                         new object[] { otra.Columns.Length, otra.Columns[0].Primary, otra.Columns[1].DataLength, global::Dormemex.Ixrolia.Reader.Database.DataMatrix[1].Name });
        }

        /// <summary>
        /// Each reader must return false and leave a message in Memory.ERROR that starts with the
        /// listed code. The first reader's message is checked before the second reader overwrites
        /// it.
        /// </summary>
        [Theory]
        [InlineData("/* uno */ TABLE [A]( Id INT NULL */;\n)", "ERROR 001")]
        [InlineData("SET DATABASE", "ERROR 002")]
        [InlineData("SET COLOR AS azul", "ERROR 003")]
        [InlineData("SET DATABASE IS Tienda", "ERROR 004")]
        [InlineData("TABLE [A](\n Id INT;\n)", "ERROR 005")]
        [InlineData("TABLE [A](\n Id INT NULL;\n Nombre VARCHAR(5) QUIZA;\n)", "ERROR 005")]
        [InlineData("TABLE [A](\n Id INT NULL;\n FOREIGN KEY Id TO B;\n)", "ERROR 006")]
        [InlineData("TABLE [A](\n Id INT NULL;\n FOREIGN KEY Id;\n)", "ERROR 007")]
        [InlineData("TABLE [A](\n Id INT NULL;\n Nombre;\n)", "ERROR GEN")]
        public void CadaErrorDelLectorSeInforma(string Codigo, string Error)
        {
            Assert.False(Lector.Database.ReadIxrolia(Codigo));
            Assert.StartsWith(Error, global::Ixrolia.Dormemex.Globals.Memory.ERROR);
            Assert.False(global::Dormemex.Ixrolia.Reader.Database.ReadIxrolia(Codigo));
            Assert.StartsWith(Error, global::Ixrolia.Dormemex.Globals.Memory.ERROR);
        }

        [Fact]
        public void LosCiclosRecorrenTablasYColumnasConSuSeparador()
        {
            Assert.Equal("Tienda 127.0.0.1 ventas clave\nClientes(Nombre:0, Id:1)\nPedidos(Numero:0, Total:1, Cliente:2)\n",
                Generar("@B_DATABASE @B_DB_SERVER @B_DB_USER @B_DB_USER_PASS\n@B_LOOP_DB@B_TABLENAME(@B_LOOP_TABLE[@B], [@EB]@B_COLNAME:@B_ITERATION@EB_LOOP_TABLE)\n@EB_LOOP_DB"));

            Assert.Equal("Clientes np[Nombre] pa[Id] pf[Id] rel[Pedidos.Cliente]\nPedidos np[Numero,Total,Cliente] pa[Numero,Total,Cliente] pf[Numero] rel[]\n",
                Generar("@B_LOOP_DB@B_TABLENAME np[@B_LOOP_TABLE_NON_PRIMARY[@B],[@EB]@B_COLNAME@EB_LOOP_TABLE_NON_PRIMARY]" +
                        " pa[@B_LOOP_TABLE_PRIMARY_OR_ALL[@B],[@EB]@B_COLNAME@EB_LOOP_TABLE_PRIMARY_OR_ALL]" +
                        " pf[@B_LOOP_TABLE_PRIMARY_OR_FIRST[@B],[@EB]@B_COLNAME@EB_LOOP_TABLE_PRIMARY_OR_FIRST]" +
                        " rel[@B_LOOP_TABLES_RELATIONED[@B],[@EB]@B_FOREIGN_TABLE.@B_FOREIGN_TABLE_COLNAME@EB_LOOP_TABLES_RELATIONED]\n@EB_LOOP_DB"));
        }

        /// <summary>
        /// With recursivity on, a loop nested inside the same kind of loop restarts over its full
        /// range. Each outer table prints both table names, and the inner column loop prints 0+1
        /// for the two Clientes columns and 0+1+2 for the three Pedidos columns.
        /// </summary>
        [Fact]
        public void LosCiclosAnidadosSeExpandenConRecursividad()
        {
            Assert.Equal("(ClientesPedidos)(ClientesPedidos)Nombre=0+1;Id=0+1|Numero=0+1+2;Total=0+1+2;Cliente=0+1+2|",
                Generar("@B_SET_RECURSIVITY_ON@B_LOOP_DB(@B_LOOP_DB@B_TABLENAME@EB_LOOP_DB)@EB_LOOP_DB" +
                        "@B_LOOP_DB@B_LOOP_TABLE[@B];[@EB]@B_COLNAME=@B_LOOP_TABLE[@B]+[@EB]@B_ITERATION@EB_LOOP_TABLE@EB_LOOP_TABLE|@EB_LOOP_DB"));
        }

        /// <summary>
        /// Each conditional takes two branches split by |. Clientes is referenced by Pedidos, hence
        /// O, and Pedidos holds the foreign key, hence F. The CODE tags print their text only when
        /// the table has that key, so Pedidos leaves blanks before fk=Cliente.
        /// </summary>
        [Fact]
        public void CadaCondicionalEligeSusDosRamas()
        {
            Assert.Equal("Clientes PIfO pk=Id id=Id : Nombre=pifN50 Id=PIfn-\nPedidos piFo   fk=Cliente: Numero=pifn- Total=pifn- Cliente=piFn-\n",
                Generar("@B_LOOP_DB@B_TABLENAME @B_HAVE_PRIMARY[@B]P|p[@EB]@B_HAVE_IDENTITY[@B]I|i[@EB]@B_HAVE_FOREIGN[@B]F|f[@EB]@B_HAVE_FOREIGN_OUT[@B]O|o[@EB]" +
                        " @B_PRIMARY_CODE[@B]pk=@B_PRIMARY[@EB] @B_IDENTITY_CODE[@B]id=@B_IDENTITY[@EB] @B_FOREIGN_CODE[@B]fk=@B_FOREIGN[@EB]: " +
                        "@B_LOOP_TABLE[@B] [@EB]@B_COLNAME=@B_IS_PRIMARY[@B]P|p[@EB]@B_IS_IDENTITY[@B]I|i[@EB]@B_IS_FOREIGN[@B]F|f[@EB]" +
                        "@B_IS_NULL[@B]N|n[@EB]@B_HAVE_DATALENGTH[@B]@B_DATALENGTH|-[@EB]@EB_LOOP_TABLE\n@EB_LOOP_DB"));
            Assert.Equal(ConDatosYDosPrimarias, Generar(PlantillaConDatosYDosPrimarias));
        }

        [Fact]
        public void LosCincoNivelesDeTiposSeLeenDeSusArchivos()
        {
            Directory.CreateDirectory(Entorno.Real(Entorno.EnWorkspace("Tipos")));
            string[] enteros = { "int", "Integer", "number", "i32", "long" };
            string plantilla = "";
            for (int nivel = 1; nivel <= 5; nivel++)
            {
                File.WriteAllText(Entorno.Real(Entorno.EnWorkspace("Tipos\\n" + nivel + ".dt")), "INT=" + enteros[nivel - 1] + ";\nsin igual;\n");
                string digito = nivel == 1 ? "" : nivel.ToString();
                plantilla += "@B_" + digito + "DEFINE_DATA_TYPES[@B]Tipos\\n" + nivel + ".dt[@EB]";
            }
            string codigo = Generar(plantilla + "@B_LOOP_DB@B_LOOP_TABLE[@B];[@EB]@B_COLNAME:@B_IXROLIA_DATATYPE>@B_DATATYPE,@B_2DATATYPE,@B_3DATATYPE,@B_4DATATYPE,@B_5DATATYPE@EB_LOOP_TABLE|@EB_LOOP_DB");
            Assert.Contains("Id:INT>int,Integer,number,i32,long|", codigo);
            // The level-5 table stays loaded after generation, and the lowercase name int still
            // finds its INT entry.
            Assert.Equal("long", global::Ixrolia.Dormemex.Globals.DataTypes.GetDataType(5, "int"));
        }

        [Theory]
        [InlineData("@B_LOOP_DB @B_TABLENAME", "BralaroNonEndingLoopException", "Loop de base de datos sin final")]
        [InlineData("@B_LOOP_DB@B_LOOP_TABLE[@B],[@EB]@B_COLNAME@EB_LOOP_DB", "BralaroNonEndingLoopException", "Ciclo de tabla sin final")]
        [InlineData("@B_LOOP_DB@B_LOOP_TABLE[@B],[@EB]a@B_LOOP_TABLE[@B],[@EB]b@EB_LOOP_TABLE@EB_LOOP_TABLE@EB_LOOP_DB", "BralaroNonEndingLoopException", "Loop de tabla sin final")]
        [InlineData("@B_LOOP_DB@EB_LOOP_DB", "BralaroNonContentLoopException", "ERROR: Las etiquetas @B_LOOP_DB y @EB_LOOP_DB no tienen contenido")]
        [InlineData("@B_LOOP_DB@B_HAVE_PRIMARY[@B]solo[@EB]@EB_LOOP_DB", "BralaroNeedsParametersException", "Solo se permiten 2 parámetros la instrucción @B_HAVE_PRIMARY")]
        [InlineData("@B_LOOP_DB@B_PRIMARY_CODE[@B]@EB_LOOP_DB", "BralaroNeedsParametersException", "Faltan parámetros para ejecutar la instrucción @B_PRIMARY_CODE")]
        public void LosErroresDelGeneradorSeLanzan(string Plantilla, string Tipo, string Mensaje)
        {
            var error = Assert.ThrowsAny<Exception>(() => Generar(Plantilla));
            Assert.Equal(Tipo, error.GetType().Name);
            Assert.StartsWith(Mensaje, error.Message);
        }
    }
}
