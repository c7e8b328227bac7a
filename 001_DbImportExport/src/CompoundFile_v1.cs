/*
 * Reads and writes the older compound file layout. All block data forms one gzip stream starting
 * at byte 0 with no header, and that stream is optionally TripleDES-encrypted underneath. After
 * the data come the BinaryFormatter footer and a 4-byte footer length. In read mode the
 * constructor loads the footer from the end of the file, reopens the file and builds the wrapper
 * streams. Blocks must then be read in footer order, because the wrappers only move forward. In
 * write mode blocks go in through AddDataBlock, and WriteAndCloseFile flushes the streams and
 * appends the footer.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace DbImportExport
{
    public class CompoundFile_v1 : ICompoundFile
    {
        private CFUtils.CFAccessMode m_mode;
        private FileStream m_stream;
        private CryptoStream m_cryptoStream;
        private GZipStream m_gzStream;
        private bool m_isOpened;
        private string m_fileName;
        private CompoundFileFooter m_footer;
        private string m_password;
        private bool m_useEncryption;

        /// <summary>
        /// Only write mode creates a footer here. In read mode it stays null until readFooter loads
        /// it. A non-empty password turns on encryption.
        /// </summary>
        public CompoundFile_v1(string fileName, CFUtils.CFAccessMode mode, string password)
        {
            LANDETROLog.LogInfo("Initalizing compound file for {0}", fileName);

            m_footer = null;
            m_stream = null;
            m_fileName = fileName;
            m_isOpened = false;
            m_mode = mode;
            if (mode == CFUtils.CFAccessMode.Write)
            {
                m_footer = new CompoundFileFooter();
                m_footer.InstanceId = selmcrmi.ImportExportSettings.ImpExpSettingsMgr.EsmInstanceId;
            }
            m_password = password;
            m_useEncryption = !String.IsNullOrEmpty(m_password);

            openFile();
        }
        /// <summary>
        /// Returns false in read mode or when anything fails. On success the data streams are
        /// flushed, the footer is appended and the file is closed.
        /// </summary>
        public bool WriteAndCloseFile()
        {
            try
            {
                if (m_mode == CFUtils.CFAccessMode.Read)
                    return false;

                //flush cache to file
                writeFooter();

                m_stream.Close();

                return true;
            }
            catch (System.Exception e)
            {
                LANDETROLog.LogError("Unexpected exception: {0}", e.Message);
                return false;
            }
        }
        /// <summary>
        /// Closes the file without writing a footer, which ends a read. The wrapper streams are
        /// dropped without being closed.
        /// </summary>
        public bool CloseFile()
        {
            try
            {
                m_gzStream = null;
                m_cryptoStream = null;
                m_stream.Close();

                return true;
            }
            catch (System.Exception e)
            {
                LANDETROLog.LogError("Unhandled exception: {0}", e.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the next Length bytes from the decompressing stream. blockIndex only selects the
        /// length, so calls must walk the blocks in order from 0. The loop repeats because one Read
        /// may return fewer bytes; for Length 10000 it might take 4096, 4096 and then 1808. If the
        /// stream ends early, the rest of the array stays zero.
        /// </summary>
        public CFDataBlock ReadDataBlock(int blockIndex)
        {
            CFDataBlockInfo blockInfo = m_footer.BlocksInfos[blockIndex];
            CFDataBlock block = new CFDataBlock();
            block.Data = new byte[blockInfo.Length];
            for (int read = 0, count = 1; read < block.Data.Length && count > 0; read += count)
                count = m_gzStream.Read(block.Data, read, block.Data.Length - read);
            return block;
        }
        public void AddDataBlock(CFDataBlock block, CFDataBlockInfo blockInfo)
        {
            // Length records the uncompressed size, which is what ReadDataBlock later reads back
            // from the decompressing stream.
            blockInfo.Length = block.Data.Length;
            m_gzStream.Write(block.Data, 0, block.Data.Length);

            m_footer.BlocksInfos.Add(blockInfo);
        }

        public CompoundFileFooter Footer
        {
            get { return m_footer; }
        }
        public bool IsOpened
        {
            get { return m_isOpened; }
        }

        /// <summary>
        /// Builds the chain file, then crypto when a password is set, then gzip. Written data is
        /// therefore compressed before it is encrypted, and read data is decrypted before it is
        /// decompressed.
        /// </summary>
        private void openFile()
        {
            FileMode fileMode;
            FileAccess fileAcces;
            CompressionMode cMode;

            if (m_mode == CFUtils.CFAccessMode.Read)
            {
                fileMode = FileMode.Open;
                fileAcces = FileAccess.Read;
                cMode = CompressionMode.Decompress;

                LANDETROLog.LogInfo("Opening file in read mode");
            }
            else
            {
                fileMode = FileMode.Create;
                fileAcces = FileAccess.Write;
                cMode = CompressionMode.Compress;

                LANDETROLog.LogInfo("Opening file in write mode");
            }
            try
            {
                //open gzip
                m_stream = new FileStream(m_fileName, fileMode, fileAcces);
                LANDETROLog.LogInfo("Stream created");

                if (m_mode == CFUtils.CFAccessMode.Read)
                {
                    //read the material description first
                    m_isOpened = readFooter();
                    // readFooter left the position near the end, so reopening puts the stream back
                    // at byte 0, where the compressed data starts.
                    m_stream.Close();
                    m_stream = new FileStream(m_fileName, fileMode, fileAcces);
                }
                //wrap with crypto and/or gzip stream
                LANDETROLog.LogInfo("Creating wrapper stream");
                if (m_useEncryption)
                {
                    m_cryptoStream = createCryptoStream(m_stream);
                    m_gzStream = new GZipStream(m_cryptoStream, cMode);
                }
                else
                {
                    m_gzStream = new GZipStream(m_stream, cMode);
                }
                // Write mode counts as opened once the streams exist. Read mode also needs a
                // loaded footer.
                m_isOpened = m_mode != CFUtils.CFAccessMode.Read || m_isOpened;
            }
            catch (System.Exception e)
            {
                LANDETROLog.LogError("Unexpected exception: {0}", e.Message);
                // After a failure m_stream is null and IsOpened is false.
                if (null != m_stream)
                    m_stream.Close();
                m_stream = null;
                m_isOpened = false;
            }
        }
        /// <summary>
        /// The last 4 bytes hold the footer length. For example, in a 5000-byte file whose last 4
        /// bytes give 1200, the footer covers bytes 3796 to 4995. Negative lengths, or lengths
        /// larger than the rest of the file, are rejected. That rejection and any deserialization
        /// error are logged and leave the footer null, so false is returned.
        /// </summary>
        private bool readFooter()
        {
            //allready loaded
            if (null == m_footer)
            {
                try
                {
                    LANDETROLog.LogInfo("Reading size");
                    //4 bytes after footer
                    byte[] size = new byte[4];
                    m_stream.Seek(-4, SeekOrigin.End);
                    m_stream.Read(size, 0, 4);
                    LANDETROLog.LogInfo("Size readed, reading data");
                    //footer data
                    long len = BitConverter.ToInt32(size, 0);
                    if (len < 0 || len > m_stream.Length - 4)
                        throw new InvalidDataException("Invalid footer length " + len);
                    byte[] data = new byte[len];
                    m_stream.Seek(-(len + 4), SeekOrigin.End);
                    m_stream.Read(data, 0, data.Length);
                    LANDETROLog.LogInfo("Data reader, parsing");
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The binder decides which types the formatter may bind to while it reads the
                    // stored bytes.
                    formatter.Binder = new CompoundFileFooterBinder();
                    MemoryStream dataStream = new MemoryStream(data);

                    m_footer = (CompoundFileFooter)formatter.Deserialize(dataStream);
                }
                catch (System.Exception e)
                {
                    LANDETROLog.LogError("Unexpected exception: {0}", e.Message);
                }
            }
            return (null != m_footer);
        }
        /// <summary>
        /// Closing order matters. Gzip closes first so its last compressed data and trailer reach
        /// the crypto stream. The crypto stream closes next so it writes its final padded block,
        /// then the file closes. The file is then reopened in append mode so the footer lands after
        /// the data. Exceptions are rethrown, and WriteAndCloseFile turns them into false.
        /// </summary>
        private void writeFooter()
        {
            try
            {
                m_gzStream.Close();
                if (m_useEncryption)
                    m_cryptoStream.Close();
                m_stream.Close();

                m_stream = new FileStream(m_fileName, FileMode.Append);
                //footer data
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream dataStream = new MemoryStream();
                formatter.Serialize(dataStream,m_footer);
                // GetBuffer can be longer than the serialized bytes. The length written counts the
                // whole buffer, so the reader reads the same span and deserialization stops where
                // the object ends.
                byte[] data = dataStream.GetBuffer();
                //4 bytes describing lenght write 
                byte[] size = BitConverter.GetBytes(data.Length);
                //write out
                m_stream.Write(data, 0, data.Length);
                m_stream.Write(size, 0, size.Length);
            }
            catch (System.Exception e)
            {
                LANDETROLog.LogError("Unexpected exception: {0}", e.Message);
                throw;
            }
        }
        /// <summary>
        /// 196 / 16 gives 12, so the password is cut or space-padded to 12 characters. UTF-16 then
        /// turns those into 24 bytes, the size of a three-key TripleDES key. The IV comes from a
        /// fixed string, so the same password yields the same key and IV for reading and writing.
        /// m_password is replaced by the adjusted string.
        /// </summary>
        private CryptoStream createCryptoStream(FileStream stream)
        {
            CryptoStream cstream = null;
            try
            {
                UnicodeEncoding byteConverter = new UnicodeEncoding();
                TripleDES desCryptoProv = TripleDES.Create();
                ICryptoTransform transform;
                CryptoStreamMode cMode;
                int keyStrLen = 196;
                //Create the appropriate size password string
                while (m_password.Length > (keyStrLen / 16))
                {
                    m_password = m_password.Substring(0, (keyStrLen / 16));
                }
                while (m_password.Length < (keyStrLen / 16))
                {
                    m_password = m_password + " ";
                }
                //Instantiate the encryption streams and needed key streams
                byte[] IV = byteConverter.GetBytes("01234567");
                byte[] key = byteConverter.GetBytes(m_password);

                //Increment each character and fill the key
                for (byte ctr = 1; ctr < (keyStrLen / 16); ctr++)
                {
                    // ORs the counter into key bytes 1 to 11 only. With ASCII text each odd byte
                    // is a zero high byte, so key[1] becomes 1, key[3] becomes 3, and so on.
                    key[ctr] = (byte)(key[ctr] | ctr);
                }

                if (m_mode == CFUtils.CFAccessMode.Read)
                {
                    cMode = CryptoStreamMode.Read;
                    transform = desCryptoProv.CreateDecryptor(key, IV);
                }
                else
                {
                    cMode = CryptoStreamMode.Write;
                    transform = desCryptoProv.CreateEncryptor(key, IV);
                }

                //wrap
                cstream = new CryptoStream(stream, transform, cMode);
            }
            catch (System.Exception e)
            {
                LANDETROLog.LogError("Unexpected exception: {0}", e.Message);
                throw;
            }
            return cstream;
        }

    }
}
