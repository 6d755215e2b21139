/*
 * Holds the program's display text as static strings in two classes that do not touch each other
 * in the code shown. One class, Local, only declares empty string slots. The other, Help, uses its
 * static constructor to fill a set of Spanish help sections with HTML fragments, then joins them
 * in a fixed order into one HTML page stored in Contents. That constructor runs once, before the
 * first access to any static member of Help, so by the time a caller reads Contents every section
 * has been assigned and the page is complete.
 */
namespace Ixrolia.Dormemex.Globals
{

   /// <summary>
   /// Every field here starts as an empty string, not null. Code that reads one before anything
   /// assigns it gets zero-length text, so string members such as Length work and do not throw a
   /// NullReferenceException.
   /// </summary>
   public class Local
   {
      /// <summary>
      /// All twelve fields share one declaration and type. None of them is readonly or const, so
      /// any code can overwrite a value at runtime, and each later reader sees the replacement.
      /// Nothing in this class looks up a field by the number in its name; each is reached only by
      /// its full identifier.
      /// </summary>
      public static string
      LOC001_OUTPUT_LOADING_FILES = "",
      LOC002_OUTPUT_READY = "",
      LOC003_WORKSPACE = "",
      LOC004_OPENING_FILE = "",
      LOC005_ERROR = "",
      LOC080_WEL_NEW_IXROLIA = "",
      LOC081_WEL_NEW_BRALARO = "",
      LOC082_WEL_NEW_DT = "",
      LOC083_WEL_IXROLIA_DB = "",
      LOC084_WEL_LICENSE = "",
      LOC085_CLOSE = "",
      LOC086_AB_LICENSE_3RD = "";
   }

   /// <summary>
   /// Builds the help page once, as HTML, from static section strings. Callers read the finished
   /// markup from Contents; the separate section fields stay public as well.
   /// </summary>
   public class Help
   {

      /// <summary>
      /// These fields have no initializers, so each would be null until the static constructor
      /// assigns it. Because that constructor runs before any static member is reached, outside
      /// readers see the assigned text. Each section has a heading and a body. Theme1 adds an
      /// example, and Theme2 and Theme3 add an instruction list; Contents lays these out in that
      /// order.
      /// </summary>
      public static string
      Title,
         Intro, Intro_Text,
         Theme1, Theme1_Text, Theme1_Example,
         Theme2, Theme2_Text, Theme2_Instructions,
         Theme3, Theme3_Text, Theme3_Instructions,
         Theme4, Theme4_Text,
         Conclusion, Conclusion_Text;

      /// <summary>
      /// Holds the assembled page as one string built at construction time. It is a snapshot: if
      /// code later reassigns Title or any section field, Contents still has the old text until
      /// something rebuilds it.
      /// </summary>
      static public string Contents;

