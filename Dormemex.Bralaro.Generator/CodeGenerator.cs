/*
 * Expands a text template into source code by plain string replacement of @B_ tags. Generate runs
 * fixed passes in order: data type definition blocks are handed to DataTypeLoader and removed,
 * connection values from Ixrolia.Reader.Parameters are substituted, and then each @B_LOOP_DB block
 * is copied once per table in Database.DataMatrix. Inside each copy, table tags and column loops
 * are resolved against that table, and column loops call RUN_LOOP_TABLE_INTERNAL_LABELS once per
 * emitted column. Block bodies are cut out by INTERNAL_GET_SUBSTRING_BETWEEN_LABELS, and because
 * many tags are prefixes of others, the order of the passes decides which replacement wins.
 */
using System;
using System.Collections.Generic;
using Ixrolia.Dormemex.IO;
using Ixrolia.Dormemex.Globals;
using Dormemex.Ixrolia.Reader;

namespace Dormemex.Bralaro.Generator
{
    /// <summary>
    /// Holds only static methods and no fields. Everything read during generation comes from
    /// Ixrolia.Reader.Parameters, the table list and the data type lookups, so the output depends
    /// on those being filled before Generate runs.
    /// </summary>
    public class CodeGenerator
	{
		//---- [ PUBLIC METHODS ] -----------------------------------------------------------*
		/// <summary>
		/// Genera el código correspondiente a la plantilla.
		/// </summary>
		/// <param name="Template">Plantilla.</param>
		/// <returns>Código fuente.</returns>
		public static string Generate(string Template)
		{
			// Data type definition blocks are consumed first. Each define pass hands its block
			// body to DataTypeLoader and strips the block, so no definition text reaches the
			// output. These passes run before the database loop pass, which is where column data
			// types are looked up.
			Template = RUN_B_DEFINE_DATA_TYPES(Template);
			Template = RUN_B_2DEFINE_DATA_TYPES(Template);
			Template = RUN_B_3DEFINE_DATA_TYPES(Template);
			Template = RUN_B_4DEFINE_DATA_TYPES(Template);
			Template = RUN_B_5DEFINE_DATA_TYPES(Template);
			// Connection tags are global replacements: every occurrence, inside or outside loops,
			// gets the same Parameters value. Example: "Server=@B_DB_SERVER" with DB_SERVER
			// "local" becomes "Server=local".
			Template = RUN_B_DATABASE(Template);
			Template = RUN_B_DB_SERVER(Template);
			// @B_DB_USER is a prefix of @B_DB_USER_PASS, so the longer tag is replaced first.
			Template = RUN_B_DB_USER_PASS(Template);
			Template = RUN_B_DB_USER(Template);
			// Only database loops are expanded at this level. Table tags such as @B_LOOP_TABLE or
			// @B_HAVE_PRIMARY are resolved only inside a @B_LOOP_DB body, through
			// RUN_B_LOOP_DB_PART. Outside such a body, Generate leaves them as they are.
			Template = RUN_B_LOOP_DB(Template);
			// Runs last, so @B_NULL markers outside loop bodies are removed only after every other
			// pass has seen the text.
			Template = RUN_B_NULL(Template);

			return Template;
		}

        /// <summary>
        /// Busca la etiqueta @B_DATABASE y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_DATABASE(string Template)
        {
            // Replace swaps every occurrence in one call. A template without the tag comes back
            // equal to the input.
            return (Template.Replace("@B_DATABASE", Ixrolia.Reader.Parameters.DATABASE));
        }

        /// <summary>
        /// Busca la etiqueta @B_DB_SERVER y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_DB_SERVER(string Template)
        {
            return (Template.Replace("@B_DB_SERVER", Ixrolia.Reader.Parameters.DB_SERVER));
        }

        /// <summary>
        /// Busca la etiqueta @B_DB_USER y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_DB_USER(string Template)
        {
            // If this ran before RUN_B_DB_USER_PASS, it would also rewrite the @B_DB_USER part of
            // the longer tag. Example: with user "app", "@B_DB_USER_PASS" would turn into
            // "app_PASS", and the password would never be inserted.
            return (Template.Replace("@B_DB_USER", Ixrolia.Reader.Parameters.DB_USER));
        }

		/// <summary>
		/// Busca la etiqueta @B_DB_USER_PASS y
		/// la reemplaza por el valor correspondiente.
		/// </summary>
		/// <param name="Template">Template.</param>
		/// <returns>Resultado de la operación.</returns>
		public static string RUN_B_DB_USER_PASS(string Template)
		{
			return (Template.Replace("@B_DB_USER_PASS", Ixrolia.Reader.Parameters.DB_USER_PASS));
		}

		//---- [ LOOPS ] --------------------------------------------------------------------*
        /// <summary>
        /// Busca la etiqueta @B_LOOP_DB y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_LOOP_DB(string Template)
        {
            // Each pass cuts out the body between the first @B_LOOP_DB and the next @EB_LOOP_DB.
            // It then replaces the whole block, tags included, with one copy of the body per
            // table. Example: "@B_LOOP_DB class @B_TABLENAME;@EB_LOOP_DB" over tables A and B
            // becomes " class A; class B;". The loop repeats until no start tag is left. A start
            // tag with no end tag anywhere raises BralaroNonEndingLoopException.
            string l_OUT = "";
            while (Template.Contains("@B_LOOP_DB"))
            {
                if (Template.Contains("@EB_LOOP_DB"))
                {
                    try
                    {
                        // If the end tag directly follows the start tag, the helper throws
                        // BralaroNonContentLoopException. A body holding only @B_NULL avoids that,
                        // and the marker is removed later.
                        l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_DB", "@EB_LOOP_DB");

                        // The search string is rebuilt from the start tag, the body and the end
                        // tag. Replace therefore expands every identical block in one step, and
                        // any different block is left for the next pass of the loop.
                        Template = Template.Replace("@B_LOOP_DB" +
                            l_OUT +
                            "@EB_LOOP_DB",
                            RUN_B_LOOP_DB_PART(l_OUT));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_LOOP_DB][@EB_LOOP_DB]
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ RUN_B_LOOP_DB:\r\n" + Template);
                    }
                }
                else
                {
                    //------[ERROR] @"Loop de base de datos sin final [@EB_LOOP_DB]
                    throw new BralaroNonEndingLoopException("Loop de base de datos sin final [@EB_LOOP_DB]:\r\n" + Template);
                }
            }

            return Template;
        }

