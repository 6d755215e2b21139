/*
 * Reads a UTF-8 workspace file of semicolon-separated name=value entries and registers each as a
 * data type at the given level plus one.
 */
using System;
using Ixrolia.Dormemex.Globals;
using Ixrolia.Dormemex.IO;

namespace Dormemex.Bralaro.Generator
{
    public class DataTypeLoader
    {
        public static bool CargarArchivoTipoDatos(int Level, string Archivo) {
            string ArchivoAEvaluar = FileGuru.OpenUTF8File( Memory.WORKSPACE + @"\" + Archivo );
            foreach (string ArchivoAEvaluarCasoDormemex in ArchivoAEvaluar.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    // An entry without '=' throws on index 1 and is skipped silently; text after a
                    // second '=' is ignored.
                    string[] datosArchivo = ArchivoAEvaluarCasoDormemex.Split(new char[1] { '=' });
                    // Only the name is trimmed, so "a = b" stores value " b".
                    DataTypes.SetDataType( Level + 1, datosArchivo[0].Replace("\r", "").Replace("\n", "").Trim(), datosArchivo[1].Replace("\r", "").Replace("\n", ""));
                }
                catch (IndexOutOfRangeException) {}
            }
            return true;
        }
    }
}
