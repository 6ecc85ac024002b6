/*
 * Compresses DataTables, DataSets and strings into byte arrays and turns them back. Tables and
 * sets are either binary-serialized and Deflate-compressed, or written as XML with schema to a
 * temporary file and GZip-compressed. Strings are UTF-8 encoded and Deflate-compressed. Each
 * decompress method reads only what its matching compress method wrote, since Deflate and GZip
 * data are not interchangeable. Every public entry point returns null when given null.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Data;

namespace CommonExtend
{
    public class ZipService
    {
        /// <summary>
        /// 反序列化时只允许System.Data中的类型
        /// </summary>
        private sealed class DataTypeBinder : SerializationBinder
        {
            /// <summary>
            /// Limits deserialization to System.Version from mscorlib and System.Data.* types from
            /// the System.Data assembly. Anything else throws SerializationException, which aborts
            /// the whole Deserialize call.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == "System.Version" && assemblyName != null && assemblyName.StartsWith("mscorlib,", StringComparison.Ordinal)) return typeof(Version); // DataTable/DataSet write their RemotingVersion as a System.Version
                // The trailing comma in the assembly prefix means only the assembly named exactly
                // System.Data matches. For example, "System.Data.SqlClient, ..." fails this test.
                if (assemblyName != null && typeName != null
                    && assemblyName.StartsWith("System.Data,", StringComparison.Ordinal)
                    && typeName.StartsWith("System.Data.", StringComparison.Ordinal))
                {
                    return Type.GetType(typeName + ", " + assemblyName);
                }
                throw new SerializationException("不允许反序列化的类型: " + typeName);
            }
        }

        #region 基本压缩和解压缩

        /// <summary>
        /// DataTable序列Binary后再压缩
        /// </summary>
        /// <param name="dt">A_DataBases</param>
        /// <returns></returns>
        public static byte[] CompressFromDataTable(DataTable dt)
        {
            if(dt == null)
            {
                return null;
            }
            MemoryStream ms = new MemoryStream(); 
            BinaryFormatter format = new BinaryFormatter();
            // This sets the property on the caller's own table, so it keeps the Xml remoting
            // format after the call returns.
            dt.RemotingFormat = SerializationFormat.Xml;
            format.Serialize(ms, dt);
            byte[] dtByt = ms.ToArray();
            MemoryStream outputStream = new MemoryStream();
            DeflateStream zip = new DeflateStream(outputStream, CompressionMode.Compress);
            zip.Write(dtByt, 0, dtByt.Length);
            zip.Flush();
            // Closing the Deflate stream writes its final block, so this must happen before
            // ToArray. MemoryStream.ToArray still works after the stream is closed.
            zip.Close();
            return outputStream.ToArray();
        }

        /// <summary>
        /// DataSet序列Binary后再压缩
        /// </summary>
        /// <param name="ds">A_DataBases</param>
        /// <returns></returns>
        public static byte[] CompressFromDataSet(DataSet ds)
        {
            if (ds == null)
            {
                return null;
            }
            MemoryStream ms = new MemoryStream();
            BinaryFormatter format = new BinaryFormatter();
            ds.RemotingFormat = SerializationFormat.Xml;
            format.Serialize(ms, ds);
            byte[] dtByt = ms.ToArray();
            MemoryStream outputStream = new MemoryStream();
            DeflateStream zip = new DeflateStream(outputStream, CompressionMode.Compress);
            zip.Write(dtByt, 0, dtByt.Length);
            zip.Flush();
            zip.Close();
            return outputStream.ToArray();
        }

        /// <summary>
        /// 解压缩返回DataTable的对象,适用于压缩DataTable后的玩应解析
        /// </summary>
        /// <param name="byt">A_DataBases</param>
        /// <returns></returns>
        public static DataTable Decompress2DataTable(byte[] byt)
        {
            if(byt == null)
            {
                return null;
            }
            MemoryStream ms = new MemoryStream(byt);
            ms.Seek(0, SeekOrigin.Begin);
            // leaveOpen is true, so decompression does not close the source MemoryStream.
            DeflateStream input = new DeflateStream(ms, CompressionMode.Decompress, true);
            DataSet cloneSet = new DataSet();
            cloneSet.RemotingFormat = SerializationFormat.Xml;
            BinaryFormatter binFormatter = new BinaryFormatter();
            binFormatter.Binder = new DataTypeBinder();
            // The cast throws InvalidCastException if the payload holds a DataSet. The input must
            // come from CompressFromDataTable.
            DataTable ds = (DataTable)binFormatter.Deserialize(input);
            return ds;
        }

        /// <summary>
        /// 解压缩返回DataSet的对象,适用于压缩DataSet后的玩应解析
        /// </summary>
        /// <param name="byt">A_DataBases</param>
        /// <returns></returns>
        public static DataSet Decompress2DataSet(byte[] byt)
        {
            if (byt == null)
            {
                return null;
            }
            MemoryStream ms = new MemoryStream(byt);
            ms.Seek(0, SeekOrigin.Begin);
            DeflateStream input = new DeflateStream(ms, CompressionMode.Decompress, true);
            DataSet cloneSet = new DataSet();
            cloneSet.RemotingFormat = SerializationFormat.Xml;
            BinaryFormatter binFormatter = new BinaryFormatter();
            binFormatter.Binder = new DataTypeBinder();
            // The input must come from CompressFromDataSet. A serialized DataTable fails this
            // cast.
            DataSet ds = (DataSet)binFormatter.Deserialize(input);
            return ds;
        }
        #endregion

        public static byte[] CompressBigData(DataSet ds)
        {
            if (ds == null)
            {
                return null;
            }
            // Format "N" gives 32 hex digits with no hyphens, so each call works on its own file
            // in the temp folder.
            var tempFile = Guid.NewGuid().ToString("N");
            var fileName = Path.Combine(Path.GetTempPath(), tempFile);

            // WriteSchema embeds the schema, so DecompressBigData can restore column types through
            // ReadXml.
            ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
            var inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

            var outputStream = new MemoryStream();
            var compressionStream = new GZipStream(outputStream, CompressionMode.Compress);
            ReadToStreamFromStream(inputStream, compressionStream);
            // Closing the GZip stream writes the GZip footer. ToArray must come after it, or the
            // output is truncated.
            compressionStream.Close();
            var cbts = outputStream.ToArray();
            outputStream.Close();
            compressionStream.Dispose();
            outputStream.Close();
            inputStream.Close();
            // The temp file is deleted only on this path. An exception earlier in the method
            // leaves it behind.
            File.Delete(fileName);
            return cbts;
        }

        /// <summary>
        /// Copies inStream to outStream in 1024-byte chunks until Read returns 0, then flushes
        /// outStream. It returns the number of bytes copied; for example, 2500 bytes are read as
        /// 1024, 1024 and 452 and the method returns 2500.
        /// </summary>
        public static int ReadToStreamFromStream(Stream inStream,Stream outStream)
        {
            int m = 0;
            int i = 0;
            while (true)
            {
                byte[] bt = new byte[1024];
                int j = inStream.Read(bt, 0, 1024);
                if (j == 0) break;
                m = m + j;
                i = i + j;
                outStream.Write(bt, 0, j);
            }
            byte[] l = new byte[1024];
            int k = inStream.Read(l, 0, 1024);
            inStream.Flush();
            if (k >= 1)
            {
                outStream.Write(l, 0, k);
            }
            outStream.Flush();
            return i;
        }

        /// <summary>
        /// Reverses CompressBigData. It unzips the GZip bytes into a temp file, then loads that
        /// file as XML with its inline schema.
        /// </summary>
        public static DataSet DecompressBigData(byte[] bts)
        {
            if (bts == null)
            {
                return null;
            }

            var inputMemorySream = new MemoryStream(bts);
            inputMemorySream.Seek(0, SeekOrigin.Begin);

            var decompressionStream = new GZipStream(inputMemorySream, CompressionMode.Decompress);

            var tempFile = Guid.NewGuid().ToString("N");
            var fileName = Path.Combine(Path.GetTempPath(), tempFile);

            var outstream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            try
            {
                ReadToStreamFromStream(decompressionStream, outstream);
                outstream.Flush();
                // The file has to be closed before ReadXml opens the same path for reading.
                outstream.Close();

                decompressionStream.Close();
                inputMemorySream.Close();

                var set = new DataSet();
                // An XML payload with no embedded schema makes ReadXml infer the columns, usually
                // as strings.
                set.ReadXml(fileName);
                inputMemorySream.Dispose();
                decompressionStream.Dispose();
                return set;
            }
            finally
            {
                // This runs even if decompression or ReadXml throws, so the temp file is removed
                // either way. Closing an already closed FileStream has no effect.
                outstream.Close();
                File.Delete(fileName);
            }
        }

        #region 文本的压缩和解压缩

        /// <summary>
        /// 将字符串UTF8编码后再压缩
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static byte[] CompressFromString(string str)
        {
            if (str == null)
            {
                return null;
            }
            // UTF-8 here must match the encoding Decompress2String uses to read the text back.
            byte[] dtByt = Encoding.UTF8.GetBytes(str);

            using (MemoryStream outputStream = new MemoryStream())
            {
                DeflateStream zip = new DeflateStream(outputStream, CompressionMode.Compress);
                zip.Write(dtByt, 0, dtByt.Length);
                zip.Flush();
                // Close must run before ToArray to flush the last compressed block. The using
                // block then disposes the already closed MemoryStream.
                zip.Close();
                return outputStream.ToArray();
            }
        }

        /// <summary>
        /// 字符串解压缩
        /// </summary>
        /// <param name="bts"></param>
        /// <returns></returns>

        public static string Decompress2String(byte[] bts)
        {
            if (bts == null)
            {
                return null;
            }
            MemoryStream ms = new MemoryStream(bts);
            ms.Seek(0, SeekOrigin.Begin);
            DeflateStream input = new DeflateStream(ms, CompressionMode.Decompress, true);
            // The reader decodes with UTF-8, matching CompressFromString. ReadToEnd pulls the
            // whole decompressed stream into one string.
            StreamReader streamReader = new StreamReader(input, Encoding.UTF8);

             string ds = streamReader.ReadToEnd();

            // All three streams are disposed only after ReadToEnd has finished with them.
            ms.Dispose();
            input.Dispose();
            streamReader.Dispose();
            return ds;
        }

        #endregion

    }
}
