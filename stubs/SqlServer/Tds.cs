// Part of the Microsoft SQL Server stand-in (see Program.cs): reading and writing TDS 7.4 messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// TDS message types and tokens used here.
    /// </summary>
    static class Tds
    {
        public const byte SqlBatch = 0x01, Rpc = 0x03, Tabular = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

        /// <summary>
        /// Reads one whole message, its packets joined, or null when the client has gone.
        /// </summary>
        public static byte[] Leer(Stream Red, out byte Tipo)
        {
            var Mensaje = new MemoryStream();
            Tipo = 0;
            while (true)
            {
                byte[] Cabecera = LeerExacto(Red, 8);
                if (Cabecera == null)
                    return null;
                Tipo = Cabecera[0];
                byte[] Datos = LeerExacto(Red, ((Cabecera[2] << 8) | Cabecera[3]) - 8);
                if (Datos == null)
                    return null;
                Mensaje.Write(Datos, 0, Datos.Length);
                if ((Cabecera[1] & 0x01) != 0)
                    return Mensaje.ToArray();
            }
        }

        static byte[] LeerExacto(Stream Red, int Cantidad)
        {
            var Datos = new byte[Cantidad];
            for (int Leido = 0; Leido < Cantidad; )
            {
                int n = Red.Read(Datos, Leido, Cantidad - Leido);
                if (n <= 0)
                    return null;
                Leido += n;
            }
            return Datos;
        }

        /// <summary>
        /// Sends a message as packets of at most TamanoPaquete bytes.
        /// </summary>
        public static void Enviar(Stream Red, byte Tipo, byte[] Datos, int TamanoPaquete)
        {
            int Maximo = TamanoPaquete - 8, Numero = 1;
            for (int Inicio = 0; ; Inicio += Maximo)
            {
                int Largo = Math.Min(Maximo, Datos.Length - Inicio);
                bool Ultimo = Inicio + Largo >= Datos.Length;
                var Paquete = new byte[Largo + 8];
                Paquete[0] = Tipo;
                Paquete[1] = (byte)(Ultimo ? 0x01 : 0x00);
                Paquete[2] = (byte)(Paquete.Length >> 8);
                Paquete[3] = (byte)Paquete.Length;
                Paquete[6] = (byte)Numero++;
                Buffer.BlockCopy(Datos, Inicio, Paquete, 8, Largo);
                Red.Write(Paquete, 0, Paquete.Length);
                if (Ultimo)
                    break;
            }
            Red.Flush();
        }

        /// <summary>
        /// The server's PRELOGIN answer: version 15.0, encryption not supported, no MARS.
        /// </summary>
        public static byte[] RespuestaPreLogin()
        {
            // Unlike SQL Server, which can encrypt at least the login, this answer offers no
            // encryption, so the whole session, login included, goes in clear text.
            byte[][] Opciones = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var Salida = new MemoryStream();
            int Desplazamiento = Opciones.Length * 5 + 1;
            for (int i = 0; i < Opciones.Length; i++)
            {
                Salida.Write(new byte[] { (byte)i, (byte)(Desplazamiento >> 8), (byte)Desplazamiento, 0, (byte)Opciones[i].Length }, 0, 5);
                Desplazamiento += Opciones[i].Length;
            }
            Salida.WriteByte(0xFF);
            foreach (byte[] Opcion in Opciones)
                Salida.Write(Opcion, 0, Opcion.Length);
            return Salida.ToArray();
        }

        static string Ucs2(byte[] Datos, int Inicio, int Caracteres)
        {
            return Encoding.Unicode.GetString(Datos, Inicio, Caracteres * 2);
        }

        /// <summary>
        /// The user, password, database and packet size of a LOGIN7 message. The password is
        /// sent with each byte's nibbles swapped and XORed with 0xA5, which is undone here.
        /// </summary>
        public static void LeerLogin(byte[] Datos, out string Usuario, out string Clave, out string BaseDatos, out int TamanoPaquete)
        {
            TamanoPaquete = BitConverter.ToInt32(Datos, 8);
            Func<int, string> Campo = Posicion => Ucs2(Datos, BitConverter.ToUInt16(Datos, Posicion), BitConverter.ToUInt16(Datos, Posicion + 2));
            Usuario = Campo(40);
            BaseDatos = Campo(68);
            int Inicio = BitConverter.ToUInt16(Datos, 44), Largo = BitConverter.ToUInt16(Datos, 46) * 2;
            var Bytes = new byte[Largo];
            for (int i = 0; i < Largo; i++)
            {
                int b = Datos[Inicio + i] ^ 0xA5;
                Bytes[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            Clave = Encoding.Unicode.GetString(Bytes);
        }

        /// <summary>
        /// The text of a SQL batch, after its ALL_HEADERS.
        /// </summary>
        public static string LeerLote(byte[] Datos)
        {
            int Inicio = BitConverter.ToInt32(Datos, 0);
            return Encoding.Unicode.GetString(Datos, Inicio, Datos.Length - Inicio);
        }

        /// <summary>
        /// An RPC request: the procedure (by name, or sp_executesql by its id 10) and its
        /// parameter values in order, with their names.
        /// </summary>
        public static string LeerRpc(byte[] Datos, List<KeyValuePair<string, object>> Parametros)
        {
            var Lector = new BinaryReader(new MemoryStream(Datos), Encoding.Unicode);
            Lector.BaseStream.Position = BitConverter.ToInt32(Datos, 0);
            int Largo = Lector.ReadUInt16();
            // Only sp_executesql is known by its id; any other procedure id yields the name "?".
            string Procedimiento = Largo == 0xFFFF ? (Lector.ReadUInt16() == 10 ? "sp_executesql" : "?") : new string(Lector.ReadChars(Largo));
            Lector.ReadUInt16();
            while (Lector.BaseStream.Position < Datos.Length)
            {
                string Nombre = new string(Lector.ReadChars(Lector.ReadByte()));
                Lector.ReadByte();
                Parametros.Add(new KeyValuePair<string, object>(Nombre, LeerValor(Lector)));
            }
            return Procedimiento;
        }

        static object LeerValor(BinaryReader Lector)
        {
            byte Tipo = Lector.ReadByte();
            switch (Tipo)
            {
                // A varchar or char parameter is decoded as UTF-8 whatever collation it carries,
                // where SQL Server would use the collation's code page.
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    bool Unicode = Tipo == 0xE7 || Tipo == 0xEF;
                    ushort Maximo = Lector.ReadUInt16();
                    Lector.ReadBytes(5);
                    byte[] Bytes;
                    if (Maximo == 0xFFFF)
                    {
                        if (Lector.ReadUInt64() == ulong.MaxValue)
                            return null;
                        var Partes = new MemoryStream();
                        for (uint Parte = Lector.ReadUInt32(); Parte != 0; Parte = Lector.ReadUInt32())
                            Partes.Write(Lector.ReadBytes((int)Parte), 0, (int)Parte);
                        Bytes = Partes.ToArray();
                    }
                    else
                    {
                        ushort Largo = Lector.ReadUInt16();
                        if (Largo == 0xFFFF)
                            return null;
                        Bytes = Lector.ReadBytes(Largo);
                    }
                    return (Unicode ? Encoding.Unicode : Encoding.UTF8).GetString(Bytes);
                case 0x26:
                    Lector.ReadByte();
                    byte Tamano = Lector.ReadByte();
                    switch (Tamano)
                    {
                        case 0: return null;
                        case 1: return (long)Lector.ReadByte();
                        case 2: return (long)Lector.ReadInt16();
                        case 4: return (long)Lector.ReadInt32();
                        default: return Lector.ReadInt64();
                    }
                // Only character and integer parameters are read; any other type, such as a date
                // or decimal, throws an exception that escapes Ejecutar and ends the session.
                default:
                    throw new NotSupportedException("TDS type 0x" + Tipo.ToString("X2") + " is not handled by this stand-in.");
            }
        }
    }

    /// <summary>
    /// Builds the tokens of a tabular result.
    /// </summary>
    class Respuesta
    {
        readonly MemoryStream Datos = new MemoryStream();
        readonly BinaryWriter Escritor;

        public Respuesta()
        {
            Escritor = new BinaryWriter(Datos, Encoding.Unicode);
        }

        public byte[] Bytes()
        {
            Escritor.Flush();
            return Datos.ToArray();
        }

        void BVarChar(string Texto)
        {
            Escritor.Write((byte)Texto.Length);
            Escritor.Write(Texto.ToCharArray());
        }

        static int Largo(string Texto)
        {
            return 1 + Texto.Length * 2;
        }

        public void CambioEntorno(byte Tipo, string Nuevo, string Anterior)
        {
            Escritor.Write((byte)0xE3);
            Escritor.Write((ushort)(1 + Largo(Nuevo) + Largo(Anterior)));
            Escritor.Write(Tipo);
            BVarChar(Nuevo);
            BVarChar(Anterior);
        }

        /// <summary>The default collation, Latin1_General_CI_AS.</summary>
        public void Intercalacion()
        {
            Escritor.Write((byte)0xE3);
            Escritor.Write((ushort)8);
            Escritor.Write(new byte[] { 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 });
        }

        public void LoginAck()
        {
            const string Programa = "Microsoft SQL Server";
            Escritor.Write((byte)0xAD);
            Escritor.Write((ushort)(1 + 4 + Largo(Programa) + 4));
            Escritor.Write((byte)1);
            Escritor.Write(new byte[] { 0x74, 0, 0, 4 });
            BVarChar(Programa);
            Escritor.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        public void Error(int Numero, byte Clase, string Mensaje)
        {
            // Every error carries this fixed server name and an empty procedure name, not those of
            // a real server.
            const string Servidor = "SqlServerStandIn";
            Escritor.Write((byte)0xAA);
            Escritor.Write((ushort)(4 + 1 + 1 + 2 + Mensaje.Length * 2 + Largo(Servidor) + 1 + 4));
            Escritor.Write(Numero);
            Escritor.Write((byte)1);
            Escritor.Write(Clase);
            Escritor.Write((ushort)Mensaje.Length);
            Escritor.Write(Mensaje.ToCharArray());
            BVarChar(Servidor);
            BVarChar("");
            Escritor.Write(1);
        }

        /// <summary>
        /// One result set, every column as a nullable NVARCHAR(4000), closed by a DONE
        /// (0xFD) in a batch or a DONEINPROC (0xFF) in a procedure.
        /// </summary>
        public void Tabla(string[] Columnas, List<object[]> Filas, byte TokenFin, bool HayMas)
        {
            // Values go out as text, so numbers, dates and binary columns reach the client as
            // strings rather than in their SQL Server types.
            Escritor.Write((byte)0x81);
            Escritor.Write((ushort)Columnas.Length);
            foreach (string Columna in Columnas)
            {
                Escritor.Write(0);
                Escritor.Write((ushort)0x0001);
                Escritor.Write((byte)0xE7);
                Escritor.Write((ushort)8000);
                Escritor.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                BVarChar(Columna);
            }
            foreach (object[] Fila in Filas)
            {
                Escritor.Write((byte)0xD1);
                foreach (object Valor in Fila)
                {
                    if (Valor == null || Valor is DBNull)
                    {
                        Escritor.Write((ushort)0xFFFF);
                        continue;
                    }
                    string Texto = Convert.ToString(Valor, System.Globalization.CultureInfo.InvariantCulture);
                    Escritor.Write((ushort)(Texto.Length * 2));
                    Escritor.Write(Texto.ToCharArray());
                }
            }
            Fin(TokenFin, (ushort)(Tds.DoneCount | (HayMas ? Tds.DoneMore : 0)), 0xC1, Filas.Count);
        }

        public void EstadoRetorno(int Estado)
        {
            Escritor.Write((byte)0x79);
            Escritor.Write(Estado);
        }

        /// <summary>
        /// A DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF) token.
        /// </summary>
        public void Fin(byte Token, ushort Estado, ushort Comando, long Filas)
        {
            Escritor.Write(Token);
            Escritor.Write(Estado);
            Escritor.Write(Comando);
            Escritor.Write(Filas);
        }
    }
}