        /// <summary>
        /// Este es el método de acceso público para ejecutar el contenido de la etiqueta @B_LOOP_DB por cada tabla.
        /// </summary>
        /// <param name="Part">Plantilla.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_LOOP_DB_PART(string Part)
        {
            // Expands one database loop body for each table. Any database loop still inside the
            // body is first expanded through RUN_B_LOOP_DB, so the text copied per table holds no
            // database loop tags. Each table then gets its own copy, with @B_TABLENAME replaced
            // and the table-level tags resolved, and the copies are joined in table list order.
            string l_OUT = "";
            while (Part.Contains("@B_LOOP_DB"))
            {
                if (Part.Contains("@EB_LOOP_DB"))
                {
                    Part = RUN_B_LOOP_DB(Part);
                }
                else
                {
                    //------[ERROR] @"Loop de base de datos sin final [@EB_LOOP_DB]
                    throw new BralaroNonEndingLoopException("Loop de base de datos sin final [@EB_LOOP_DB]:\r\n" + Part);
                }
            }

            string t_OUT = "";
            // Reads the shared table list. With an empty list t_OUT stays empty, so the whole
            // @B_LOOP_DB block disappears from the output.
            foreach (Ixrolia.Reader.Table t_Tabla in Database.DataMatrix)
            {
                // @B_TABLENAME is replaced first, so the table name is already in place before the
                // column loops and conditional tags below copy the text.
                l_OUT = Part.Replace("@B_TABLENAME", t_Tabla.Name);

                #region REEMPLAZOS SIMPLES (fuera del LOGIC BREAK)
                // Each tag below is looked for in the current copy before its handler runs, and
                // each handler works only on this table. The order matters: every longer loop tag
                // is handled before @B_LOOP_TABLE, which is a prefix of all of them.
                if (l_OUT.Contains("@B_PRIMARY_CODE"))
                {
                    // Example: "@B_PRIMARY_CODE[@B]WHERE @B_PRIMARY = 1[@EB]" on a table whose
                    // primary column is Id gives "WHERE Id = 1". On a table with no primary column
                    // the block is removed.
                    l_OUT = RUN_B_PRIMARY_CODE(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_IDENTITY_CODE"))
                {
                    l_OUT = RUN_B_IDENTITY_CODE(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_FOREIGN_CODE"))
                {
                    l_OUT = RUN_B_FOREIGN_CODE(l_OUT, t_Tabla);
                }

                // Curiosidad: No tiene primary
                if (l_OUT.Contains("@B_LOOP_TABLE_NON_PRIMARY"))
                {
                    // Emits one copy per column whose Primary flag is false.
                    l_OUT = RUN_B_LOOP_TABLE_NON_PRIMARY(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_LOOP_TABLE_PRIMARY_OR_ALL"))
                {
                    // Emits the primary columns, or every column when the table has none.
                    l_OUT = RUN_B_LOOP_TABLE_PRIMARY_OR_ALL(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_LOOP_TABLE_PRIMARY_OR_FIRST"))
                {
                    // Emits the primary columns, or only the first column when the table has none.
                    l_OUT = RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_LOOP_TABLES_RELATIONED"))
                {
                    // Emits one copy per column of another table whose ForeignTable equals this
                    // table's name.
                    l_OUT = RUN_B_LOOP_TABLES_RELATIONED(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_LOOP_TABLE"))
                {
                    // Runs after the three longer loop tags, so by this point the Contains test
                    // can only match plain @B_LOOP_TABLE blocks.
                    l_OUT = RUN_B_LOOP_TABLE(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_HAVE_FOREIGN_OUT"))
                {
                    // Must run before RUN_B_HAVE_FOREIGN. That handler's while test is a Contains
                    // on @B_HAVE_FOREIGN, which also matches @B_HAVE_FOREIGN_OUT.
                    l_OUT = RUN_B_HAVE_FOREIGN_OUT(l_OUT, t_Tabla);
                }

                // The HAVE tags are resolved after the column loops. A HAVE block inside a loop
                // body is therefore copied once per column and then decided for the whole table,
                // giving the same choice in every copy.
                if (l_OUT.Contains("@B_HAVE_PRIMARY"))
                {
                    l_OUT = RUN_B_HAVE_PRIMARY(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_HAVE_IDENTITY"))
                {
                    l_OUT = RUN_B_HAVE_IDENTITY(l_OUT, t_Tabla);
                }

                if (l_OUT.Contains("@B_HAVE_FOREIGN"))
                {
                    l_OUT = RUN_B_HAVE_FOREIGN(l_OUT, t_Tabla);
                }
                #endregion

                // Copies are appended back to back. Any text between tables has to be written
                // inside the body itself.
                t_OUT += l_OUT;
            }

            // The joined copies replace the whole @B_LOOP_DB block in RUN_B_LOOP_DB.
            return t_OUT;
        }

        /// <summary>
        /// Busca la etiqueta @B_LOOP_TABLE y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_LOOP_TABLE(string Template, Ixrolia.Reader.Table Tabla)
        {
            // Expands each @B_LOOP_TABLE block against the one table passed in. The body is split
            // from its optional leading separator and handed to RUN_B_LOOP_TABLE_PART, which makes
            // one copy per column. The whole block is then replaced by the joined result. The loop
            // runs until no start tag remains, and the other loop handlers below follow the same
            // shape.
            string l_OUT = "";
            while (Template.Contains("@B_LOOP_TABLE"))
            {
                if (Template.Contains("@EB_LOOP_TABLE"))
                {
                    try
                    {
                            l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE", "@EB_LOOP_TABLE");

                            // The untouched body is kept so that the Replace below matches the
                            // block exactly as written, separator prefix included, even after
                            // l_OUT loses that prefix.
                            string l_FullLabel = l_OUT;

                            // An optional [@B]sep[@EB] at the start of the body gives the text
                            // placed between column copies. It is removed from the body so it is
                            // not repeated as well. Example: body "[@B], [@EB]@B_COLNAME" over
                            // columns A, B, C gives "A, B, C".
                            string l_LineSeparator = l_OUT.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(l_OUT, "[@B]", "[@EB]") : "";

                            if (l_LineSeparator.Length > 0)
                            {
                                l_OUT = l_OUT.Replace("[@B]" + l_LineSeparator + "[@EB]", "");
                            }

                            Template = Template.Replace("@B_LOOP_TABLE" + l_FullLabel + "@EB_LOOP_TABLE",
                                RUN_B_LOOP_TABLE_PART(l_OUT, Tabla, l_LineSeparator));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_LOOP_TABLE][@EB_LOOP_TABLE]
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ RUN_B_LOOP_TABLE:\r\n" + Template);
                    }
                }
                else
                {
                    //------[ERROR] @"Ciclo de tabla sin final [@EB_LOOP_TABLE]
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE]:\r\n" + Template);
                }
            }

            return Template;
        }

        /// <summary>
        /// Busca la etiqueta @B_LOOP_TABLES_RELATIONED y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_LOOP_TABLES_RELATIONED(string Template, Ixrolia.Reader.Table Tabla)
        {
            // Same block handling as RUN_B_LOOP_TABLE, for @B_LOOP_TABLES_RELATIONED.
            // RUN_B_LOOP_DB_PART calls it before RUN_B_LOOP_TABLE because @B_LOOP_TABLE is a
            // prefix of this tag.
            string l_OUT = "";
            while (Template.Contains("@B_LOOP_TABLES_RELATIONED"))
            {
                if (Template.Contains("@EB_LOOP_TABLES_RELATIONED"))
                {
                    try
                    {
                        l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLES_RELATIONED", "@EB_LOOP_TABLES_RELATIONED");

                        string l_FullLabel = l_OUT;

                        // The separator test only looks at the start of the body. The [@B]...[@EB]
                        // parameter blocks of conditional tags further inside are therefore not
                        // taken as a separator. Example: the body "[@B], [@EB]@B_FOREIGN_TABLE"
                        // gives the separator ", " and the body "@B_FOREIGN_TABLE".
                        string l_LineSeparator = l_OUT.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(l_OUT, "[@B]", "[@EB]") : "";

                        if (l_LineSeparator.Length > 0)
                        {
                            l_OUT = l_OUT.Replace("[@B]" + l_LineSeparator + "[@EB]", "");
                        }

                        Template = Template.Replace("@B_LOOP_TABLES_RELATIONED" + l_FullLabel + "@EB_LOOP_TABLES_RELATIONED",
                            RUN_B_LOOP_TABLES_RELATIONED_PART(l_OUT, Tabla, l_LineSeparator));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_LOOP_TABLES_RELATIONED][@EB_LOOP_TABLES_RELATIONED]
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ RUN_B_LOOP_TABLES_RELATIONED:\r\n" + Template);
                    }
                }
                else
                {
                    //------[ERROR] @"Ciclo de tabla sin final [@EB_LOOP_TABLES_RELATIONED]
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLES_RELATIONED]:\r\n" + Template);
                }
            }

            return Template;
        }

        /// <summary>
        /// Busca la etiqueta @B_LOOP_TABLE_PRIMARY_OR_ALL y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_LOOP_TABLE_PRIMARY_OR_ALL(string Template, Ixrolia.Reader.Table Tabla)
        {
            // Same block handling as RUN_B_LOOP_TABLE. The choice of columns is made in
            // RUN_B_LOOP_TABLE_PRIMARY_OR_ALL_PART.
            string l_OUT = "";
            while (Template.Contains("@B_LOOP_TABLE_PRIMARY_OR_ALL"))
            {
                if (Template.Contains("@EB_LOOP_TABLE_PRIMARY_OR_ALL"))
                {
                    try
                    {
                            l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE_PRIMARY_OR_ALL", "@EB_LOOP_TABLE_PRIMARY_OR_ALL");

                            string l_FullLabel = l_OUT;

                            string l_LineSeparator = l_OUT.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(l_OUT, "[@B]", "[@EB]") : "";

                            if (l_LineSeparator.Length > 0)
                            {
                                l_OUT = l_OUT.Replace("[@B]" + l_LineSeparator + "[@EB]", "");
                            }

                            Template = Template.Replace("@B_LOOP_TABLE_PRIMARY_OR_ALL" + l_FullLabel + "@EB_LOOP_TABLE_PRIMARY_OR_ALL",
                                RUN_B_LOOP_TABLE_PRIMARY_OR_ALL_PART(l_OUT, Tabla, l_LineSeparator));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_LOOP_TABLE_PRIMARY_OR_ALL][@EB_LOOP_TABLE_PRIMARY_OR_ALL]
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_LOOP_TABLE_PRIMARY_OR_ALL:\r\n" + Template);
                    }
                }
                else
                {
                    //------[ERROR] @"Ciclo de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_ALL]
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_ALL]:\r\n" + Template);
                }
            }

            return Template;
        }

        /// <summary>
        /// Busca la etiqueta @B_LOOP_TABLE_PRIMARY_OR_FIRST y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST(string Template, Ixrolia.Reader.Table Tabla)
        {
            // Same block handling as RUN_B_LOOP_TABLE. The choice of columns is made in
            // RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST_PART.
            string l_OUT = "";
            while (Template.Contains("@B_LOOP_TABLE_PRIMARY_OR_FIRST"))
            {
                if (Template.Contains("@EB_LOOP_TABLE_PRIMARY_OR_FIRST"))
                {
                    try
                    {
                            l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE_PRIMARY_OR_FIRST", "@EB_LOOP_TABLE_PRIMARY_OR_FIRST");

                            string l_FullLabel = l_OUT;

                            string l_LineSeparator = l_OUT.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(l_OUT, "[@B]", "[@EB]") : "";

                            if (l_LineSeparator.Length > 0)
                            {
                                l_OUT = l_OUT.Replace("[@B]" + l_LineSeparator + "[@EB]", "");
                            }

                            Template = Template.Replace("@B_LOOP_TABLE_PRIMARY_OR_FIRST" + l_FullLabel + "@EB_LOOP_TABLE_PRIMARY_OR_FIRST",
                                RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST_PART(l_OUT, Tabla, l_LineSeparator));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_LOOP_TABLE_PRIMARY_OR_FIRST][@EB_LOOP_TABLE_PRIMARY_OR_FIRST]
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_LOOP_TABLE_PRIMARY_OR_FIRST:\r\n" + Template);
                    }
                }
                else
                {
                    //------[ERROR] @"Ciclo de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_FIRST]
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_FIRST]:\r\n" + Template);
                }
            }

            return Template;
        }

        /// <summary>
        /// Este es el método de acceso público para ejecutar el método privado RUN_B_LOOP_TABLES_RELATIONED();
        /// METHOD: Executes any code between label @B_LOOP_TABLES_RELATIONED in string Part.
        /// This code place another code into this labels for each column that relates with the...
        /// database table column.
        /// </summary>
        /// <param name="Part">String with lables to parse.</param>
        /// <param name="Tabla">Database matrix.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_LOOP_TABLES_RELATIONED_PART(string Part, Ixrolia.Reader.Table Tabla, string LineSeparator)
        {
            // Builds one copy of the body per incoming reference, meaning each column of another
            // table whose ForeignTable equals this table's name. Any nested block of the same tag
            // is expanded first. Copies follow table list order and then column order, and
            // @B_ITERATION numbers them from 0 across all referencing tables.
            while (Part.Contains("@B_LOOP_TABLES_RELATIONED"))
            {
                if (Part.Contains("@EB_LOOP_TABLES_RELATIONED"))
                {
                    Part = RUN_B_LOOP_TABLES_RELATIONED(Part, Tabla);
                }
                else
                {
                    //------[ERROR] @"Loop de tabla sin final [@EB_LOOP_TABLES_RELATIONED]
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLES_RELATIONED]:\r\n" + Part);
                }
            }

            string l_OUT = "";
            string t_OUT = "";
            int l_Iteration = 0;
            // The loop does not stop at a match, so with several primary columns the last one
            // wins. The initial Column object is never passed on, since l_PrimaryExists stays
            // false unless a primary column is found.
            Ixrolia.Reader.Column l_IfColumnPrimaryExists = new Ixrolia.Reader.Column();
            bool l_PrimaryExists = false;
            foreach (Ixrolia.Reader.Column l_ColumnIfPrimaryExists in Tabla.Columns)
            {
                if (l_ColumnIfPrimaryExists.Primary)
                {
                    l_IfColumnPrimaryExists = l_ColumnIfPrimaryExists;
                    l_PrimaryExists = true;
                }
            }

            foreach (Ixrolia.Reader.Table t_Tabla in Database.DataMatrix)
            {
                // Self references are skipped: a column of this same table that points back at it
                // produces no copy.
                if (!t_Tabla.Name.Equals(Tabla.Name))
                {
                    foreach (Ixrolia.Reader.Column t_Columna in t_Tabla.Columns)
                    {
                        // Example: Orders.CustomerId has ForeignTable Customers, and Customers has
                        // primary column Id. Expanding for Customers turns
                        // "@B_FOREIGN_TABLE.@B_FOREIGN_TABLE_COLNAME = @B_COLNAME" into
                        // "Orders.CustomerId = Id".
                        if (t_Columna.ForeignTable.Equals(Tabla.Name))
                        {
                            t_OUT = Part;
                            // The column name tag is replaced before the table tag because
                            // @B_FOREIGN_TABLE is a prefix of @B_FOREIGN_TABLE_COLNAME. In the
                            // other order, that tag would become "Orders_COLNAME".
                            t_OUT = RUN_B_FOREIGN_TABLE_COLNAME(t_OUT, t_Columna);
                            t_OUT = RUN_B_FOREIGN_TABLE(t_OUT, t_Tabla);

                            // With a primary column, the column tags (@B_COLNAME, data types, IS
                            // tags) describe this table's primary column. Without one, they
                            // describe the referencing column, looked up in the referencing table,
                            // so each column is always passed together with its own table.
                            if (l_PrimaryExists)
                            {
                                string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration, l_IfColumnPrimaryExists, Tabla) + LineSeparator;
                                l_OUT += l_OUT_ITERABLE;
                                l_Iteration++;
                            }
                            else
                            {
                                string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration, t_Columna, t_Tabla) + LineSeparator;
                                l_OUT += l_OUT_ITERABLE;
                                l_Iteration++;
                            }
                        }
                    }
                }
            }

            #region Remove trail line separator (if not, will create blank line at end of file).
            try
            {
                // Drops the final separator. Example: copies "a," and "b," with separator "," give
                // "a,b". If no copy was made and the separator is not empty, Remove gets a
                // negative index, and the empty catch leaves l_OUT as the empty string.
                l_OUT = l_OUT.Remove(l_OUT.Length - LineSeparator.Length);
            }
            catch (ArgumentOutOfRangeException)
            { }
            #endregion

            return l_OUT;
        }

        /// <summary>
        /// Este es el método de acceso público para ejecutar el método privado RUN_B_LOOP_TABLE();
        /// </summary>
        /// <param name="Part">Plantilla.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_LOOP_TABLE_PART(string Part, Ixrolia.Reader.Table Tabla, string LineSeparator)
        {
            // Emits one copy of the body per column of the table, in column order. Column tags are
            // filled by RUN_LOOP_TABLE_INTERNAL_LABELS, and the separator follows each copy.
            // Nested @B_LOOP_TABLE blocks are expanded first, so each copy starts from text with
            // no table loop left in it.
            while (Part.Contains("@B_LOOP_TABLE"))
            {
                if (Part.Contains("@EB_LOOP_TABLE"))
                {
                    Part = RUN_B_LOOP_TABLE(Part, Tabla);
                }
                else
                {
                    //------[ERROR] @"Loop de tabla sin final [@EB_LOOP_TABLE]
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE]:\r\n" + Part);
                }
            }

            string l_OUT = "";
            string t_OUT = "";
            // @B_ITERATION is the 0-based position among the emitted copies. Example: the body
            // "@B_COLNAME=@B_ITERATION" with separator "," over columns Id and Name gives
            // "Id=0,Name=1" once the final separator is cut.
            int l_Iteration = 0;
            foreach (Ixrolia.Reader.Column l_Columna in Tabla.Columns)
            {
                // Each column starts again from the unexpanded body, so text filled in for one
                // column does not carry into the next.
                t_OUT = Part;
                string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration, l_Columna, Tabla) + LineSeparator;
                l_OUT += l_OUT_ITERABLE;
                l_Iteration++;
            }

            #region Remove trail line separator (if not, will create blank line at end of file).
            // This assumes at least one column. With an empty column list and a non-empty
            // separator, Substring gets a negative length and throws ArgumentOutOfRangeException.
            l_OUT = l_OUT.Substring(0, l_OUT.Length - LineSeparator.Length);
            #endregion

            return l_OUT;
        }

        /// <summary>
        /// Este es el método de acceso público para ejecutar el método privado RUN_B_LOOP_TABLE_PRIMARY_OR_ALL();
        /// </summary>
        /// <param name="Part">Plantilla.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_LOOP_TABLE_PRIMARY_OR_ALL_PART(string Part, Ixrolia.Reader.Table Tabla, string LineSeparator)
        {
            while (Part.Contains("@B_LOOP_TABLE_PRIMARY_OR_ALL"))
            {
                if (Part.Contains("@EB_LOOP_TABLE_PRIMARY_OR_ALL"))
                {
                    Part = RUN_B_LOOP_TABLE_PRIMARY_OR_ALL(Part, Tabla);
                }
                else
                {
                    //------[ERROR] @"Loop de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_ALL]
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_ALL]:\r\n" + Part);
                }
            }

            // Emits the primary columns when there are any and otherwise falls back to every
            // column. Numbering starts at 0 in either branch. Example: columns Id (primary) and
            // Name give one copy, for Id. With no primary column they give copies for Id and Name,
            // with iterations 0 and 1.
            string l_OUT = "";
            string t_OUT = "";
            bool l_PrimaryFound = false;
            int l_Iteration = 0;
            foreach (Ixrolia.Reader.Column l_Columna in Tabla.Columns)
            {
                if (l_Columna.Primary)
                {
                    t_OUT = Part;
                    string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration, l_Columna, Tabla) + LineSeparator;
                    l_OUT += l_OUT_ITERABLE;
                    l_PrimaryFound = true;
                    l_Iteration++;
                }
            }
            // The fallback runs only when the first pass emitted nothing, so the two branches
            // never mix in one result.
            if (!l_PrimaryFound)
            {
                int l_Iteration2 = 0;
                foreach (Ixrolia.Reader.Column l_Columna2 in Tabla.Columns)
                {
                    t_OUT = Part;
                    string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration2, l_Columna2, Tabla) + LineSeparator;
                    l_OUT += l_OUT_ITERABLE;
                    l_Iteration2++;
                }
            }

