using System;
using System.IO;
using System.Text;

using Ixrolia.Dormemex.Globals;

namespace Ixrolia.Dormemex.IO
{
    /// <summary>
    /// Lectura y escritura de los archivos del área de trabajo, en UTF-8.
    /// </summary>
    public class FileGuru
    {
        /// <summary>
        /// Lee un archivo UTF-8. Lanza la excepción de E/S cuando el archivo no existe.
        /// </summary>
        public static string OpenUTF8File(string File)
        {
            return System.IO.File.ReadAllText(File, Encoding.UTF8);
        }

        /// <summary>
        /// Guarda el texto en UTF-8, creando las carpetas que falten.
        /// </summary>
        public static void SaveUTF8File(string File, string Datos)
        {
            string Carpeta = Path.GetDirectoryName(Path.GetFullPath(File.Replace('\\', Path.DirectorySeparatorChar)));
            Directory.CreateDirectory(Carpeta);
            System.IO.File.WriteAllText(File, Datos, Encoding.UTF8);
        }

        /// <summary>
        /// Crea la carpeta del área de trabajo si no existe.
        /// </summary>
        public static void CreateIxroliaFilesFolders()
        {
            Directory.CreateDirectory(Memory.WORKSPACE);
        }

        /// <summary>
        /// Carpetas y archivos que están directamente en la carpeta, por nombre, como
        /// Carpeta + "\" + nombre.
        /// </summary>
        public static string[] GetDirectoryFileList(string Carpeta)
        {
            string[] Lista = Directory.GetFileSystemEntries(Carpeta);
            Array.Sort(Lista, StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < Lista.Length; i++)
            {
                Lista[i] = Carpeta + "\\" + Path.GetFileName(Lista[i]);
            }
            return Lista;
        }

        /// <summary>
        /// Indica si la ruta es una carpeta.
        /// </summary>
        public static bool IsDirectory(string Ruta)
        {
            return Directory.Exists(Ruta);
        }
    }
}