      /// <summary>
      /// The order inside this constructor matters. Every section is assigned first and Contents
      /// last, because Contents copies their current values. If the Contents assignment moved to
      /// the top, every section would still be null. C# concatenation treats null as an empty
      /// string, so no exception would occur; the result would be the bare HTML skeleton with empty
      /// headings and paragraphs.
      /// </summary>
      static Help()
      {
         // Plain text with no markup. Contents places it inside a bold indigo span, so it needs no
         // entities of its own.
         Title = "Contenidos de  Ixrolia Dormemex";

         // Headings carry no HTML. Contents supplies their styling and the leading line break,
         // while the matching body strings carry their own inline markup.
         Intro = "Introducción";
         // The leading &nbsp; entities indent the paragraph. Plain spaces would collapse in HTML,
         // so each body text uses three of these entities instead.
         Intro_Text = @"&nbsp;&nbsp;&nbsp;Ixrolia Dormemex es una herramienta libre bajo licencia GNU GPL v3 que permite generar código de aplicaciones de acceso a datos, donde, a partir de lenguaje IXROLIA el cual está basado en SQL, puede generar código en cualquier lenguaje de programación en el formato deseado a travéz de BRALARO, un lenguaje que permite definir plantillas para generar el código. Bralaro a su vez puede usar archivos de Tipos de Datos para sustituir el tipo de dato IXROLIA por el del lenguaje cuyo código se generará. ";

         // The section number is part of the heading text itself. Contents adds no numbering, so
         // inserting or reordering a section means editing these numbers by hand in every
         // following heading.
         Theme1 = "1. Estructura del lenguaje IXROLIA";
         // Holds two paragraphs inside one string, split by a double <br />. This is needed
         // because Contents wraps the whole body in a single <p>. The final sentence leads into
         // the sample held in Theme1_Example, which Contents places directly after this paragraph.
         Theme1_Text = @"&nbsp;&nbsp;&nbsp;IXROLIA es un lenguaje sencillo, basado en SQL el cual es una forma resumida de definir las tablas que conforman una base de datos, con sus respectivas llaves primarias, foráneas y campos de identidad lo que permite indicar relaciones entre las tablas las cuales le permiten al intérprete de BRALARO tomar desiciones usando instrucciones especializadas al generar código.<br /><br />&nbsp;&nbsp;&nbsp;A continuación puede observarse un ejemplo de una tabla de usuarios del sistema, donde puede verse el lenguaje IXROLIA en su totalidad:";
         // This sample is placed inside a <code> element, not a <p>. Its layout depends entirely
         // on the <br /> and &nbsp; entities, because the whitespace between statements collapses.
         // The four leading &nbsp; entities indent each field line of the table definition.
         Theme1_Example = @"SET DB_SERVER AS 127.0.0.1;<br />SET DB_USER AS user;<br />SET DB_USER_PASS AS user_pass;<br />SET DATABASE AS HelloWorld;<br /><br />TABLE [HWUsuarios](<br />&nbsp;&nbsp;&nbsp;&nbsp;IdUsuario INT NOT NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;NombreUsuario VARCHAR(50) NOT NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;Nombre VARCHAR(50) NOT NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;Apellido1 VARCHAR(50) NOT NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;Apellido2 VARCHAR(50) NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;Pass VARCHAR(255) NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;IdTitulo VARCHAR(10) NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;Admin INT NOT NULL;<br />&nbsp;&nbsp;&nbsp;&nbsp;IDENTITY ON IdUsuario;<br />&nbsp;&nbsp;&nbsp;&nbsp;FOREIGN KEY IdTitulo FROM HWTitulos;<br />&nbsp;&nbsp;&nbsp;&nbsp;PRIMARY KEY IdUsuario;<br />)<br />";

         // Heading for the list of definition statements that follows. It is styled like the other
         // headings by Contents.
         Theme2 = "2. Instrucciones del lenguaje IXROLIA";
         // A regular string literal rather than a verbatim one, since it has no quotes or
         // backslashes to escape. The two trailing <br /> tags open a gap before the statement
         // list, which Contents renders as a separate <p>.
         Theme2_Text = "&nbsp;&nbsp;&nbsp;IXROLIA está compuesto por las siguientes instrucciones que permiten modelar la base de datos:<br /><br />";
         // Inside this verbatim literal, a doubled quote produces one quote character. For
         // example, <b style=""color: navy;""> becomes <b style="color: navy;"> in the output. The
         // real line breaks in the source become collapsible whitespace in HTML, so the spacing
         // between entries comes from each <br />, <br /> pair. Statement syntax is bold navy
         // code, and the parts a user replaces are purple italics. Entries follow the order the
         // sample in Theme1_Example uses: connection settings, then the table block and its inner
         // statements.
         Theme2_Instructions = @"<b style=""color: navy;""><code>SET DB_SERVER AS <i style=""color: purple;"">NOMBRE</i>;</code></b> - Establece la dirección o nombre del servidor de base de datos. Sirve en casos donde se ocupa escribir el nombre del servidor, como en cadenas de conexión.<br />
<br />
<b style=""color: navy;""><code>SET DB_USER AS <i style=""color: purple;"">USUARIO</i>;</code></b> - Establece el nombre del usuario de la base de datos. Sirve en casos donde se ocupa escribir el nombre del usuario, como en cadenas de conexión.<br />
<br />
<b style=""color: navy;""><code>SET DB_USER_PASS AS <i style=""color: purple;"">CONTRASEÑA</i>;</code></b> - Establece la contraseña del usuario de la base de datos. Sirve en casos donde se ocupa escribir la contraseña del usuario, como en cadenas de conexión.<br />
<br />
<b style=""color: navy;""><code>SET DATABASE AS <i style=""color: purple;"">BASE_DE_DATOS</i>;</code></b> - Establece el nombre de la base de datos. Sirve en casos donde se ocupa escribir el nombre de la base de datos, como en cadenas de conexión.<br />
<br />
<b style=""color: navy;""><code>TABLE [<i style=""color: purple;"">TABLA</i>] ( <i style=""color: purple;"">INSTRUCCIONES_DEFINICIÓN</i> ) </code></b> - Define una tabla de la base de datos . Dentro de los paréntesis irán las instrucciones que definen sus campos, llaves primarias, llaves foráneas y campos de identidad. Ésta es la única instrucción que no lleva punto y coma al final.<br />
<br />
<b style=""color: navy;""><code><i style=""color: purple;"">NOMBRE_CAMPO</i> <i style=""color: purple;"">TIPO_DATO</i> <i style=""color: purple;"">NULL | NOT NULL</i>;</code></b> - Define un campo de la tabla , primero se indica su nombre, luego el tipo de dato el cual puede ser cualquiera, no obstante IXROLIA solo reconoce los tipos de Microsoft SQL Server por ahora. Finalmente se indica si el campo es NULL o no lo es (NOT NULL).<br />
<br />
<b style=""color: navy;""><code>IDENTITY ON <i style=""color: purple;"">CAMPO_IDENTIDAD</i>;</code></b> - Establece el campo de la tabla con ese nombre como un campo de identidad.<br />
<br />
<b style=""color: navy;""><code>FOREIGN KEY <i style=""color: purple;"">CAMPO_FORÁNEO</i> FROM <i style=""color: purple;"">TABLA_FORÁNEA</i>;</code></b> - Indica que el campo de la tabla con ese nombre corresponde a una llave foránea de la tabla indicada, la cual debe estar especificada en el código IXROLIA o habrán problemas al leerlo el intérprete.<br />
<br />
<b style=""color: navy;""><code>PRIMARY KEY <i style=""color: purple;"">LLAVE_PRIMARIA</i>;</code></b> - Establece el campo de la tabla con ese nombre como la llave primaria.<br />
<br />
";

         // Heading for the template-instruction reference. Contents styles it the same as the
         // other section headings.
         Theme3 = "3. Instrucciones del lenguaje BRALARO";
         // Verbatim, although it holds no quotes or backslashes; the @ changes nothing here. Like
         // Theme1_Text, it puts two paragraphs in one body string, split by a double <br />.
         Theme3_Text = @"&nbsp;&nbsp;&nbsp;Con BRALARO es posible definir plantillas para generar código en cualquier lenguaje, sus instrucciones y su sintaxis puede ser algo compleja, pero tal diseño permite neutralidad con cualquier lenguaje de programación. <br /><br />&nbsp;&nbsp;&nbsp;A continuación se detallan las instrucciones disponibles:<br /><br />";
         // Lists the template directives under headings for levels one to five, marked by bold red
         // code. Directive names are maroon. Bracketed argument portions such as [@B] ... [@EB]
         // are teal, and the parts a user supplies are red italics. The verbatim form is required
         // here: paths such as Tipos de Datos\Tipos.dt contain a backslash followed by a letter,
         // and in a regular literal \T is not a valid escape and would not compile. The &nbsp;
         // entities around placeholder text keep those spaces from collapsing next to the
         // brackets.
         Theme3_Instructions = @"<b style=""color: red;""><code>NIVEL 1</code></b><br />
<br />
Son instrucciones que se interpretan sin ningún ciclo.<br />
<br />
<b style=""color: maroon;""><code>@B_DEFINE_DATA_TYPES[@B]<i style=""color: red;"">Tipos de Datos\Tipos.dt</i>[@EB]</code></b> - Indica que cargue el archivo 'Tipos.dt' de la carpeta 'Tipos de Datos' en el nivel 0 de tipos de datos, para sustituir los tipos de datos IXROLIA con los indicados en ese archivo usando la instrucción de tercer nivel <b style=""color: maroon;""><code>@B_DATATYPE</code></b>.<br />
<br />
<b style=""color: maroon;""><code>@B_2DEFINE_DATA_TYPES[@B]<i style=""color: red;"">Tipos de Datos\Tipos2.dt</i>[@EB]</code></b> - Indica que cargue el archivo 'Tipos2.dt' de la carpeta 'Tipos de Datos' en el nivel 2 de tipos de datos, para sustituir los tipos de datos IXROLIA con los indicados en ese archivo usando la instrucción de tercer nivel <b style=""color: maroon;""><code>@B_2DATATYPE</code></b>.<br />
<br />
<b style=""color: maroon;""><code>@B_3DEFINE_DATA_TYPES[@B]<i style=""color: red;"">Tipos de Datos\Tipos3.dt</i>[@EB]</code></b> - Indica que cargue el archivo 'Tipos3.dt' de la carpeta 'Tipos de Datos' en el nivel 3 de tipos de datos, para sustituir los tipos de datos IXROLIA con los indicados en ese archivo usando la instrucción de tercer nivel <b style=""color: maroon;""><code>@B_3DATATYPE</code></b>.<br />
<br />
<b style=""color: maroon;""><code>@B_4DEFINE_DATA_TYPES[@B]<i style=""color: red;"">Tipos de Datos\Tipos4.dt</i>[@EB]</code></b> - Indica que cargue el archivo 'Tipos4.dt' de la carpeta 'Tipos de Datos' en el nivel 4 de tipos de datos, para sustituir los tipos de datos IXROLIA con los indicados en ese archivo usando la instrucción de tercer nivel <b style=""color: maroon;""><code>@B_4DATATYPE</code></b>.<br />
<br />
<b style=""color: maroon;""><code>@B_5DEFINE_DATA_TYPES[@B]<i style=""color: red;"">Tipos de Datos\Tipos5.dt</i>[@EB]</code></b> - Indica que cargue el archivo 'Tipos5.dt' de la carpeta 'Tipos de Datos' en el nivel 5 de tipos de datos, para sustituir los tipos de datos IXROLIA con los indicados en ese archivo usando la instrucción de tercer nivel <b style=""color: maroon;""><code>@B_5DATATYPE</code></b>.<br />
<br />
<b style=""color: maroon;""><code>@B_DATABASE</code></b> - Imprime el nombre de la base de datos.<br />
<br />
<b style=""color: maroon;""><code>@B_DB_SERVER</code></b> - Imprime el nombre o dirección del servidor gestor de bases de datos.<br />
<br />
<b style=""color: maroon;""><code>@B_DB_USER</code></b> - Imprime el nombre del usuario de la base de datos.<br />
<br />
<b style=""color: maroon;""><code>@B_DB_USER_PASS</code></b> - Imprime la contraseña del usuario de la base de datos.<br />
<br />
<b style=""color: maroon;""><code>@B_LOOP_DB<i style=""color: red;""> Código para generar </i>@EB_LOOP_DB</code></b> - Establece que el código contenido en su interior se imprimirá por cada tabla presente en la base de datos, dentro se ejecutarán las instrucciones de <b style=""color: red;""><code>NIVEL 2</code></b><br />
<br />
<b style=""color: red;""><code>NIVEL 2</code></b><br />
<br />
Son instrucciones que se interpretan dentro del código de un ciclo <b style=""color: maroon;""><code>@B_LOOP_DB<i style=""color: red;""> Código para generar </i>@EB_LOOP_DB</code></b> que recorre las tablas de la base de datos.<br />
<br />
<b style=""color: maroon;""><code>@B_TABLENAME</code></b> - Imprime el nombre de la tabla.<br />
<br />
<b style=""color: maroon;""><code>@B_LOOP_TABLE<b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código a concatenar</i>[@EB]</code></b><i style=""color: red;"">&nbsp; Código para generar </i>@EB_LOOP_TABLE</code></b> - Establece que el código contenido en su interior se imprimirá por cada columna presente en la tabla, dentro se ejecutarán las instrucciones de <b style=""color: red;""><code>NIVEL 3</code></b>. Al final de cada iteración concatenará el código para concatenar indicado.<br />
<br />
<b style=""color: maroon;""><code>@B_LOOP_TABLE_NON_PRIMARY<b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código a concatenar</i>[@EB]</code></b><i style=""color: red;"">&nbsp; Código para generar </i>@EB_LOOP_TABLE_NON_PRIMARY</code></b> - Establece que el código contenido en su interior se imprimirá por cada columna presente en la tabla pero no se imprimirá cuando la columna es la llave primaria de la tabla, dentro se ejecutarán las instrucciones de <b style=""color: red;""><code>NIVEL 3</code></b>. Al final de cada iteración concatenará el código para concatenar indicado.<br />
<br />
<b style=""color: maroon;""><code>@B_LOOP_TABLE_PRIMARY_OR_ALL<b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código a concatenar</i>[@EB]</code></b><i style=""color: red;"">&nbsp; Código para generar </i>@EB_LOOP_TABLE_PRIMARY_OR_ALL</code></b> - Establece que el código contenido en su interior se imprimirá solo por cada llave primaria de la tabla pero si la tabla no tiene llaves primarias imprimirá por cada columna de la tabla, dentro se ejecutarán las instrucciones de <b style=""color: red;""><code>NIVEL 3</code></b>. Al final de cada iteración concatenará el código para concatenar indicado.<br />
<br />
<b style=""color: maroon;""><code>@B_LOOP_TABLE_PRIMARY_OR_FIRST<b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código a concatenar</i>[@EB]</code></b><i style=""color: red;"">&nbsp; Código para generar </i>@EB_LOOP_TABLE_PRIMARY_OR_FIRST</code></b> - Establece que el código contenido en su interior se imprimirá por cada llave primaria de la tabla si no hay llaves primarias se imprime solo una vez por la primer columna de la tabla, dentro se ejecutarán las instrucciones de <b style=""color: red;""><code>NIVEL 3</code></b>. Al final de cada iteración concatenará el código para concatenar indicado.<br />
<br />
<b style=""color: maroon;""><code>@B_HAVE_PRIMARY</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si tiene llave primaria o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_HAVE_IDENTITY</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si tiene campo de identidad o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_HAVE_FOREIGN</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si tiene llave foránea o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_HAVE_FOREIGN_OUT</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si tiene llave foránea en otra tabla o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_LOOP_TABLES_RELATIONED</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código </i>[@EB]</code></b> - Ciclo que imprime su código interno recorriendo sólo tablas que tengan relación con otras (su nombre aparece en la llave foránea de otra tabla), dentro se ejecutarán las instrucciones de <b style=""color: red;""><code>NIVEL 3</code></b> y <b style=""color: red;""><code>NIVEL 4</code></b>&nbsp;<br />
<br />
<b style=""color: red;""><code>NIVEL 3</code></b><br />
<br />
Son instrucciones que se interpretan dentro del código de un ciclo <b style=""color: maroon;""><code>@B_LOOP_TABLE<i style=""color: red;"">&nbsp; Código para generar </i>@EB_LOOP_TABLE</code></b> o similares que recorren las columnas de una tabla.<br />
<br />
<b style=""color: maroon;""><code>@B_PRIMARY_CODE</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código para generar </i>[@EB]</code></b> - Imprime el código de adentro cuando la iteración corresponde a la llave primaria de la tabla.<br />
<br />
<b style=""color: maroon;""><code>@B_IDENTITY_CODE</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código para generar </i>[@EB]</code></b> - Imprime el código de adentro cuando la iteración corresponde al campo identidad de la tabla.<br />
<br />
<b style=""color: maroon;""><code>@B_FOREIGN_CODE</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código para generar </i>[@EB]</code></b> - Imprime el código de adentro cuando la iteración corresponde a una llave foránea de la tabla.<br />
<br />
<b style=""color: maroon;""><code>@B_ITERATION</code></b> - Imprime el número de iteración del ciclo de columnas en la tabla.<br />
<br />
<b style=""color: maroon;""><code>@B_NULL</code></b> - Representa un valor null, se remueve dejando su espacio en blanco.<br />
<br />
<b style=""color: maroon;""><code>@B_COLNAME</code></b> - Imprime el nombre de la columna.<br />
<br />
<b style=""color: maroon;""><code>@B_DATALENGTH</code></b> - Imprime la longitud del tipo de dato de la columna.<br />
<br />
<b style=""color: maroon;""><code>@B_IXROLIA_DATATYPE</code></b> - Imprime el tipo de dato IXROLIA de la columna.<br />
<br />
<b style=""color: maroon;""><code>@B_DATATYPE</code></b> - Imprime el tipo de dato correspondiente en el nivel 0 de memoria de tipos de datos definidos previamente.<br />
<br />
<b style=""color: maroon;""><code>@B_2DATATYPE</code></b> - Imprime el tipo de dato correspondiente en el nivel 2 de memoria de tipos de datos definidos previamente.<br />
<br />
<b style=""color: maroon;""><code>@B_3DATATYPE</code></b> - Imprime el tipo de dato correspondiente en el nivel 3 de memoria de tipos de datos definidos previamente.<br />
<br />
<b style=""color: maroon;""><code>@B_4DATATYPE</code></b> - Imprime el tipo de dato correspondiente en el nivel 4 de memoria de tipos de datos definidos previamente.<br />
<br />
<b style=""color: maroon;""><code>@B_5DATATYPE</code></b> - Imprime el tipo de dato correspondiente en el nivel 5 de memoria de tipos de datos definidos previamente.<br />
<br />
<b style=""color: maroon;""><code>@B_HAVE_DATALENGTH</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si la columna tiene un valor de longitud de tipo de dato o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_IS_NULL</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si la columna admite valores NULL o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_IS_PRIMARY</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si la columna es llave primaria o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_IS_IDENTITY</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si la columna es identidad o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: maroon;""><code>@B_IS_FOREIGN</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Primer código&nbsp; </i> | <i style=""color: red;"">&nbsp; Segundo código &nbsp;</i> [@EB]</code></b> - Condición que imprime el primer código si la columna es llave foránea o imprime el segundo código en caso contrario.<br />
<br />
<b style=""color: red;""><code>NIVEL 4</code></b><br />
<br />
Son instrucciones que se interpretan dentro del código de un ciclo <b style=""color: maroon;""><code>@B_LOOP_TABLES_RELATIONED</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código </i>[@EB]</code></b><br />
<br />
<b style=""color: maroon;""><code>@B_FOREIGN_TABLE</code></b> - Imprime el nombre de la tabla de la llave foránea.<br />
<br />
<b style=""color: maroon;""><code>@B_FOREIGN_TABLE_COLNAME</code></b> - Imprime el nombre de la columna de llave foránea.<br />
<br />
<b style=""color: red;""><code>NIVEL 5</code></b><br />
<br />
Instrucciones que se interpretan dentro de otras instrucciones específicas<br />
<br />
<b style=""color: maroon;""><code>@B_PRIMARY</code></b> - Imprime el nombre de la llave primaria de la tabla. Solo dentro de la instrucción <b style=""color: maroon;""><code>@B_PRIMARY_CODE</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código para generar </i>[@EB]</code></b><br />
<br />
<b style=""color: maroon;""><code>@B_IDENTITY</code></b> - Imprime el nombre del campo identidad de la tabla. Solo dentro de la instrucción <b style=""color: maroon;""><code>@B_IDENTITY_CODE</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código para generar </i>[@EB]</code></b><br />
<br />
<b style=""color: maroon;""><code>@B_FOREIGN</code></b> - Imprime el nombre de la llave foránea de la tabla. Solo dentro de la instrucción <b style=""color: maroon;""><code>@B_FOREIGN_CODE</code></b><b style=""color: teal;""><code>[@B]<i style=""color: red;"">&nbsp; Código para generar </i>[@EB]</code></b><br />
<br />
";

         // Heading for the usage walkthrough. It reads as plain text and gets its styling from
         // Contents.
         Theme4 = "4. Uso de  Ixrolia Dormemex";
         // A regular literal. The single quotes around the menu option names need no escaping in
         // C#. It describes three steps in order: writing or generating the definition code,
         // loading it through the interpreter, then generating output from a template. The three
         // &nbsp; entities after the second step's last sentence space it from the next sentence
         // inside the same paragraph.
         Theme4_Text = "&nbsp;&nbsp;&nbsp;Lo primero es escribir el código IXROLIA correspondiente a la base de datos. Para facilitar esta parte la herramienta puede generar este código conectándose a una base de datos de Microsoft SQL Server, no obstante aún no es capaz de leer estructuras de vistas.<br /><br />&nbsp;&nbsp;&nbsp;Una vez obtenido el código IXROLIA este debe cargarse en la memoria a través del intérprete, esto se realiza con el botón u opción del menú 'Ejecutar Código Ixrolia', este puede tardar varios minutos en completarse.&nbsp;&nbsp;&nbsp;Finalmente se carga una plantilla BRALARO y con el botón u opción del menú 'Generar Código desde Plantilla Bralaro' se procede a generar el código deseado.";

         // The final heading. Contents places it last, just before the closing tags of the table
         // cell.
         Conclusion = "5. Conclusión";
         // Holds three paragraphs in one body string. The trailing double <br /> adds blank space
         // below the last paragraph, at the very bottom of the page.
         Conclusion_Text = "&nbsp;&nbsp;&nbsp;Con  Ixrolia Dormemex el desarrollador puede generar código que normalmente se tardaría bastante en escribir y que le robaría tiempo que pudo haber invertido en desarrollo de aspectos ingeniosos y creativos, no en tareas repetitivas y agotadoras. <br /><br />&nbsp;&nbsp;&nbsp;El desarrollador podrá generar el código que desea en la forma que lo quiere, lo cual le permite tener un amplio control en su proyecto de software, ya que esta herramienta no genera un proyecto entero difícil de mantener sino, lo que el desarrollador desea obtener rápido, sin molestarse en tareas monótonas. <br /><br />&nbsp;&nbsp;&nbsp;Aplicación dedicada en memoria de mi abuela Ana Mora Solís, conocida como Doña Ana y, mi difunto gatito, Ixrolia. <br /><br />";

         // Builds a full HTML document with the text in a single table cell that spans the page
         // width. The style block sets a sans-serif font on the body. Each heading goes in a
         // styled span that starts with a <br />, which gives the gap above it. Body and
         // instruction strings are wrapped in <p>, while Theme1_Example goes inside <code>, so
         // only the sample renders in a monospace font outside its own inline code tags. Section
         // text is inserted as raw markup with no encoding, so the tags inside each field take
         // effect in the rendered page.
         Contents = @"<html>
    <head>
        <style type=""text/css"">
            body{
                font-family: arial, helvetica, sans-serif;
           }
        </style>
    </head>
    <body>
        <table width=""100%"">
            <tr>
                <td width=""100%"">
                    <span style=""color: indigo; font-size: 12pt; font-weight: bold;""><br />" + Title + @"</span>
                    <br />
                    <span style=""color: purple; font-size: 11pt; font-weight: bold;""><br />" + Intro + @"</span>
                    <p>" + Intro_Text
                      + @"</p>
                    <span style=""color: purple; font-size: 11pt; font-weight: bold;""><br />" + Theme1 + @"</span>
                    <p>" + Theme1_Text
                      + @"</p>
                    <code>" + Theme1_Example
                      + @"</code>
                    <span style=""color: purple; font-size: 11pt; font-weight: bold;""><br />" + Theme2 + @"</span>
                    <p>" + Theme2_Text
                      + @"</p>
                    <p>" + Theme2_Instructions
                      + @"</p>
                    <span style=""color: purple; font-size: 11pt; font-weight: bold;""><br />" + Theme3 + @"</span>
                    <p>" + Theme3_Text
                      + @"</p>
                    <p>" + Theme3_Instructions
                      + @"</p>
                    <span style=""color: purple; font-size: 11pt; font-weight: bold;""><br />" + Theme4 + @"</span>
                    <p>" + Theme4_Text
                      + @"</p>
                    <span style=""color: purple; font-size: 11pt; font-weight: bold;""><br />" + Conclusion + @"</span>
                    <p>" + Conclusion_Text + @"</p>
                </td>
            </tr>
        </table>
    </body>
 </html> ";
      }
   }
}