            #region Remove trail line separator (if not, will create blank line at end of file).
            // Cuts the final separator. Either branch emits at least one copy when the table has a
            // column, so there is a separator to remove.
            l_OUT = l_OUT.Substring(0, l_OUT.Length - LineSeparator.Length);
            #endregion

            return l_OUT;
        }

        /// <summary>
        /// Este es el método de acceso público para ejecutar el método privado RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST();
        /// </summary>
        /// <param name="Part">Plantilla.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST_PART(string Part, Ixrolia.Reader.Table Tabla, string LineSeparator)
        {
            while (Part.Contains("@B_LOOP_TABLE_PRIMARY_OR_FIRST"))
            {
                if (Part.Contains("@EB_LOOP_TABLE_PRIMARY_OR_FIRST"))
                {
                    Part = RUN_B_LOOP_TABLE_PRIMARY_OR_FIRST(Part, Tabla);
                }
                else
                {
                    //------[ERROR] @"Loop de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_FIRST]
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE_PRIMARY_OR_FIRST]:\r\n" + Part);
                }
            }

            // Emits the primary columns or, when there are none, only the first column of the
            // table. Numbering counts emitted copies from 0.
            string l_OUT = "";
            string t_OUT = "";
            bool l_PrimaryFound = false;
            int l_Iteration = 0;
            foreach (Ixrolia.Reader.Column l_Columna in Tabla.Columns)
            {
                if (l_Columna.Primary)
                {
                    t_OUT = Part;
                    string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration, l_Columna, Tabla) + LineSeparator;
                    l_OUT += l_OUT_ITERABLE;
                    l_PrimaryFound = true;
                    l_Iteration++;
                }
            }
            if (!l_PrimaryFound)
            {
                int l_Iteration2 = 0;
                foreach (Ixrolia.Reader.Column l_Columna2 in Tabla.Columns)
                {
                    // The counter caps the fallback at one copy. Later columns are still visited
                    // but produce nothing.
                    if (l_Iteration2 < 1)
                    {
                        t_OUT = Part;
                        string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration2, l_Columna2, Tabla) + LineSeparator;
                        l_OUT += l_OUT_ITERABLE;
                        l_Iteration2++;
                    }
                }
            }

            #region Remove trail line separator (if not, will create blank line at end of file).
            // This has the same trailing-separator removal. A table with no columns gives an empty
            // string, and Substring then throws when the separator is not empty.
            l_OUT = l_OUT.Substring(0, l_OUT.Length - LineSeparator.Length);
            #endregion

            return l_OUT;
        }

        /// <summary>
        /// Busca la etiqueta @B_LOOP_TABLE_NON_PRIMARY y
        /// la reemplaza por el valor correspondiente.
        /// </summary>
        /// <param name="Template">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_LOOP_TABLE_NON_PRIMARY(string Template, Ixrolia.Reader.Table Tabla)
        {
            string l_OUT = "";
            while (Template.Contains("@B_LOOP_TABLE_NON_PRIMARY"))
            {
                if (Template.Contains("@EB_LOOP_TABLE_NON_PRIMARY"))
                {
                    try
                    {
                        l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Template, "@B_LOOP_TABLE_NON_PRIMARY", "@EB_LOOP_TABLE_NON_PRIMARY");

                        string l_FullLabel = l_OUT;

                        string l_LineSeparator = l_OUT.TrimStart().StartsWith("[@B]") ? INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(l_OUT, "[@B]", "[@EB]") : "";

                        if (l_LineSeparator.Length > 0)
                        {
                            l_OUT = l_OUT.Replace("[@B]" + l_LineSeparator + "[@EB]", "");
                        }

                        Template = Template.Replace("@B_LOOP_TABLE_NON_PRIMARY" + l_FullLabel + "@EB_LOOP_TABLE_NON_PRIMARY",
                            RUN_B_LOOP_TABLE_NON_PRIMARY_PART(l_OUT, Tabla, l_LineSeparator));

                    }
                    catch (IndexOutOfRangeException)
                    {
                        //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_LOOP_TABLE_NON_PRIMARY][@EB_LOOP_TABLE_NON_PRIMARY]
                        throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_LOOP_TABLE_NON_PRIMARY:\r\n" + Template);
                    }
                }
                else
                {
                    //------[ERROR] @"Ciclo de tabla sin final [@EB_LOOP_TABLE_NON_PRIMARY]
                    throw new BralaroNonEndingLoopException("Ciclo de tabla sin final [@EB_LOOP_TABLE_NON_PRIMARY]:\r\n" + Template);
                }
            }

            return Template;
        }

        /// <summary>
        /// Este es el método de acceso público para ejecutar el método privado RUN_B_LOOP_TABLE(); con condicion para columnas NO primarias.
        /// </summary>
        /// <param name="Part">Plantilla.</param>
        /// <returns>Resultado de la operación.</returns>
        public static string RUN_B_LOOP_TABLE_NON_PRIMARY_PART(string Part, Ixrolia.Reader.Table Tabla, string LineSeparator)
        {
            while (Part.Contains("@B_LOOP_TABLE_NON_PRIMARY"))
            {
                if (Part.Contains("@EB_LOOP_TABLE_NON_PRIMARY"))
                {
                    Part = RUN_B_LOOP_TABLE(Part, Tabla);
                }
                else
                {
                    //------[ERROR] @"Loop de tabla sin final [@EB_LOOP_TABLE_NON_PRIMARY]
                    throw new BralaroNonEndingLoopException("Loop de tabla sin final [@EB_LOOP_TABLE_NON_PRIMARY]:\r\n" + Part);
                }
            }

            // Emits one copy per column whose Primary flag is false and numbers only the emitted
            // copies. Example: columns Id (primary), Name and Age give Name with iteration 0 and
            // Age with iteration 1.
            string l_OUT = "";
            string t_OUT = "";
            int l_Iteration = 0;
            foreach (Ixrolia.Reader.Column l_Columna in Tabla.Columns)
            {
                if (!l_Columna.Primary)
                {
                    t_OUT = Part;
                    string l_OUT_ITERABLE = RUN_LOOP_TABLE_INTERNAL_LABELS(t_OUT, l_Iteration, l_Columna, Tabla) + LineSeparator;
                    l_OUT += l_OUT_ITERABLE;
                    l_Iteration++;
                }
            }

            #region Remove trail line separator (if not, will create blank line at end of file).
            // The length guard covers a table whose columns are all primary. Nothing is emitted in
            // that case, and the result stays empty instead of Substring getting a negative
            // length.
            if (l_OUT.Length >= LineSeparator.Length)
            {
                l_OUT = l_OUT.Substring(0, l_OUT.Length - LineSeparator.Length);
            }
            #endregion

            return l_OUT;
        }

        //---- [ ETIQUETAS INTERNAS ] -------------------------------------------------------*
		#region RUN_B_FOREIGN_TABLE_COLNAME
		private static string RUN_B_FOREIGN_TABLE_COLNAME(string Part, Ixrolia.Reader.Column Columna)
		{
			// Receives the referencing column from RUN_B_LOOP_TABLES_RELATIONED_PART, not a column
			// of the table being expanded.
			return Part.Replace("@B_FOREIGN_TABLE_COLNAME", Columna.Name);
		}

		private static string RUN_B_FOREIGN_TABLE(string Part, Ixrolia.Reader.Table Tabla)
		{
			return Part.Replace("@B_FOREIGN_TABLE", Tabla.Name);
		}

		private static string RUN_B_COLNAME(string Part, Ixrolia.Reader.Column Columna)
		{
			return Part.Replace("@B_COLNAME", Columna.Name);
		}

		private static string RUN_B_DATATYPE(string Part, string DataType)
		{
			return Part.Replace("@B_DATATYPE", DataType);
		}

		private static string RUN_B_2DATATYPE(string Part, string DataType)
		{
			return Part.Replace("@B_2DATATYPE", DataTypes.GetDataType(2, DataType));
		}

		private static string RUN_B_3DATATYPE(string Part, string DataType)
		{
			return Part.Replace("@B_3DATATYPE", DataTypes.GetDataType(3, DataType));
		}

		private static string RUN_B_4DATATYPE(string Part, string DataType)
		{
			return Part.Replace("@B_4DATATYPE", DataTypes.GetDataType(4, DataType));
		}

		private static string RUN_B_5DATATYPE(string Part, string DataType)
		{
			return Part.Replace("@B_5DATATYPE", DataTypes.GetDataType(5, DataType));
		}

		/// <summary>
		/// Inserts the column's DataType value unchanged, with no DataTypes lookup.
		/// </summary>
		private static string RUN_B_IXROLIA_DATATYPE(string Part, string DataType)
		{
			return Part.Replace("@B_IXROLIA_DATATYPE", DataType);
		}

		private static string RUN_B_NULL(string Part)
		{
			return Part.Replace("@B_NULL", "");
		}

		/// <summary>
		/// Receives the 0-based count of copies that the calling loop has emitted so far.
		/// </summary>
		private static string RUN_B_ITERATION(string Part, int Iteration)
		{
			return Part.Replace("@B_ITERATION", Iteration.ToString());
		}

		private static string RUN_B_DATALENGTH(string Part, int DataLength)
		{
			return Part.Replace("@B_DATALENGTH", DataLength.ToString());
		}

		private static string INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(string Template, string StartLabel, string EndLabel)
		{
			// Returns the text between the first StartLabel and the nearest EndLabel after it, not
			// a matching one, so a nested block of the same kind closes the outer block early.
			// Example: in "x@B_IS_NULL[@B]a|b[@EB]y" the start label ends at index 15 and "[@EB]"
			// is found at 18, so Substring(15, 3) gives "a|b".
			int l_Index = Template.IndexOf(StartLabel) + StartLabel.Length;
			int l_LastIndex = 0;

			// The search stops where EndLabel still fits, so Substring never runs past the end.
			for (int i = l_Index; i <= Template.Length - EndLabel.Length; i++)
			{
				if (Template.Substring(i, EndLabel.Length).Equals(EndLabel))
				{
					l_LastIndex = i;
					// An end label directly after the start means an empty block. This throws
					// instead of returning an empty string, which the conditional tag callers
					// would treat as missing parameters.
					if (l_Index != l_LastIndex)
					{
						return (Template.Substring(l_Index, (l_LastIndex - l_Index)));
					}
					else
					{
						//------[ERROR] @"Las etiquetas [-START-LABEL-] y [-END-LABEL-] no tienen contenido. Sin no llevan contenido puede solucionarlo poniendo la etiqueta @B_NULL:\r\n--TEMPLATE--
						throw new BralaroNonContentLoopException("ERROR: Las etiquetas " + StartLabel + " y " + EndLabel + " no tienen contenido. Sin no llevan contenido puede solucionarlo poniendo la etiqueta @B_NULL @INTERNAL_GET_SUBSTRING_BETWEEN_LABELS:\r\n" + Template);
					}
				}
			}

			// Reached when no EndLabel follows the start label; the caller then gets an empty
			// string.
			return "";
		}
		#endregion

		/// <summary>
		/// Busca la etiqueta @B_IS_PRIMARY y
		/// la reemplaza por el valor correspondiente.
		/// </summary>
		/// <param name="Part">Template.</param>
		/// <returns>Resultado de la operación.</returns>
		private static string RUN_B_IS_PRIMARY(string Part, Ixrolia.Reader.Table tabla, string ColumnName)
		{
			// Resolves @B_IS_PRIMARY[@B]yes|no[@EB] for one column: the first text when the named
			// column in tabla is primary, the second otherwise. Example:
			// "@B_IS_PRIMARY[@B]PK|[@EB]" gives "PK" for a primary column and an empty string for
			// the rest. The body must split on '|' into exactly two parts, or
			// BralaroNeedsParametersException is thrown.
			while (Part.Contains("@B_IS_PRIMARY"))
			{
				#region TRY
				try
				{
					string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_PRIMARY[@B]", "[@EB]");

					string l_Param1 = "";
					string l_Param2 = "";

					if (l_OUT.Length > 0)
					{
						// Split keeps empty entries, so "a|" and "|b" are valid and choose an
						// empty text. "a" or "a|b|c" fail the two-part check.
						string[] l_SplitParam = l_OUT.Split('|');

						try
						{
							if (l_SplitParam.Length == 2)
							{
								l_Param1 = l_SplitParam[0];
								l_Param2 = l_SplitParam[1];
							}
							else
							{
								//------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_IS_PRIMARY.
								throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_PRIMARY:\r\n" + Part);
							}
						}
						catch (IndexOutOfRangeException)
						{
							//------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_PRIMARY.
							throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_PRIMARY:\r\n" + Part);
						}

						string l_Retrieved = "";
						foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
						{
							// The first block is replaced, and the rest of the copy is resolved
							// the same way before returning.
							if (l_Columna.Name.Equals(ColumnName))
							{
								if (l_Columna.Primary)
								{
									// The block is rebuilt from the two parts, which matches the
									// original text because it split into exactly two. All
									// identical blocks are resolved by this one Replace.
									l_Retrieved = Part.Replace("@B_IS_PRIMARY[@B]" + l_Param1 + "|" + l_Param2 + "[@EB]", l_Param1);
								}
								else
								{
									l_Retrieved = Part.Replace("@B_IS_PRIMARY[@B]" + l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
								}
								return RUN_B_IS_PRIMARY(l_Retrieved, tabla, ColumnName);
							}
						}
					}
					else
					{
						//------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_PRIMARY.
						throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_PRIMARY:\r\n" + Part);
					}
				}
				catch (IndexOutOfRangeException)
				{
					//------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_IS_PRIMARY][@EB]
					throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_PRIMARY:\r\n" + Part);
				}
				#endregion
			}

			return Part;
		}

		/// <summary>
		/// Busca la etiqueta @B_IS_IDENTITY y
		/// la reemplaza por el valor correspondiente.
		/// </summary>
		/// <param name="Part">Template.</param>
		/// <returns>Resultado de la operación.</returns>
		private static string RUN_B_IS_IDENTITY(string Part, Ixrolia.Reader.Table tabla, string ColumnName)
		{
			// Same scheme as RUN_B_IS_PRIMARY, choosing by the Identity flag of the named column.
			while (Part.Contains("@B_IS_IDENTITY"))
			{
				#region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_IDENTITY[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        string[] l_SplitParam = l_OUT.Split('|');

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_IS_IDENTITY.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_IDENTITY:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_IDENTITY.
                            throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_IDENTITY:\r\n" + Part);
                        }

                        string l_Retrieved = "";
                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Columna.Name.Equals(ColumnName))
                            {
                                if (l_Columna.Identity)
                                {
                                    l_Retrieved = Part.Replace("@B_IS_IDENTITY[@B]" + l_Param1 + "|" + l_Param2 + "[@EB]", l_Param1);
                                }
                                else
                                {
                                    l_Retrieved = Part.Replace("@B_IS_IDENTITY[@B]" + l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
                                }
                                return RUN_B_IS_IDENTITY(l_Retrieved, tabla, ColumnName);
                            }
                        }
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_IDENTITY.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_IDENTITY:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_IS_IDENTITY][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_IDENTITY:\r\n" + Part);
                }
				#endregion
			}

			return Part;
		}

		/// <summary>
		/// Busca la etiqueta @B_IS_FOREIGN y
		/// la reemplaza por el valor correspondiente.
		/// </summary>
		/// <param name="Part">Template.</param>
		/// <returns>Resultado de la operación.</returns>
		private static string RUN_B_IS_FOREIGN(string Part, Ixrolia.Reader.Table tabla, string ColumnName)
		{
			// Same scheme as RUN_B_IS_PRIMARY, choosing by the Foreign flag of the named column.
			while (Part.Contains("@B_IS_FOREIGN"))
			{
				#region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_FOREIGN[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        string[] l_SplitParam = l_OUT.Split('|');

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_IS_FOREIGN.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_FOREIGN:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_FOREIGN.
                            throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_FOREIGN:\r\n" + Part);
                        }

                        string l_Retrieved = "";
                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Columna.Name.Equals(ColumnName))
                            {
                                if (l_Columna.Foreign)
                                {
                                    l_Retrieved = Part.Replace("@B_IS_FOREIGN[@B]" + l_Param1 + "|" + l_Param2 + "[@EB]", l_Param1);
                                }
                                else
                                {
                                    l_Retrieved = Part.Replace("@B_IS_FOREIGN[@B]" + l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
                                }
                                return RUN_B_IS_FOREIGN(l_Retrieved, tabla, ColumnName);
                            }
                        }
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_FOREIGN.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_FOREIGN:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_IS_FOREIGN][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_FOREIGN:\r\n" + Part);
                }
                #endregion
			}

			return Part;
		}

		private static string RUN_B_HAVE_PRIMARY(string Part, Ixrolia.Reader.Table tabla)
		{
			while (Part.Contains("@B_HAVE_PRIMARY"))
			{
				#region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_PRIMARY[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        string[] l_SplitParam = l_OUT.Split('|');

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_HAVE_PRIMARY.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_PRIMARY:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_PRIMARY.
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_PRIMARY:\r\n" + Part);
                        }

                        string l_Retrieved = "";

                        // l_Iteration works as a stop flag. After the first primary column it
                        // blocks further matches, though the loop still walks the rest of the
                        // columns.
                        bool l_FollowRule = false;
                        int l_Iteration = 0;

                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Iteration == 0)
                            {
                                if (l_Columna.Primary)
                                {
                                    l_Retrieved = Part.Replace("@B_HAVE_PRIMARY[@B]" +
                                        l_Param1 + "|" + l_Param2 + "[@EB]", l_Param1);

                                    l_FollowRule = true;
                                    l_Iteration++;
                                }
                            }
                        }

                        if (!l_FollowRule)
                        {
                            l_Retrieved = Part.Replace("@B_HAVE_PRIMARY[@B]" +
                                l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
                        }

                        // Assigning the result back instead of recursing lets the while test pick
                        // up the next block that has different texts.
                        Part = l_Retrieved;
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_PRIMARY.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_PRIMARY:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_HAVE_PRIMARY][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_PRIMARY:\r\n" + Part);
                }
				#endregion
			}

			return Part;
		}

		/// <summary>
		/// Same scheme as RUN_B_HAVE_PRIMARY, testing whether any column has the Identity flag.
		/// </summary>
		private static string RUN_B_HAVE_IDENTITY(string Part, Ixrolia.Reader.Table tabla)
		{
			while (Part.Contains("@B_HAVE_IDENTITY"))
			{
				#region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_IDENTITY[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        string[] l_SplitParam = l_OUT.Split('|');

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_HAVE_IDENTITY.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_IDENTITY:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_IDENTITY.
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_IDENTITY:\r\n" + Part);
                        }

                        string l_Retrieved = "";

                        bool l_FollowRule = false;
                        int l_Iteration = 0;

                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Iteration == 0)
                            {
                                if (l_Columna.Identity)
                                {
                                    l_Retrieved = Part.Replace("@B_HAVE_IDENTITY[@B]" +
                                        l_Param1 + "|" + l_Param2 + "[@EB]", l_Param1);

                                    l_FollowRule = true;
                                    l_Iteration++;
                                }
                            }
                        }

                        if (!l_FollowRule)
                        {
                            l_Retrieved = Part.Replace("@B_HAVE_IDENTITY[@B]" +
                                l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
                        }

                        Part = l_Retrieved;
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_IDENTITY.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_IDENTITY:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_HAVE_IDENTITY][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_IDENTITY:\r\n" + Part);
                }
				#endregion
			}

			return Part;
		}

		/// <summary>
		/// Same scheme as RUN_B_HAVE_PRIMARY, testing whether any column of this table has the
		/// Foreign flag.
		/// </summary>
		private static string RUN_B_HAVE_FOREIGN(string Part, Ixrolia.Reader.Table tabla)
		{
			while (Part.Contains("@B_HAVE_FOREIGN"))
			{
				#region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_FOREIGN[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        string[] l_SplitParam = l_OUT.Split('|');

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_HAVE_FOREIGN.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_FOREIGN:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_FOREIGN.
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN:\r\n" + Part);
                        }

                        string l_Retrieved = "";

                        bool l_FollowRule = false;
                        int l_Iteration = 0;

                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Iteration == 0)
                            {
                                if (l_Columna.Foreign)
                                {
                                    l_Retrieved = Part.Replace("@B_HAVE_FOREIGN[@B]" +
                                        l_Param1 + "|" + l_Param2 + "[@EB]", l_Param1);

                                    l_FollowRule = true;
                                    l_Iteration++;
                                }
                            }
                        }

                        if (!l_FollowRule)
                        {
                            l_Retrieved = Part.Replace("@B_HAVE_FOREIGN[@B]" +
                                l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
                        }

                        Part = l_Retrieved;
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_FOREIGN.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_FOREIGN:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_HAVE_FOREIGN][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN:\r\n" + Part);
                }
				#endregion
			}

			return Part;
		}

		/// <summary>
		/// Chooses the first text when another table in Ixrolia.Reader.Database.DataMatrix has a
		/// column whose ForeignTable equals this table's name, and the second otherwise. This
		/// mirrors the condition under which RUN_B_LOOP_TABLES_RELATIONED_PART emits copies, so the
		/// tag can guard text around such a loop.
		/// </summary>
		private static string RUN_B_HAVE_FOREIGN_OUT(string Part, Ixrolia.Reader.Table tabla)
		{
			while (Part.Contains("@B_HAVE_FOREIGN_OUT"))
			{
				#region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_FOREIGN_OUT[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        string[] l_SplitParam = l_OUT.Split('|');

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_HAVE_FOREIGN_OUT.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_FOREIGN_OUT:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_FOREIGN_OUT.
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN_OUT:\r\n" + Part);
                        }

                        string l_Retrieved = "";

                        bool l_FollowRule = false;
                        int l_Iteration = 0;

                        foreach (Ixrolia.Reader.Table t_Tabla in Ixrolia.Reader.Database.DataMatrix)
                        {
                            // The flag is checked per table, so once a referencing table is found
                            // the remaining tables are skipped. Several matching columns in that
                            // one table repeat the same replacement with the same result.
                            if (l_Iteration == 0)
                            {
                                if (!t_Tabla.Name.Equals(tabla.Name))
                                {
                                    foreach (Ixrolia.Reader.Column l_Columna in t_Tabla.Columns)
                                    {
                                        if (l_Columna.ForeignTable.Equals(tabla.Name))
                                        {
                                            l_Retrieved = Part.Replace("@B_HAVE_FOREIGN_OUT[@B]" +
                                                l_Param1 + "|" + l_Param2 + "[@EB]", l_Param1);

                                            l_FollowRule = true;
                                            l_Iteration++;
                                        }
                                    }
                                }
                            }
                        }

                        if (!l_FollowRule)
                        {
                            l_Retrieved = Part.Replace("@B_HAVE_FOREIGN_OUT[@B]" +
                                l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
                        }

                        Part = l_Retrieved;
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_FOREIGN_OUT.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_FOREIGN_OUT:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_HAVE_FOREIGN_OUT][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_FOREIGN_OUT:\r\n" + Part);
                }
				#endregion
			}

			return Part;
		}

		private static string RUN_B_HAVE_DATALENGTH(string Part, Ixrolia.Reader.Column columna)
		{
			while (Part.Contains("@B_HAVE_DATALENGTH"))
			{
				#region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_HAVE_DATALENGTH[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        string[] l_SplitParam = l_OUT.Split('|');

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_HAVE_DATALENGTH.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_HAVE_DATALENGTH:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_DATALENGTH.
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_HAVE_DATALENGTH:\r\n" + Part);
                        }

                        string l_Retrieved = "";

                        if (columna.DataLength != -1)
                        {
                          l_Retrieved = Part.Replace("@B_HAVE_DATALENGTH[@B]" +
                              l_Param1 + "|" + l_Param2 + "[@EB]", RUN_B_DATALENGTH(l_Param1, columna.DataLength));
                        }
                        else
                        {
                          l_Retrieved = Part.Replace("@B_HAVE_DATALENGTH[@B]" +
                              l_Param1 + "|" + l_Param2 + "[@EB]", l_Param2);
                        }

                        Part = l_Retrieved;
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_HAVE_DATALENGTH.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_HAVE_DATALENGTH:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_HAVE_DATALENGTH][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_HAVE_DATALENGTH:\r\n" + Part);
                }
				#endregion
			}

			return Part;
		}

		/// <summary>
		/// Busca la etiqueta @B_IS_NULL y
		/// la reemplaza por el valor correspondiente.
		/// </summary>
		/// <param name="Part">Template.</param>
		/// <returns>Resultado de la operación.</returns>
		private static string RUN_B_IS_NULL(string Part, Ixrolia.Reader.Table tabla, string ColumnName)
		{
			// Like the other IS tags, the parameters are the [@B]...[@EB] pair right after
			// @B_IS_NULL.
			while (Part.Contains("@B_IS_NULL"))
			{
				#region TRY
                // Same scheme as RUN_B_IS_PRIMARY, choosing by the Nullable flag of the named
                // column.
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IS_NULL[@B]", "[@EB]");

                    string l_Param1 = "";
                    string l_Param2 = "";

                    if (l_OUT.Length > 0)
                    {
                        // Unlike the other IS tags, empty entries are dropped here. "a|" or "|b"
                        // therefore yields a single part and fails the two-part check, so both
                        // texts must be non-empty.
                        string[] l_SplitParam = l_OUT.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        try
                        {
                            if (l_SplitParam.Length == 2)
                            {
                                l_Param1 = l_SplitParam[0];
                                l_Param2 = l_SplitParam[1];
                            }
                            else
                            {
                                //------[ERROR] No se pueden ejecutar mas de 2 parámetros en la instrucción B_IS_NULL.
                                throw new BralaroNeedsParametersException("Solo se permiten 2 parámetros la instrucción @B_IS_NULL:\r\n" + Part);
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_NULL.
                            throw new BralaroNeedsParametersException("ERROR: IndexOutOfRangeException @ B_IS_NULL:\r\n" + Part);
                        }

                        string l_Retrieved = "";
                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Columna.Name.Equals(ColumnName))
                            {
                                // The choice here depends on whether the column allows NULL.
                                if (l_Columna.Nullable)
                                {
                                    // The block is matched with the raw body l_OUT rather than
                                    // rebuilt from the parts. Because empty entries are dropped,
                                    // "a||b" splits into "a" and "b", and a rebuilt "a|b" would
                                    // not match the text.
                                    l_Retrieved = Part.Replace("@B_IS_NULL[@B]" + l_OUT + "[@EB]", l_Param1);
                                }
                                else
                                {
                                    l_Retrieved = Part.Replace("@B_IS_NULL[@B]" + l_OUT + "[@EB]", l_Param2);
                                }
                                return RUN_B_IS_NULL(l_Retrieved, tabla, ColumnName);
                            }
                        }
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción B_IS_NULL.
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IS_NULL:\r\n" + Part);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_IS_NULL][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IS_NULL:\r\n" + Part);
                }
				#endregion
			}

			return Part;
		}

        /// <summary>
        /// Busca la etiqueta @B_PRIMARY_CODE y
        /// la reemplaza por el valor correspondiente. Recibe la tabla en la que se debe buscar
        /// la columna Primary.
        /// </summary>
        /// <param name="Part">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_PRIMARY_CODE(string Part, Ixrolia.Reader.Table tabla)
        {
            // Replaces a @B_PRIMARY_CODE[@B]body[@EB] block with its body, setting @B_PRIMARY
            // inside it to the name of the first primary column. Without a primary column the
            // block is removed. Each call returns after handling one block text, though Replace
            // covers every identical copy of it.
            while (Part.Contains("@B_PRIMARY_CODE"))
            {
                #region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_PRIMARY_CODE[@B]", "[@EB]");
                    if (l_OUT.Length > 0)
                    {
                        string l_Retrieved = "";
                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                          if (l_Columna.Primary)
                          {
                              l_Retrieved = Part.Replace("@B_PRIMARY_CODE[@B]" + l_OUT + "[@EB]", RUN_B_PRIMARY(l_OUT, l_Columna.Name));
                              return l_Retrieved;
                          }
                        }
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_PRIMARY_CODE
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_PRIMARY_CODE:\r\n" + Part);
                    }
                    // Reached when no column is primary: the block disappears and leaves no text.
                    return Part.Replace("@B_PRIMARY_CODE[@B]" + l_OUT + "[@EB]", "");
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_PRIMARY_CODE][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_PRIMARY_CODE:\r\n" + Part);
                }
                #endregion
            }

            return Part;
        }

        /// <summary>
        /// Busca la etiqueta @B_FOREIGN_CODE y
        /// la reemplaza por el valor correspondiente. Recibe la tabla en la que se debe buscar
        /// la columna Foreign.
        /// </summary>
        /// <param name="Part">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_FOREIGN_CODE(string Part, Ixrolia.Reader.Table tabla)
        {
            // Same scheme as RUN_B_PRIMARY_CODE, using the first column with the Foreign flag and
            // filling @B_FOREIGN in the body.
            while (Part.Contains("@B_FOREIGN_CODE"))
            {
                #region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_FOREIGN_CODE[@B]", "[@EB]");
                    if (l_OUT.Length > 0)
                    {
                        string l_Retrieved = "";
                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Columna.Foreign)
                            {
                              l_Retrieved = Part.Replace("@B_FOREIGN_CODE[@B]" + l_OUT + "[@EB]", RUN_B_FOREIGN(l_OUT, l_Columna.Name));
                              return l_Retrieved;
                            }
                        }
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_FOREIGN_CODE
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_FOREIGN_CODE:\r\n" + Part);
                    }
                    return Part.Replace("@B_FOREIGN_CODE[@B]" + l_OUT + "[@EB]", "");
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_FOREIGN_CODE][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_FOREIGN_CODE:\r\n" + Part);
                }
                #endregion
            }

            return Part;
        }

        /// <summary>
        /// Busca la etiqueta @B_IDENTITY_CODE y
        /// la reemplaza por el valor correspondiente. Recibe la tabla en la que se debe buscar
        /// la columna IDENTITY.
        /// </summary>
        /// <param name="Part">Template.</param>
        /// <returns>Resultado de la operación.</returns>
        private static string RUN_B_IDENTITY_CODE(string Part, Ixrolia.Reader.Table tabla)
        {
            // Same scheme as RUN_B_PRIMARY_CODE, using the first column with the Identity flag and
            // filling @B_IDENTITY in the body.
            while (Part.Contains("@B_IDENTITY_CODE"))
            {
                #region TRY
                try
                {
                    string l_OUT = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_IDENTITY_CODE[@B]", "[@EB]");
                    if (l_OUT.Length > 0)
                    {
                        string l_Retrieved = "";
                        foreach (Ixrolia.Reader.Column l_Columna in tabla.Columns)
                        {
                            if (l_Columna.Identity)
                            {
                              l_Retrieved = Part.Replace("@B_IDENTITY_CODE[@B]" + l_OUT + "[@EB]", RUN_B_IDENTITY(l_OUT, l_Columna.Name));
                              return l_Retrieved;
                            }
                        }
                    }
                    else
                    {
                        //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_IDENTITY_CODE
                        throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_IDENTITY_CODE:\r\n" + Part);
                    }
                    return Part.Replace("@B_IDENTITY_CODE[@B]" + l_OUT + "[@EB]", "");
                }
                catch (IndexOutOfRangeException)
                {
                    //------[ERROR] @"ERROR: Bucle infinito en la etiqueta [@B_IDENTITY_CODE][@EB]
                    throw new BralaroNonEndingLoopException("ERROR: IndexOutOfRangeException @ B_IDENTITY_CODE:\r\n" + Part);
                }
                #endregion
            }

            return Part;
        }

        private static string RUN_B_PRIMARY(string Part, string ColName)
        {
            return Part.Replace("@B_PRIMARY", ColName);
        }

        private static string RUN_B_IDENTITY(string Part, string ColName)
        {
            return Part.Replace("@B_IDENTITY", ColName);
        }

        private static string RUN_B_FOREIGN(string Part, string ColName)
        {
            return Part.Replace("@B_FOREIGN", ColName);
        }

        //---- [ DEFINICION DE TIPOS DE DATOS ] ---------------------------------------------*
        #region RUN_B_DEFINE_DATA_TYPES(string Template)
        /// <summary>
        /// Busca la etiqueta @B_DEFINE_DATA_TYPES y carga el
        /// contenido entre las etiquetas [@B] [@EB].
        /// Procesa y obtiene los tipos de datos que contiene
        /// el archivo enlazado.
        /// </summary>
        /// <param name="Part">Template.</param>
        /// <returns>Datos procesados.</returns>
        private static string RUN_B_DEFINE_DATA_TYPES(string Part)
        {
            // Passes the text of the first @B_DEFINE_DATA_TYPES[@B]...[@EB] block to
            // DataTypeLoader.CargarArchivoTipoDatos with index 0 and removes the block. The while
            // returns on its first pass, so only one block is handled per call. An empty block
            // throws BralaroNeedsParametersException.
            while (Part.Contains("@B_DEFINE_DATA_TYPES"))
            {
              string p_IndexesBetween = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_DEFINE_DATA_TYPES[@B]", "[@EB]");
              DataTypeLoader.CargarArchivoTipoDatos(0, p_IndexesBetween);
              if (p_IndexesBetween.Length > 0)
              {
                return Part.Replace("@B_DEFINE_DATA_TYPES[@B]" + p_IndexesBetween + "[@EB]", "");
              }
              else
              {
                //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_DEFINE_DATA_TYPES
                throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_DEFINE_DATA_TYPES:\r\n" + Part);
              }
            }

            return Part;
        }

        /// <summary>
        /// Same as RUN_B_DEFINE_DATA_TYPES with index 1. Across the define tags, the index is one
        /// less than the digit in the tag, and the unnumbered tag uses 0.
        /// </summary>
        private static string RUN_B_2DEFINE_DATA_TYPES(string Part)
        {
            while (Part.Contains("@B_2DEFINE_DATA_TYPES"))
            {
              string p_IndexesBetween = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_2DEFINE_DATA_TYPES[@B]", "[@EB]");
              DataTypeLoader.CargarArchivoTipoDatos(1, p_IndexesBetween);
              if (p_IndexesBetween.Length > 0)
              {
                return Part.Replace("@B_2DEFINE_DATA_TYPES[@B]" + p_IndexesBetween + "[@EB]", "");
              }
              else
              {
                //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_2DEFINE_DATA_TYPES
                throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_2DEFINE_DATA_TYPES:\r\n" + Part);
              }
            }

            return Part;
        }

        private static string RUN_B_3DEFINE_DATA_TYPES(string Part)
        {
            while (Part.Contains("@B_3DEFINE_DATA_TYPES"))
            {
              string p_IndexesBetween = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_3DEFINE_DATA_TYPES[@B]", "[@EB]");
              DataTypeLoader.CargarArchivoTipoDatos(2, p_IndexesBetween);
              if (p_IndexesBetween.Length > 0)
              {
                return Part.Replace("@B_3DEFINE_DATA_TYPES[@B]" + p_IndexesBetween + "[@EB]", "");
              }
              else
              {
                //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_3DEFINE_DATA_TYPES
                throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_3DEFINE_DATA_TYPES:\r\n" + Part);
              }
            }

            return Part;
        }

        private static string RUN_B_4DEFINE_DATA_TYPES(string Part)
        {
            while (Part.Contains("@B_4DEFINE_DATA_TYPES"))
            {
              string p_IndexesBetween = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_4DEFINE_DATA_TYPES[@B]", "[@EB]");
              DataTypeLoader.CargarArchivoTipoDatos(3, p_IndexesBetween);
              if (p_IndexesBetween.Length > 0)
              {
                return Part.Replace("@B_4DEFINE_DATA_TYPES[@B]" + p_IndexesBetween + "[@EB]", "");
              }
              else
              {
                //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_4DEFINE_DATA_TYPES
                throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_4DEFINE_DATA_TYPES:\r\n" + Part);
              }
            }

            return Part;
        }

        private static string RUN_B_5DEFINE_DATA_TYPES(string Part)
        {
            while (Part.Contains("@B_5DEFINE_DATA_TYPES"))
            {
              string p_IndexesBetween = INTERNAL_GET_SUBSTRING_BETWEEN_LABELS(Part, "@B_5DEFINE_DATA_TYPES[@B]", "[@EB]");
              DataTypeLoader.CargarArchivoTipoDatos(4, p_IndexesBetween);
              if (p_IndexesBetween.Length > 0)
              {
                return Part.Replace("@B_5DEFINE_DATA_TYPES[@B]" + p_IndexesBetween + "[@EB]", "");
              }
              else
              {
                //------[ERROR] Faltan parámetros para ejecutar la instrucción @B_5DEFINE_DATA_TYPES
                throw new BralaroNeedsParametersException("Faltan parámetros para ejecutar la instrucción @B_5DEFINE_DATA_TYPES:\r\n" + Part);
              }
            }

            return Part;
        }
        #endregion

        /// <summary>
        /// Method: Replaces the labels for string values.
        /// </summary>
        /// <param name="Code">String to mody - this parameter will be modified.</param>
        /// <param name="Iteration">Number of record multiplicator.</param>
        /// <param name="columna">Ixrolia Column of the table.</param>
        /// <param name="Tabla">Ixrolia Table.</param>
        /// <returns>The code with the values loaden in the place of the labels.</returns>
        private static string RUN_LOOP_TABLE_INTERNAL_LABELS(string Code, int Iteration, Ixrolia.Reader.Column columna, Ixrolia.Reader.Table Tabla)
        {
            // Fills every column-level tag in one copy of a loop body. The five data type strings
            // come from DataTypes.GetDataTypeWithNumber, using slots 1 to 5 and the column's
            // DataTypeNumber. Replacement order matters: names and types go first, then the IS
            // choices, then @B_HAVE_DATALENGTH, and @B_NULL and @B_ITERATION come last, so text
            // chosen by an IS tag can still carry those two tags.
            string l_DataType = DataTypes.GetDataTypeWithNumber(1, columna.DataTypeNumber);
            string l_2DataType = DataTypes.GetDataTypeWithNumber(2, columna.DataTypeNumber);
            string l_3DataType = DataTypes.GetDataTypeWithNumber(3, columna.DataTypeNumber);
            string l_4DataType = DataTypes.GetDataTypeWithNumber(4, columna.DataTypeNumber);
            string l_5DataType = DataTypes.GetDataTypeWithNumber(5, columna.DataTypeNumber);

            Code = RUN_B_COLNAME(Code, columna);
            Code = RUN_B_DATATYPE(Code, l_DataType);
            Code = RUN_B_2DATATYPE(Code, l_2DataType);
            Code = RUN_B_3DATATYPE(Code, l_3DataType);
            Code = RUN_B_4DATATYPE(Code, l_4DataType);
            Code = RUN_B_5DATATYPE(Code, l_5DataType);
            Code = RUN_B_IXROLIA_DATATYPE(Code, columna.DataType);
            // The IS tags look the column up again by name in Tabla, so the column passed in is
            // expected to belong to Tabla. Every caller shown passes a matching pair.
            Code = RUN_B_IS_PRIMARY(Code, Tabla, columna.Name);
            Code = RUN_B_IS_IDENTITY(Code, Tabla, columna.Name);
            Code = RUN_B_IS_FOREIGN(Code, Tabla, columna.Name);
            Code = RUN_B_IS_NULL(Code, Tabla, columna.Name);

            if (Code.Contains("@B_HAVE_DATALENGTH"))
            {
                Code = RUN_B_HAVE_DATALENGTH(Code, columna);
            }

            // Removed here for each copy, so a loop body that is only @B_NULL yields copies with
            // no text of their own while still passing the non-empty check.
            Code = RUN_B_NULL(Code);
            Code = RUN_B_ITERATION(Code, Iteration);

            return Code;
        }
	}
}
