/*
 * Expands a text template by replacing @B_ tags with schema data: table and column names, data
 * type names, key and nullability flags, and connection parameters. Generate runs a fixed sequence
 * of passes: the recursivity switch, five data type definition tags, the connection values, the
 * database loop and a final @B_NULL cleanup. The database loop copies its body once per table in
 * Database.DataMatrix and resolves table-level blocks and column loops in each copy. Column loops
 * copy their body per column and fill column tags through RUN_LOOP_TABLE_INTERNAL_LABELS. Every
 * block is cut out by INTERNAL_GET_SUBSTRING_BETWEEN_LABELS, which depends on the static
 * Recursivity flag that Generate resets on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrolia.Dormemex.Bralaro.Interpreter
{
    /// <summary>
    /// All members are static, so a generation run keeps its state in the Recursivity field and in
    /// the static Parameters and Database holders it reads, not in an instance.
    /// </summary>
    public class CodeGenerator
    {
        /// <summary>
        /// Read by INTERNAL_GET_SUBSTRING_BETWEEN_LABELS. When true, any begin label met during the
        /// scan moves the start forward, so the innermost block is extracted. When false, the body
        /// runs from the first begin label to the first end label after it. The field is public and
        /// static, so its value is shared by every call.
        /// </summary>
        public static bool Recursivity = false;

        #region METHODS
        public static string Generate(string Template)
        {
            
            // The flag is reset first because it is static. Without this reset, a template that
            // switched it on would leave it on for the next call.
            Recursivity = false;
            // This pass runs before every other one, so the flag is already set when any block is
            // extracted. The tag may appear anywhere in the template.
            Template = RUN_B_SET_RECURSIVITY_ON(Template);
            // Each of the five definition passes hands its parameter to DataTypeLoader under its
            // own slot, 0 for this tag up to 4 for @B_5DEFINE_DATA_TYPES, and then removes the
            // tag. All of them run before any loop is expanded.
            Template = RUN_B_DEFINE_DATA_TYPES(Template);
            Template = RUN_B_2DEFINE_DATA_TYPES(Template);
            Template = RUN_B_3DEFINE_DATA_TYPES(Template);
            Template = RUN_B_4DEFINE_DATA_TYPES(Template);
            Template = RUN_B_5DEFINE_DATA_TYPES(Template);
            // Connection values are substituted before the loops run, so loop bodies receive them
            // already filled in. Every occurrence is replaced, wherever it sits.
            Template = RUN_B_DATABASE(Template);
            Template = RUN_B_DB_SERVER(Template);
            // @B_DB_USER is a prefix of @B_DB_USER_PASS, so the longer tag is replaced first.
            Template = RUN_B_DB_USER_PASS(Template);
            Template = RUN_B_DB_USER(Template);
            // All per-table and per-column tags are resolved inside this pass. Tags of that kind
            // outside a @B_LOOP_DB block are left as they are, apart from @B_NULL.
            Template = RUN_B_LOOP_DB(Template);
            // This pass runs last so that any @B_NULL marker still present after expansion is
            // removed from the output. Such markers are used, for example, to give a block some
            // content.
            Template = RUN_B_NULL(Template);
            return Template;
        }

        #region PARAMETERS
        /// <summary>
        /// Switches the shared flag on when the tag is present and strips every occurrence of the
        /// tag. When the tag is absent, the flag keeps the false value set by Generate.
        /// </summary>
        private static string RUN_B_SET_RECURSIVITY_ON(string Part)
        {
            if (Part.Contains("@B_SET_RECURSIVITY_ON"))
            {
                Recursivity = true;
                Part = Part.Replace("@B_SET_RECURSIVITY_ON", "");
            }
            return Part;
        }
        private static string RUN_B_DEFINE_DATA_TYPES(String Part)
        {
            while (Part.Contains("@B_DEFINE_DATA_TYPES"))
            {
                String Archivo = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_DEFINE_DATA_TYPES[@B]", "[@EB]");
                // The loader is called before the length check. It therefore also receives the
                // empty string returned when no '[@EB]' follows the tag, and the exception below
                // is raised only after that call.
                DataTypeLoader.CargarArchivoTipoDatos(0, Archivo);
                // An empty result means that no closing '[@EB]' was found. An empty pair
                // '[@B][@EB]' never reaches this check, because extraction raises
                // BralaroNonContentLoopException for it.
                if (Archivo.Length > 0)
                {
                    return Part.Replace("@B_DEFINE_DATA_TYPES[@B]" + Archivo + "[@EB]", "");
                }
                else
                {
                    throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_DEFINE_DATA_TYPES:\r\n" + Part);
                }
            }
            return Part;
        }
        private static string RUN_B_2DEFINE_DATA_TYPES(String Part)
        {
            while (Part.Contains("@B_2DEFINE_DATA_TYPES"))
            {
                String Archivo = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_2DEFINE_DATA_TYPES[@B]", "[@EB]");
                DataTypeLoader.CargarArchivoTipoDatos(1, Archivo);
                if (Archivo.Length > 0)
                {
                    return Part.Replace("@B_2DEFINE_DATA_TYPES[@B]" + Archivo + "[@EB]", "");
                }
                else
                {
                    throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_2DEFINE_DATA_TYPES:\r\n" + Part);
                }
            }
            return Part;
        }
        private static string RUN_B_3DEFINE_DATA_TYPES(String Part)
        {
            while (Part.Contains("@B_3DEFINE_DATA_TYPES"))
            {
                String Archivo = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_3DEFINE_DATA_TYPES[@B]", "[@EB]");
                DataTypeLoader.CargarArchivoTipoDatos(2, Archivo);
                if (Archivo.Length > 0)
                {
                    return Part.Replace("@B_3DEFINE_DATA_TYPES[@B]" + Archivo + "[@EB]", "");
                }
                else
                {
                    throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_3DEFINE_DATA_TYPES:\r\n" + Part);
                }
            }
            return Part;
        }
        private static string RUN_B_4DEFINE_DATA_TYPES(String Part)
        {
            while (Part.Contains("@B_4DEFINE_DATA_TYPES"))
            {
                String Archivo = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_4DEFINE_DATA_TYPES[@B]", "[@EB]");
                DataTypeLoader.CargarArchivoTipoDatos(3, Archivo);
                if (Archivo.Length > 0)
                {
                    return Part.Replace("@B_4DEFINE_DATA_TYPES[@B]" + Archivo + "[@EB]", "");
                }
                else
                {
                    throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_4DEFINE_DATA_TYPES:\r\n" + Part);
                }
            }
            return Part;
        }
        private static string RUN_B_5DEFINE_DATA_TYPES(String Part)
        {
            while (Part.Contains("@B_5DEFINE_DATA_TYPES"))
            {
                String Archivo = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_5DEFINE_DATA_TYPES[@B]", "[@EB]");
                DataTypeLoader.CargarArchivoTipoDatos(4, Archivo);
                if (Archivo.Length > 0)
                {
                    return Part.Replace("@B_5DEFINE_DATA_TYPES[@B]" + Archivo + "[@EB]", "");
                }
                else
                {
                    throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_5DEFINE_DATA_TYPES:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>Replaces |@B_DATABASE| with DATABASE name</summary>
        private static string RUN_B_DATABASE(String Template)
        {
            // Every occurrence is replaced, including those inside loop bodies, because this pass
            // runs before the database loop is expanded.
            return Template.Replace("@B_DATABASE", Ixrolia.Interpreter.Parameters.DATABASE);
        }
        /// <summary>Replaces |@B_DB_SERVER| with DB_SERVER</summary>
        private static string RUN_B_DB_SERVER(String Template)
        {
            // The server value is inserted as is, with no quoting or escaping.
            return Template.Replace("@B_DB_SERVER", Ixrolia.Interpreter.Parameters.DB_SERVER);
        }
        /// <summary>Replaces |@B_DB_USER| with DB_USER</summary>
        private static string RUN_B_DB_USER(String Template)
        {
            return Template.Replace("@B_DB_USER", Ixrolia.Interpreter.Parameters.DB_USER);
        }
        /// <summary>Replaces |@B_DB_USER_PASS| with DB_USER_PASS</summary>
        private static string RUN_B_DB_USER_PASS(String Template)
        {
            // The value replaces the tag as is. Any tag text inside the value would be seen by the
            // later passes.
            return Template.Replace("@B_DB_USER_PASS", Ixrolia.Interpreter.Parameters.DB_USER_PASS);
        }
        #endregion
        #region DATABASE
        /// <summary>
        /// Called from Generate on the whole template and from RUN_B_LOOP_DB_PART on a loop body.
        /// Each pass rebuilds the text, and String.Replace expands every identical copy of a block
        /// at once.
        /// </summary>
        private static string RUN_B_LOOP_DB(String Template)
        {
            // Each pass takes one loop block (the innermost when Recursivity is on) and replaces
            // it with its expansion. A begin tag without @EB_LOOP_DB raises
            // BralaroNonEndingLoopException instead of looping forever.
            while (Template.Contains("@B_LOOP_DB"))
            {
                if (Template.Contains("@EB_LOOP_DB"))
                {
                    try
                    {
                        // With Recursivity off, a nested body stops at the first '@EB_LOOP_DB'.
                        // Example: '@B_LOOP_DB a @B_LOOP_DB b @EB_LOOP_DB c @EB_LOOP_DB' gives ' a
                        // @B_LOOP_DB b ' with the flag off and ' b ' with it on.
                        String Part = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_DB", "@EB_LOOP_DB");
                        // The block is rebuilt from its tags and the extracted body so that the
                        // exact text found is matched. The expansion replaces the tags as well as
                        // the body, and the text around the block stays in place.
                        Template = Template.Replace("@B_LOOP_DB" + Part + "@EB_LOOP_DB", RUN_B_LOOP_DB_PART(Part));
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        // An IndexOutOfRangeException raised during expansion is reported as an
                        // unterminated loop, with the current template in the message.
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ RUN_B_LOOP_DB:\r\n" + Template);
                    }
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Loop de base de datos sin final [@EB_LOOP_DB]:\r\n" + Template);
                }
            }
            return Template;
        }
        /// <summary>
        /// Produces the body once for each table in Database.DataMatrix, in list order, joined with
        /// no separator, so an empty table list gives an empty string. Within each copy, the
        /// table's tags are resolved by the calls below. Column-level tags are left to the column
        /// loops they sit in.
        /// </summary>
        private static string RUN_B_LOOP_DB_PART(String Part)
        {
            String New = "";
            #region Fix recursively
            // A begin tag still in the body means there is a nested database loop. A body
            // extracted with Recursivity off never contains the end tag, so this case raises
            // BralaroNonEndingLoopException. Nested database loops therefore need
            // @B_SET_RECURSIVITY_ON.
            while (Part.Contains("@B_LOOP_DB"))
            {
                if (Part.Contains("@EB_LOOP_DB"))
                {
                    Part = RUN_B_LOOP_DB(Part);
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Loop de base de datos sin final [@EB_LOOP_DB]:\r\n" + Part);
                }
            }
            #endregion
            String Result = "";
            foreach(Ixrolia.Interpreter.Table Tabla in Ixrolia.Interpreter.Database.DataMatrix){
                // Each table starts from the same body. @B_TABLENAME is filled first, so the name
                // also reaches the text inside the blocks resolved below.
                New = Part.Replace("@B_TABLENAME", Tabla.Name);
                // The three code blocks are filled before the loops and conditionals. Each handler
                // is called only when its tag is present in this table's copy.
                if (New.Contains("@B_PRIMARY_CODE"))
                {
                    New = RUN_B_PRIMARY_CODE(New, Tabla);
                }
                if (New.Contains("@B_IDENTITY_CODE"))
                {
                    New = RUN_B_IDENTITY_CODE(New, Tabla);
                }
                if (New.Contains("@B_FOREIGN_CODE"))
                {
                    New = RUN_B_FOREIGN_CODE(New, Tabla);
                }
                // The non-primary, primary-or-all, primary-or-first and relation loops all run
                // before RUN_B_LOOP_TABLE, because '@B_LOOP_TABLE' is the start of each of their
                // tags. If the plain pass ran first, it would take their begin tags as its own.
                if (New.Contains("@B_LOOP_TABLE_NON_PRIMARY"))
                {
                    New = RUN_B_LOOP_TABLE_NON_PRIMARY(New, Tabla);
                }
                if (New.Contains("@B_LOOP_TABLE_PRIMARY_OR_ALL"))
                {
                    New = RUN_B_LOOP_TABLE_PRIMARY_OR_ALL(New, Tabla);
                }
                if (New.Contains("@B_LOOP_TABLE_PRIMARY_OR_FIRST"))
                {
                    New = RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST(New, Tabla);
                }
                if (New.Contains("@B_LOOP_TABLES_RELATIONED"))
                {
                    New = RUN_B_LOOP_TABLES_RELATIONED(New, Tabla);
                }
                if(New.Contains("@B_LOOP_TABLE"))
                {
                    New = RUN_B_LOOP_TABLE(New, Tabla);
                }
                // @B_HAVE_FOREIGN_OUT is handled before @B_HAVE_FOREIGN because the shorter name
                // is a prefix of the longer one. In the other order, the search for the shorter
                // tag would also find the longer tags.
                if (New.Contains("@B_HAVE_FOREIGN_OUT"))
                {
                    New = RUN_B_HAVE_FOREIGN_OUT(New, Tabla);
                }
                // Table-level conditionals run after the column loops. A conditional placed inside
                // a column loop body is copied once per column first, and all those copies are
                // then resolved here for this table.
                if (New.Contains("@B_HAVE_PRIMARY"))
                {
                    New = RUN_B_HAVE_PRIMARY(New, Tabla);
                }
                if (New.Contains("@B_HAVE_IDENTITY"))
                {
                    New = RUN_B_HAVE_IDENTITY(New, Tabla);
                }
                if (New.Contains("@B_HAVE_FOREIGN"))
                {
                    New = RUN_B_HAVE_FOREIGN(New, Tabla);
                }
                Result += New;
            }
            return Result;


        }
        private static string RUN_B_LOOP_TABLE(String Template, Ixrolia.Interpreter.Table Tabla)
        {
            while (Template.Contains("@B_LOOP_TABLE"))
            {
                if (Template.Contains("@EB_LOOP_TABLE"))
                {
                    try
                    {
                        String Part = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE", "@EB_LOOP_TABLE");
                        // The untouched body is kept because the block in the template has to be
                        // matched with its separator pair still inside it.
                        String OriginalPart = Part;
                        // The line separator is a [@B]…[@EB] pair at the start of the loop body.
                        // A body that starts otherwise has no separator, so a conditional tag's
                        // own [@B] is never taken for one.
                        String LineSeparator = Part.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "[@B]", "[@EB]") : "";
                        // The Replace below removes every copy of the exact '[@B]sep[@EB]' text in
                        // the body, not only the leading one.
                        if(LineSeparator.Length > 0)
                        {
                            //Si no se incluye el parámetro de separación de línea en la template no se le quita al código.
                            Part = Part.Replace("[@B]" + LineSeparator + "[@EB]","");
                        }
                        // The whole block is replaced by the expansion: begin tag, separator pair,
                        // body and end tag. Every identical copy in this table copy is replaced as
                        // well.
                        Template = Template.Replace("@B_LOOP_TABLE" + OriginalPart + "@EB_LOOP_TABLE", RUN_B_LOOP_TABLE_PART(Part, Tabla, LineSeparator));
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ RUN_B_LOOP_TABLE:\r\n" + Template);
                    }
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE]:\r\n" + Template);
                }
            }
            return Template;
        }
        private static string RUN_B_LOOP_TABLE_PART(String Part, Ixrolia.Interpreter.Table Tabla, String LineSeparator)
        {
            #region Fix recursively
            // As in RUN_B_LOOP_DB_PART, a nested plain column loop found here comes from a body
            // extracted with Recursivity off. Its begin tag has no end tag in the body, which
            // raises BralaroNonEndingLoopException.
            while (Part.Contains("@B_LOOP_TABLE"))
            {
                if (Part.Contains("@EB_LOOP_TABLE"))
                {
                    Part = RUN_B_LOOP_TABLE(Part, Tabla);
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE]:\r\n" + Part);
                }
            }
            #endregion
            String New = "";
            String Code = "";
            int Iteration = 0;
            foreach (Ixrolia.Interpreter.Column Columna in Tabla.Columns){
                // Each copy starts from the unmodified body, so tags resolved for one column
                // cannot carry over into the next.
                Code = Part;
                New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, Columna, Tabla) + LineSeparator;
                Iteration++;
            }
            // The separator is appended after every item and then cut from the end. For example,
            // with columns Id, Name and Age, body "@B_COLNAME" and separator ", ", the result is
            // "Id, Name, Age". With no separator, Substring(0, Length) leaves the text unchanged.
            return New.Substring(0, New.Length - LineSeparator.Length);//Quitamos el último ';'
        }
        /// <summary>
        /// Uses the same extraction and separator handling as RUN_B_LOOP_TABLE, for blocks whose
        /// copies cover only the columns that are not marked Primary.
        /// </summary>
        private static string RUN_B_LOOP_TABLE_NON_PRIMARY(String Template, Ixrolia.Interpreter.Table Tabla)
        {
            while (Template.Contains("@B_LOOP_TABLE_NON_PRIMARY"))
            {
                if (Template.Contains("@EB_LOOP_TABLE_NON_PRIMARY"))
                {
                    try
                    {
                        String Part = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE_NON_PRIMARY", "@EB_LOOP_TABLE_NON_PRIMARY");
                        String OriginalPart = Part;
                        String LineSeparator = Part.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "[@B]", "[@EB]") : "";
                        if (LineSeparator.Length > 0)
                        {
                            //Si no se incluye el parámetro de separación de línea en la template no se le quita al código.
                            Part = Part.Replace("[@B]" + LineSeparator + "[@EB]", "");
                        }
                        Template = Template.Replace("@B_LOOP_TABLE_NON_PRIMARY" + OriginalPart + "@EB_LOOP_TABLE_NON_PRIMARY", RUN_B_LOOP_TABLE_NON_PRIMARY_PART(Part, Tabla, LineSeparator));
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_LOOP_TABLE_NON_PRIMARY:\r\n" + Template);
                    }
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE_NON_PRIMARY]:\r\n" + Template);
                }
            }
            return Template;
        }
        private static string RUN_B_LOOP_TABLE_NON_PRIMARY_PART(String Part, Ixrolia.Interpreter.Table Tabla, String LineSeparator)
        {
            #region Fix recursively
            while (Part.Contains("@B_LOOP_TABLE_NON_PRIMARY"))
            {
                if (Part.Contains("@EB_LOOP_TABLE_NON_PRIMARY"))
                {
                    Part = RUN_B_LOOP_TABLE(Part, Tabla);
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE_NON_PRIMARY]:\r\n" + Part);
                }
            }
            #endregion
            String New = "";
            String Code = "";
            int Iteration = 0;
            foreach (Ixrolia.Interpreter.Column Columna in Tabla.Columns)
            {
                // Iteration counts only the columns that are copied. With columns Id (primary),
                // Name and Age, Name gets 0 and Age gets 1.
                if (!Columna.Primary)
                {
                    Code = Part;
                    New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, Columna, Tabla) + LineSeparator;
                    Iteration++;
                }
            }
            // When every column is primary, nothing is copied. The length check then returns the
            // empty string instead of calling Substring with a negative length.
            return New.Length > 0 ? New.Substring(0, New.Length - LineSeparator.Length) : New;//Quitamos el último ';'
        }
        /// <summary>
        /// Uses the same extraction as RUN_B_LOOP_TABLE, for blocks that cover the primary columns,
        /// or every column when the table has no primary column.
        /// </summary>
        private static string RUN_B_LOOP_TABLE_PRIMARY_OR_ALL(String Template, Ixrolia.Interpreter.Table Tabla)
        {
            while (Template.Contains("@B_LOOP_TABLE_PRIMARY_OR_ALL"))
            {
                if (Template.Contains("@EB_LOOP_TABLE_PRIMARY_OR_ALL"))
                {
                    try
                    {
                        String Part = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE_PRIMARY_OR_ALL", "@EB_LOOP_TABLE_PRIMARY_OR_ALL");
                        String OriginalPart = Part;
                        String LineSeparator = Part.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "[@B]", "[@EB]") : "";
                        if (LineSeparator.Length > 0)
                        {
                            //Si no se incluye el parámetro de separación de línea en la template no se le quita al código.
                            Part = Part.Replace("[@B]" + LineSeparator + "[@EB]", "");
                        }
                        Template = Template.Replace("@B_LOOP_TABLE_PRIMARY_OR_ALL" + OriginalPart + "@EB_LOOP_TABLE_PRIMARY_OR_ALL", RUN_B_LOOP_TABLE_PRIMARY_OR_ALL_PART(Part, Tabla, LineSeparator));
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_LOOP_TABLE_PRIMARY_OR_ALL:\r\n" + Template);
                    }
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_ALL]:\r\n" + Template);
                }
            }
            return Template;
        }
        private static string RUN_B_LOOP_TABLE_PRIMARY_OR_ALL_PART(String Part, Ixrolia.Interpreter.Table Tabla, String LineSeparator)
        {
            #region Fix recursively
            while (Part.Contains("@B_LOOP_TABLE_PRIMARY_OR_ALL"))
            {
                if (Part.Contains("@EB_LOOP_TABLE_PRIMARY_OR_ALL"))
                {
                    Part = RUN_B_LOOP_TABLE_PRIMARY_OR_ALL(Part, Tabla);
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_ALL]:\r\n" + Part);
                }
            }
            #endregion
            String New = "";
            String Code = "";
            Boolean HavePrimary = false;
            int Iteration = 0;
            foreach (Ixrolia.Interpreter.Column Columna in Tabla.Columns)
            {
                if (Columna.Primary)
                {
                    Code = Part;
                    // Iteration counts primary columns only, so two primary columns get 0 and 1.
                    New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, Columna, Tabla) + LineSeparator;
                    HavePrimary = true;
                    Iteration++;
                }
            }
            // This is the fallback when no column is Primary: every column is copied. Example:
            // with columns A and B, neither primary, body '@B_COLNAME' and separator ',' give
            // 'A,B'. With A primary, the result is 'A'.
            if (!HavePrimary)
            {
                Iteration = 0;
                foreach (Ixrolia.Interpreter.Column Columna in Tabla.Columns)
                {
                    Code = Part;
                    New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, Columna, Tabla) + LineSeparator;
                    HavePrimary = true;
                    Iteration++;
                }
            }
            return New.Substring(0, New.Length - LineSeparator.Length);//Quitamos el último ';'
        }
        /// <summary>
        /// Uses the same extraction as RUN_B_LOOP_TABLE, for blocks that cover the primary columns,
        /// or only the first column when there is no primary column.
        /// </summary>
        private static string RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST(String Template, Ixrolia.Interpreter.Table Tabla)
        {
            while (Template.Contains("@B_LOOP_TABLE_PRIMARY_OR_FIRST"))
            {
                if (Template.Contains("@EB_LOOP_TABLE_PRIMARY_OR_FIRST"))
                {
                    try
                    {
                        String Part = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE_PRIMARY_OR_FIRST", "@EB_LOOP_TABLE_PRIMARY_OR_FIRST");
                        String OriginalPart = Part;
                        String LineSeparator = Part.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "[@B]", "[@EB]") : "";
                        if (LineSeparator.Length > 0)
                        {
                            //Si no se incluye el parámetro de separación de línea en la template no se le quita al código.
                            Part = Part.Replace("[@B]" + LineSeparator + "[@EB]", "");
                        }
                        Template = Template.Replace("@B_LOOP_TABLE_PRIMARY_OR_FIRST" + OriginalPart + "@EB_LOOP_TABLE_PRIMARY_OR_FIRST", RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST_PART(Part, Tabla, LineSeparator));
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_LOOP_TABLE_PRIMARY_OR_FIRST:\r\n" + Template);
                    }
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_FIRST]:\r\n" + Template);
                }
            }
            return Template;
        }
        private static string RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST_PART(String Part, Ixrolia.Interpreter.Table Tabla, String LineSeparator)
        {
            #region Fix recursively
            while (Part.Contains("@B_LOOP_TABLE_PRIMARY_OR_FIRST"))
            {
                if (Part.Contains("@EB_LOOP_TABLE_PRIMARY_OR_FIRST"))
                {
                    Part = RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST(Part, Tabla);
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_FIRST]:\r\n" + Part);
                }
            }
            #endregion
            String New = "";
            String Code = "";
            Boolean HavePrimary = false;
            int Iteration = 0;
            foreach (Ixrolia.Interpreter.Column Columna in Tabla.Columns)
            {
                if (Columna.Primary)
                {
                    Code = Part;
                    New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, Columna, Tabla) + LineSeparator;
                    HavePrimary = true;
                    Iteration++;
                }
            }
            if (!HavePrimary)
            {
                Iteration = 0;
                foreach (Ixrolia.Interpreter.Column Columna in Tabla.Columns)
                {
                    // Iteration rises to 1 after the first column, so this guard lets only that
                    // column through while the loop runs to the end of the list. Example: with
                    // columns A and B, none primary, body '@B_COLNAME' gives 'A'.
                    if (Iteration < 1)
                    {
                        Code = Part;
                        New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, Columna, Tabla) + LineSeparator;
                        HavePrimary = true;
                        Iteration++;
                    }
                }
            }
            return New.Substring(0, New.Length - LineSeparator.Length);//Quitamos el último ';'
        }
        /// <summary>
        /// Uses the same extraction as RUN_B_LOOP_TABLE, for blocks that are copied once for each
        /// column in another table that names this table as its foreign table.
        /// </summary>
        private static string RUN_B_LOOP_TABLES_RELATIONED(String Template, Ixrolia.Interpreter.Table Tabla)
        {
            while (Template.Contains("@B_LOOP_TABLES_RELATIONED"))
            {
                if (Template.Contains("@EB_LOOP_TABLES_RELATIONED"))
                {
                    try
                    {
                        String Part = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLES_RELATIONED", "@EB_LOOP_TABLES_RELATIONED");
                        String OriginalPart = Part;
                        String LineSeparator = Part.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "[@B]", "[@EB]") : "";
                        if (LineSeparator.Length > 0)
                        {
                            //Si no se incluye el parámetro de separación de línea en la template no se le quita al código.
                            Part = Part.Replace("[@B]" + LineSeparator + "[@EB]", "");
                        }
                        Template = Template.Replace("@B_LOOP_TABLES_RELATIONED" + OriginalPart + "@EB_LOOP_TABLES_RELATIONED", RUN_B_LOOP_TABLES_RELATIONED_PART(Part, Tabla, LineSeparator));
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ RUN_B_LOOP_TABLES_RELATIONED:\r\n" + Template);
                    }
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLES_RELATIONED]:\r\n" + Template);
                }
            }
            return Template;
        }
        private static string RUN_B_LOOP_TABLES_RELATIONED_PART(String Part, Ixrolia.Interpreter.Table Tabla, String LineSeparator)
        {
            #region Fix recursively
            while (Part.Contains("@B_LOOP_TABLES_RELATIONED"))
            {
                if (Part.Contains("@EB_LOOP_TABLES_RELATIONED"))
                {
                    Part = RUN_B_LOOP_TABLES_RELATIONED(Part, Tabla);
                }
                else
                {
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLES_RELATIONED]:\r\n" + Part);
                }
            }
            #endregion
            String New = "";
            String Code = "";
            int Iteration = 0;
            // Holds the primary column of the current table. When several columns are primary, the
            // last one in the list is kept. When there is none, EncontradoPrimaryActuales stays
            // false and this Column is not passed on.
            Ixrolia.Interpreter.Column ColumnaTablaActual = new Ixrolia.Interpreter.Column();
            Boolean EncontradoPrimaryActuales = false;
            foreach (Ixrolia.Interpreter.Column Columna in Tabla.Columns)
            {
                if (Columna.Primary)
                {
                    ColumnaTablaActual = Columna;
                    EncontradoPrimaryActuales = true;
                }
            }
            foreach (Ixrolia.Interpreter.Table Tab in Ixrolia.Interpreter.Database.DataMatrix)
            {
                // A table's references to itself are skipped, because tables are compared by name.
                if (!Tab.Name.Equals(Tabla.Name))
                {
                    foreach (Ixrolia.Interpreter.Column Columna in Tab.Columns)
                    {
                        // Matching is by table name. Example: Orders has CustomerId, whose
                        // ForeignTable is Customers. While Customers is expanded, @B_FOREIGN_TABLE
                        // becomes Orders and @B_FOREIGN_TABLE_COLNAME becomes CustomerId.
                        if (Columna.ForeignTable.Equals(Tabla.Name))
                        {
                            Code = Part;
                            // The column-name tag is filled before the table tag because
                            // '@B_FOREIGN_TABLE' is the start of '@B_FOREIGN_TABLE_COLNAME'.
                            Code = RUN_B_FOREIGN_TABLE_COLNAME(Code, Columna);
                            Code = RUN_B_FOREIGN_TABLE(Code, Tab);
                            // When the table has a primary column, the per-column tags describe
                            // that column in the current table, so @B_COLNAME gives Id for
                            // Customers. Without one, they describe the referencing column in its
                            // own table. In both cases the column and the table passed on belong
                            // together, so the @B_IS_* lookups find the column by name.
                            if (EncontradoPrimaryActuales)
                            {
                                New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, ColumnaTablaActual, Tabla) + LineSeparator;
                            }
                            else
                            {
                                New += RUN_LOOP_TABLE_INTERNAL_LABELS(Code, Iteration, Columna, Tab) + LineSeparator;
                            }
                            // Iteration counts referencing columns across all tables, so
                            // @B_ITERATION numbers the copies from 0 in DataMatrix order.
                            Iteration++;
                        }
                    }
                }
            }
            try
            {
                // When no column references the table, New is empty, and a non-empty separator
                // makes the start index negative. That ArgumentOutOfRangeException is caught, and
                // the empty string is returned.
                New = New.Remove(New.Length - LineSeparator.Length);//Quitamos el último ';'
            }
            catch (System.ArgumentOutOfRangeException)
            {

            }
            return New;
        }
        private static String RUN_B_HAVE_PRIMARY(String Part, Ixrolia.Interpreter.Table tabla)
        {
            while (Part.Contains("@B_HAVE_PRIMARY"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_PRIMARY[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    // Parametros is empty only when no '[@EB]' follows the tag, because an empty
                    // pair raises BralaroNonContentLoopException during extraction.
                    if (Parametros.Length > 0)
                    {
                        // Both branches are required: "a|b" gives "a" when true and "b" when
                        // false. "a|" is accepted, with an empty false branch. Any count other
                        // than two pipes' worth of parts raises BralaroNeedsParametersException.
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_PRIMARY:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_PRIMARY:\r\n" + Part);
                        }
                        String New = "";
                        Boolean VerificadorPrimarios = false;
                        int Iteration = 0;
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            // Iteration becomes 1 at the first primary column, so later primary
                            // columns do not repeat the replacement.
                            if (Iteration == 0)
                            {
                                if (Columna.Primary)
                                {
                                    // The tag is rebuilt from the two split parts. With exactly
                                    // one '|', this equals the original text, so every identical
                                    // block is replaced.
                                    New = Part.Replace("@B_HAVE_PRIMARY[@B]" + si + "|" + no + "[@EB]", si);
                                    VerificadorPrimarios = true;
                                    Iteration++;
                                }
                            }
                        }
                        if (!VerificadorPrimarios)
                        {
                            New = Part.Replace("@B_HAVE_PRIMARY[@B]" + si + "|" + no + "[@EB]", no);
                        }
                        Part = New;
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_PRIMARY:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_PRIMARY:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>
        /// Same as RUN_B_HAVE_PRIMARY, except that the test is on the Identity flag of any column
        /// in the table.
        /// </summary>
        private static String RUN_B_HAVE_IDENTITY(String Part, Ixrolia.Interpreter.Table tabla)
        {
            while (Part.Contains("@B_HAVE_IDENTITY"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_IDENTITY[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_IDENTITY:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_IDENTITY:\r\n" + Part);
                        }
                        String New = "";
                        Boolean VerificadorIdentity = false;
                        int Iteration = 0;
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Iteration == 0)
                            {
                                if (Columna.Identity)
                                {
                                    New = Part.Replace("@B_HAVE_IDENTITY[@B]" + si + "|" + no + "[@EB]", si);
                                    VerificadorIdentity = true;
                                    Iteration++;
                                }
                            }
                        }
                        if (!VerificadorIdentity)
                        {
                            New = Part.Replace("@B_HAVE_IDENTITY[@B]" + si + "|" + no + "[@EB]", no);
                        }
                        Part = New;
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_IDENTITY:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_IDENTITY:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>
        /// Same as RUN_B_HAVE_PRIMARY, except that the test is on the Foreign flag of the table's
        /// own columns. References from other tables are tested by RUN_B_HAVE_FOREIGN_OUT.
        /// </summary>
        private static String RUN_B_HAVE_FOREIGN(String Part, Ixrolia.Interpreter.Table tabla)
        {
            while (Part.Contains("@B_HAVE_FOREIGN"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_FOREIGN[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_FOREIGN:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN:\r\n" + Part);
                        }
                        String New = "";
                        Boolean VerificadorForeigns = false;
                        int Iteration = 0;
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Iteration == 0)
                            {
                                if (Columna.Foreign)
                                {
                                    New = Part.Replace("@B_HAVE_FOREIGN[@B]" + si + "|" + no + "[@EB]", si);
                                    VerificadorForeigns = true;
                                    Iteration++;
                                }
                            }
                        }
                        if (!VerificadorForeigns)
                        {
                            New = Part.Replace("@B_HAVE_FOREIGN[@B]" + si + "|" + no + "[@EB]", no);
                        }
                        Part = New;
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_FOREIGN:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>
        /// Picks the yes text when some other table has a column whose ForeignTable equals this
        /// table's name, and the no text otherwise. Example: with Orders.CustomerId pointing at
        /// Customers, the Customers copy gets yes. The Orders copy gets no unless some other table
        /// points at Orders.
        /// </summary>
        private static String RUN_B_HAVE_FOREIGN_OUT(String Part, Ixrolia.Interpreter.Table tabla)
        {
            while (Part.Contains("@B_HAVE_FOREIGN_OUT"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_FOREIGN_OUT[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_FOREIGN_OUT:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN_OUT:\r\n" + Part);
                        }
                        String New = "";
                        Boolean VerificadorForeigns = false;
                        int Iteration = 0;
                        foreach (Ixrolia.Interpreter.Table tab in Ixrolia.Interpreter.Database.DataMatrix)
                        {
                            // After the first table with a match, Iteration is 1 and the remaining
                            // tables are skipped. Several matching columns in that same table
                            // repeat the same replacement.
                            if (Iteration == 0)
                            {
                                if (!tab.Name.Equals(tabla.Name))
                                {
                                    foreach (Ixrolia.Interpreter.Column Columna in tab.Columns)
                                    {
                                        if (Columna.ForeignTable.Equals(tabla.Name))
                                        {
                                            New = Part.Replace("@B_HAVE_FOREIGN_OUT[@B]" + si + "|" + no + "[@EB]", si);
                                            VerificadorForeigns = true;
                                            Iteration++;
                                        }
                                    }
                                }
                            }
                        }
                        if (!VerificadorForeigns)
                        {
                            New = Part.Replace("@B_HAVE_FOREIGN_OUT[@B]" + si + "|" + no + "[@EB]", no);
                        }
                        Part = New;
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_FOREIGN_OUT:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN_OUT:\r\n" + Part);
                }
            }
            return Part;
        }
        private static String RUN_B_PRIMARY_CODE(String Part, Ixrolia.Interpreter.Table tabla)
        {
            while (Part.Contains("@B_PRIMARY_CODE"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_PRIMARY_CODE[@B]", "[@EB]");
                    if (Parametros.Length > 0)
                    {
                        String New = "";
                        // The first primary column fills the block. With none, the tag with its
                        // parameters is removed by the return below it.
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Columna.Primary)
                            {
                                // String.Replace on the whole Part changes all identical blocks at
                                // once, while RUN_B_PRIMARY only touches the block's own text.
                                New = Part.Replace("@B_PRIMARY_CODE[@B]" + Parametros + "[@EB]", RUN_B_PRIMARY(Parametros, Columna.Name));
                                return New;
                            }
                        }
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_PRIMARY_CODE:\r\n" + Part);
                    }
                    return Part.Replace("@B_PRIMARY_CODE[@B]" + Parametros + "[@EB]", "");
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_PRIMARY_CODE:\r\n" + Part);
                }
            }
            return Part;
        }
        private static String RUN_B_IDENTITY_CODE(String Part, Ixrolia.Interpreter.Table tabla)
        {
            while (Part.Contains("@B_IDENTITY_CODE"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IDENTITY_CODE[@B]", "[@EB]");
                    if (Parametros.Length > 0)
                    {
                        String New = "";
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Columna.Identity)
                            {
                                New = Part.Replace("@B_IDENTITY_CODE[@B]" + Parametros + "[@EB]", RUN_B_IDENTITY(Parametros, Columna.Name));
                                return New;
                            }
                        }
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IDENTITY_CODE:\r\n" + Part);
                    }
                    return Part.Replace("@B_IDENTITY_CODE[@B]" + Parametros + "[@EB]", "");
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IDENTITY_CODE:\r\n" + Part);
                }
            }
            return Part;
        }
        private static String RUN_B_FOREIGN_CODE(String Part, Ixrolia.Interpreter.Table tabla)
        {
            while (Part.Contains("@B_FOREIGN_CODE"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_FOREIGN_CODE[@B]", "[@EB]");
                    if (Parametros.Length > 0)
                    {
                        String New = "";
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Columna.Foreign)
                            {
                                New = Part.Replace("@B_FOREIGN_CODE[@B]" + Parametros + "[@EB]", RUN_B_FOREIGN(Parametros, Columna.Name));
                                return New;
                            }
                        }
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_FOREIGN_CODE:\r\n" + Part);
                    }
                    return Part.Replace("@B_FOREIGN_CODE[@B]" + Parametros + "[@EB]", "");
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_FOREIGN_CODE:\r\n" + Part);
                }
            }
            return Part;
        }
        #endregion
        #region REPLACES
        /// <summary>
        /// Iteration is the zero-based position counted by the calling loop, so the first copy
        /// shows 0.
        /// </summary>
        private static string RUN_B_ITERATION(String Part, int Iteration)
        {
            return Part.Replace("@B_ITERATION", Iteration.ToString());
        }
        private static String RUN_B_NULL(String Part)
        {
            return Part.Replace("@B_NULL", "");
        }
        private static String RUN_B_COLNAME(String Part, Ixrolia.Interpreter.Column Columna)
        {
            return Part.Replace("@B_COLNAME", Columna.Name);
        }
        private static String RUN_B_DATALENGTH(String Part, int DataLength)
        {
            return Part.Replace("@B_DATALENGTH", DataLength.ToString());
        }
        /// <summary>
        /// Inserts the column's DataType text as stored, without any lookup.
        /// </summary>
        private static String RUN_B_IXROLIA_DATATYPE(String Part, String DataType)
        {
            return Part.Replace("@B_IXROLIA_DATATYPE", DataType);
        }
        /// <summary>
        /// Receives the slot 1 type name from RUN_LOOP_TABLE_INTERNAL_LABELS and inserts it
        /// unchanged.
        /// </summary>
        private static String RUN_B_DATATYPE(String Part, String DataType)
        {
            return Part.Replace("@B_DATATYPE", DataType);
        }
        /// <summary>
        /// The text passed in is already the slot 2 name for the column's type number. It goes
        /// through DataTypes.GetDataType with slot 2 once more, and the result of that lookup
        /// replaces the tag.
        /// </summary>
        private static String RUN_B_2DATATYPE(String Part, String DataType)
        {
            return Part.Replace("@B_2DATATYPE", global::Ixrolia.Dormemex.Globals.DataTypes.GetDataType(2, DataType));
        }
        /// <summary>
        /// Same as RUN_B_2DATATYPE, with a second lookup under slot 3.
        /// </summary>
        private static String RUN_B_3DATATYPE(String Part, String DataType)
        {
            return Part.Replace("@B_3DATATYPE", global::Ixrolia.Dormemex.Globals.DataTypes.GetDataType(3, DataType));
        }
        /// <summary>
        /// Same as RUN_B_2DATATYPE, with a second lookup under slot 4.
        /// </summary>
        private static String RUN_B_4DATATYPE(String Part, String DataType)
        {
            return Part.Replace("@B_4DATATYPE", global::Ixrolia.Dormemex.Globals.DataTypes.GetDataType(4, DataType));
        }
        /// <summary>
        /// Same as RUN_B_2DATATYPE, with a second lookup under slot 5.
        /// </summary>
        private static String RUN_B_5DATATYPE(String Part, String DataType)
        {
            return Part.Replace("@B_5DATATYPE", global::Ixrolia.Dormemex.Globals.DataTypes.GetDataType(5, DataType));
        }

        private static String RUN_B_HAVE_DATALENGTH(String Part, Ixrolia.Interpreter.Column columna)
        {
            while (Part.Contains("@B_HAVE_DATALENGTH"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_DATALENGTH[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_DATALENGTH:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_DATALENGTH:\r\n" + Part);
                        }
                        String New = "";
                        // A value of -1 selects the no branch. Any other value, zero included,
                        // selects the yes branch.
                        if (columna.DataLength != -1)
                        {
                            New = Part.Replace("@B_HAVE_DATALENGTH[@B]" + si + "|" + no + "[@EB]", RUN_B_DATALENGTH(si, columna.DataLength));
                        }
                        else
                        {
                            New = Part.Replace("@B_HAVE_DATALENGTH[@B]" + si + "|" + no + "[@EB]", no);
                        }
                        Part = New;
                        
                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_DATALENGTH:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_DATALENGTH:\r\n" + Part);
                }
            }
            return Part;
        }
        private static String RUN_B_IS_NULL(String Part, Ixrolia.Interpreter.Table tabla, String ColumnName)
        {
            while (Part.Contains("@B_IS_NULL"))
            {
                try
                {
                    // The parameters are read from the [@B]…[@EB] pair right after the tag name.
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_NULL[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        // Unlike the other conditionals, this split drops empty parts, so both
                        // branches must have text. 'a|' or '|b' leaves one part and raises
                        // BralaroNeedsParametersException. '@B_NULL' works as an empty branch,
                        // because RUN_B_NULL runs after this call.
                        String[] Parametros_Split = Parametros.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_NULL:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_IS_NULL:\r\n" + Part);
                        }
                        String New = "";
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            // The column is found by name in the table and the first match
                            // decides. The recursive call then handles the next @B_IS_NULL block
                            // in the result.
                            if (Columna.Name.Equals(ColumnName))
                            {
                                // The true branch is chosen when the column allows NULL.
                                if (Columna.Nullable)
                                {
                                    // Parametros is used exactly as found, not rebuilt from the
                                    // parts, because dropped empty entries mean that 'a||b' would
                                    // not rebuild to the same text.
                                    New = Part.Replace("@B_IS_NULL[@B]" + Parametros + "[@EB]", si);
                                    return RUN_B_IS_NULL(New, tabla, ColumnName);
                                }
                                New = Part.Replace("@B_IS_NULL[@B]" + Parametros + "[@EB]", no);
                                return RUN_B_IS_NULL(New, tabla, ColumnName);
                            }
                        }

                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_NULL:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_NULL:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>
        /// Same as RUN_B_IS_NULL for the Primary flag of the named column. Here the split keeps
        /// empty parts, so 'a|' gives an empty false branch, and the block is rebuilt from the two
        /// parts for the match.
        /// </summary>
        private static String RUN_B_IS_PRIMARY(String Part, Ixrolia.Interpreter.Table tabla, String ColumnName)
        {
            while (Part.Contains("@B_IS_PRIMARY"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_PRIMARY[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_PRIMARY:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_PRIMARY:\r\n" + Part);
                        }
                        String New = "";
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Columna.Name.Equals(ColumnName))
                            {
                                if (Columna.Primary)
                                {
                                    New = Part.Replace("@B_IS_PRIMARY[@B]" + si + "|" + no + "[@EB]", si);
                                    return RUN_B_IS_PRIMARY(New, tabla, ColumnName);
                                }
                                New = Part.Replace("@B_IS_PRIMARY[@B]" + si + "|" + no + "[@EB]", no);
                                return RUN_B_IS_PRIMARY(New, tabla, ColumnName);
                            }
                        }

                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_PRIMARY:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_PRIMARY:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>
        /// Same as RUN_B_IS_PRIMARY, but tests the Identity flag of the named column.
        /// </summary>
        private static String RUN_B_IS_IDENTITY(String Part, Ixrolia.Interpreter.Table tabla, String ColumnName)
        {
            while (Part.Contains("@B_IS_IDENTITY"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_IDENTITY[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_IDENTITY:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_IDENTITY:\r\n" + Part);
                        }
                        String New = "";
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Columna.Name.Equals(ColumnName))
                            {
                                if (Columna.Identity)
                                {
                                    New = Part.Replace("@B_IS_IDENTITY[@B]" + si + "|" + no + "[@EB]", si);
                                    return RUN_B_IS_IDENTITY(New, tabla, ColumnName);
                                }
                                New = Part.Replace("@B_IS_IDENTITY[@B]" + si + "|" + no + "[@EB]", no);
                                return RUN_B_IS_IDENTITY(New, tabla, ColumnName);
                            }
                        }

                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_IDENTITY:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_IDENTITY:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>
        /// Same as RUN_B_IS_PRIMARY, but tests the Foreign flag of the named column.
        /// </summary>
        private static String RUN_B_IS_FOREIGN(String Part, Ixrolia.Interpreter.Table tabla, String ColumnName)
        {
            while (Part.Contains("@B_IS_FOREIGN"))
            {
                try
                {
                    String Parametros = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_FOREIGN[@B]", "[@EB]");
                    String si = "";
                    String no = "";
                    if (Parametros.Length > 0)
                    {
                        String[] Parametros_Split = Parametros.Split('|');
                        try
                        {
                            if (Parametros_Split.Length == 2)
                            {
                                si = Parametros_Split[0];
                                no = Parametros_Split[1];
                            }
                            else
                            {
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_FOREIGN:\r\n" + Part);
                            }
                        }
                        catch (System.IndexOutOfRangeException)
                        {
                            throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_FOREIGN:\r\n" + Part);
                        }
                        String New = "";
                        foreach (Ixrolia.Interpreter.Column Columna in tabla.Columns)
                        {
                            if (Columna.Name.Equals(ColumnName))
                            {
                                if (Columna.Foreign)
                                {
                                    New = Part.Replace("@B_IS_FOREIGN[@B]" + si + "|" + no + "[@EB]", si);
                                    return RUN_B_IS_FOREIGN(New, tabla, ColumnName);
                                }
                                New = Part.Replace("@B_IS_FOREIGN[@B]" + si + "|" + no + "[@EB]", no);
                                return RUN_B_IS_FOREIGN(New, tabla, ColumnName);
                            }
                        }

                    }
                    else
                    {
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_FOREIGN:\r\n" + Part);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_FOREIGN:\r\n" + Part);
                }
            }
            return Part;
        }
        /// <summary>
        /// When called from RUN_B_LOOP_TABLES_RELATIONED_PART, this receives the referencing table,
        /// not the table being expanded.
        /// </summary>
        private static String RUN_B_FOREIGN_TABLE(String Part, Ixrolia.Interpreter.Table Tabla)
        {
            return Part.Replace("@B_FOREIGN_TABLE", Tabla.Name);
        }
        /// <summary>
        /// Receives the referencing column from the other table. It must run before
        /// RUN_B_FOREIGN_TABLE, whose tag is a prefix of this one.
        /// </summary>
        private static String RUN_B_FOREIGN_TABLE_COLNAME(String Part, Ixrolia.Interpreter.Column Columna)
        {
            return Part.Replace("@B_FOREIGN_TABLE_COLNAME", Columna.Name);
        }
        private static String RUN_B_PRIMARY(String Part, String ColName)
        {
            return Part.Replace("@B_PRIMARY", ColName);
        }
        private static String RUN_B_IDENTITY(String Part, String ColName)
        {
            return Part.Replace("@B_IDENTITY", ColName);
        }
        private static String RUN_B_FOREIGN(String Part, String ColName)
        {
            return Part.Replace("@B_FOREIGN", ColName);
        }
        #endregion
        #region FUNCTIONS
        /// <summary>
        /// Returns the text between the first StartLabel and the first EndLabel after it, or ''
        /// when no EndLabel follows. With Recursivity on, each StartLabel met during the scan
        /// resets the start, so the body of the innermost block ending at that EndLabel is
        /// returned. An empty body raises BralaroNonContentLoopException.
        /// </summary>
        private static String INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(String Template, String StartLabel, String EndLabel)
        {
            int StartLabelIndex = 0;
            int EndLabelIndex = 0;
            // IndexOf gives -1 when StartLabel is absent, and the scan then starts at
            // StartLabel.Length - 1. Callers only reach this after finding the tag name with
            // Contains or StartsWith.
            StartLabelIndex = Template.IndexOf(StartLabel) + StartLabel.Length;//Calcula el índice en la cadena de la etiqueta inicial
            // The upper bound lets the last possible EndLabel position be tested without Substring
            // running past the end of the text.
            for (int i = StartLabelIndex; i <= Template.Length - EndLabel.Length; i++)
            {
                if (Template.Substring(i, EndLabel.Length).Equals(EndLabel))
                {
                    EndLabelIndex = i;
                    // A start index equal to the end index means nothing sits between the labels.
                    if (StartLabelIndex == EndLabelIndex)
                    {
                        throw new BralaroNonContentLoopException("ERROR: Las etiquetas " + StartLabel + " y " + EndLabel + " no tienen contenido. Sin no llevan contenido puede solucionarlo poniendo la etiqueta @B_NULL @INTERNAL_GET_SUBSTRING_BETWEEN_LABELS:\r\n" + Template);
                    }
                    return Template.Substring(StartLabelIndex, EndLabelIndex - StartLabelIndex);
                }
                else
                {
                    if (Recursivity)
                    {
                        try
                        {
                            // Near the end of the text, a StartLabel longer than EndLabel would
                            // run past it. Substring then throws ArgumentOutOfRangeException,
                            // which the empty catch swallows so that the scan goes on.
                            if (Template.Substring(i, StartLabel.Length).Equals(StartLabel))
                            {
                                StartLabelIndex = i + StartLabel.Length;
                            }
                        }
                        catch
                        {

                        }
                    }
                }


            }
            // This is reached when no EndLabel follows the start. Callers treat the empty result
            // as missing parameters or use it to build a block match.
            return "";
        }
        private static String RUN_LOOP_TABLE_INTERNAL_LABELS(String Code, int Iteration, Ixrolia.Interpreter.Column columna, Ixrolia.Interpreter.Table Tabla)
        {
            // The five type names are looked up from the column's DataTypeNumber, under slots 1 to
            // 5, before any tag is replaced.
            String DataType = global::Ixrolia.Dormemex.Globals.DataTypes.GetDataTypeWithNumber(1, columna.DataTypeNumber);
            String DataType_2 = global::Ixrolia.Dormemex.Globals.DataTypes.GetDataTypeWithNumber(2, columna.DataTypeNumber);
            String DataType_3 = global::Ixrolia.Dormemex.Globals.DataTypes.GetDataTypeWithNumber(3, columna.DataTypeNumber);
            String DataType_4 = global::Ixrolia.Dormemex.Globals.DataTypes.GetDataTypeWithNumber(4, columna.DataTypeNumber);
            String DataType_5 = global::Ixrolia.Dormemex.Globals.DataTypes.GetDataTypeWithNumber(5, columna.DataTypeNumber);
            Code = RUN_B_COLNAME(Code, columna);
            Code = RUN_B_DATATYPE(Code, DataType);
            Code = RUN_B_2DATATYPE(Code, DataType_2);
            Code = RUN_B_3DATATYPE(Code, DataType_3);
            Code = RUN_B_4DATATYPE(Code, DataType_4);
            Code = RUN_B_5DATATYPE(Code, DataType_5);
            Code = RUN_B_IXROLIA_DATATYPE(Code, columna.DataType);
            // The conditionals run after the plain replacements and before @B_HAVE_DATALENGTH and
            // @B_NULL, so a chosen branch may itself contain those tags.
            Code = RUN_B_IS_PRIMARY(Code, Tabla, columna.Name);
            Code = RUN_B_IS_IDENTITY(Code, Tabla, columna.Name);
            Code = RUN_B_IS_FOREIGN(Code, Tabla, columna.Name);
            Code = RUN_B_IS_NULL(Code, Tabla, columna.Name);
            // This call is guarded by Contains, unlike the calls above, which test for their own
            // tags in their loop conditions.
            if (Code.Contains("@B_HAVE_DATALENGTH"))
            {
                Code = RUN_B_HAVE_DATALENGTH(Code, columna);
            }
            Code = RUN_B_NULL(Code);
            // Iteration is filled last, so any @B_ITERATION brought in by a chosen branch is also
            // replaced.
            Code = RUN_B_ITERATION(Code, Iteration);
            return Code;
        }
        #endregion
        #endregion
    }
}
