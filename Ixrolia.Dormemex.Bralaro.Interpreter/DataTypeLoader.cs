/*
 * Reads a UTF-8 file under the workspace folder, splits it into semicolon-separated name=value
 * entries and registers each one with DataTypes at one level above the given level.
 */
using System;

using Ixrolia.Dormemex.Ixrolia.Interpreter;
using Ixrolia.Dormemex.Globals;
using Ixrolia.Dormemex.IO;

namespace Ixrolia.Dormemex.Bralaro.Interpreter
{
    /// <summary>
    /// Cargador de tipos de validacion Bralaro
    /// </summary>
    public class DataTypeLoader
    {
        /// <summary>
        /// Carga el Archivo de tipos de datos
        /// </summary>
        public static bool CargarArchivoTipoDatos(int Level, string Archivo)
        {
            string Contenido = FileGuru.OpenUTF8File(Memory.WORKSPACE + "\\" + Archivo);
            // Empty pieces are dropped, but a line break after the last ';' remains as its own
            // entry, e.g. "a=x;\r\n" gives ["a=x", "\r\n"].
            string[] Tipos = Contenido.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            string[] pTipo = null;

            
            foreach (string Tipo in Tipos)
            {
                try
                {
                    pTipo = Tipo.Split(new char[] { '=' });
                    // The name is trimmed, but the value only loses CR and LF, so surrounding
                    // spaces are kept.
                    DataTypes.SetDataType(Level + 1,
                                          pTipo[0].Replace("\r", "").Replace("\n", "").Trim(),
                                          pTipo[1].Replace("\r", "").Replace("\n", ""));
                }
                catch (IndexOutOfRangeException)
                {
                    // No mostrar nada, el fin del bloque.
                }
                
            }
            // Entries without '=' are skipped silently, so the result is true whatever the file
            // contains.
            return true;
        }
    }

    class BralaroNonContentLoopException : Exception
    {
        public BralaroNonContentLoopException() { }
        public BralaroNonContentLoopException(string message) : base(message) { }
    }
}
