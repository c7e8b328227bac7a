/*
 * Helpers for the compound export file format: they build export file names, write and check the
 * 32-byte header, and pick the class that reads a file by its format version. OpenFile is the
 * entry point. In Read mode it reads the version byte from the header and builds CompoundFile_v1
 * or CompoundFile_v2. In Write mode it first writes a fresh version-2 header and then opens
 * CompoundFile_v2, which writes block data after that header. The header holds the 16-byte
 * signature, one version byte at offset 16, and zero padding up to 32 bytes.
 */
using System;
using System.IO;

namespace DbImportExport
{
    static public class CFUtils
    {
        /// <summary>
        /// Total header size. CompoundFile_v2 seeks to this offset before it reads or writes block
        /// data.
        /// </summary>
        static public int HEADER_LEN = 32;
        /// <summary>
        /// Fixed marker written at the start of each header and compared byte by byte in
        /// GetFileVersion. A file whose first 16 bytes differ is treated as version 1.
        /// </summary>
        static public byte[] SIGNATURE = { 0x92, 0xEF, 0x47, 0xE2, 0xE8, 0xDB, 0x4A, 0x0D, 0xB1, 0xE0, 0xDC, 0xC0, 0x30, 0xCE, 0x14, 0x3D };
        static public int SIGNATURE_LEN = 16;
        static public int VERSION_OFFSET = 16;
        static public int VERSION_LEN = 1;

        public enum CFAccessMode
        {
            Read = 0,
            Write = 1
        };

        /// <summary>
        /// The name has six parts joined by underscores and ends in ".exp": the instance id, the
        /// job id's hash code in uppercase hex, the start and stop dates as yyyy-MM-dd, the current
        /// time to the second, and the index. Dates still at their unset defaults are replaced by
        /// the current time on the caller's DateRange object itself. On an exception the error is
        /// logged and an empty string is returned.
        /// </summary>
        public static string GenerateFileName(DateRange range, int index, Guid jobId)
        {
            string name="";
            try
            {
                if (range.Start == DateTime.MaxValue)
                    range.Start = DateTime.Now;
                if (range.Stop == DateTime.MinValue)
                    range.Stop = DateTime.Now;

                //file name strings
                string fileNameFormat = "{0}_{1}_{2}_{3}_{4}_{5}.exp";

                //get the file name
                name = String.Format(fileNameFormat,
                        selmcrmi.ImportExportSettings.ImpExpSettingsMgr.EsmInstanceId,
                        jobId.GetHashCode().ToString("X"),
                        range.Start.ToString("yyyy-MM-dd"),
                        range.Stop.ToString("yyyy-MM-dd"),
                        System.DateTime.Now.ToString("yyyyMMddHHmmss"),
                        index);
            }
            catch (System.Exception x)
            {
                LANDETROLog.LogError("Unexpected exception: {0}", x.Message);
            }
            return name;
        }

        /// <summary>
         /// Utility function to write the current version of the file format to a files.
         /// </summary>
         /// <param name="fileName">THe target file's name.</param>
        public static void WriteHeader(string fileName)
        {
            try
            {
                // FileMode.Create truncates an existing file, so write mode starts from a fresh
                // header. The padding is 32 - 16 - 1 = 15 zero bytes.
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                {
                    //write signature
                    stream.Write(SIGNATURE, 0, SIGNATURE_LEN);
                    //write version
                    stream.WriteByte(2);
                    //write empty data
                    for (int ctr = 0; ctr < HEADER_LEN - SIGNATURE_LEN - VERSION_LEN; ctr++)
                        stream.WriteByte(0);
                    stream.Close();
                }
            }
            catch (System.Exception x)
            {
                // Errors are only logged, so OpenFile still goes on to open the file for writing.
                LANDETROLog.LogException(x);
            }
        }

        public static byte GetFileVersion(string fileName)
        {
            // A missing signature, an unopenable file or any exception leaves the default of 1.
            // Version 1 files carry no header.
            byte version = 1; //default is 1 if no version is set
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open))
                {
                    byte[] header = new byte[HEADER_LEN];
                    stream.Read(header, 0, HEADER_LEN);
                    //check header - validate file
                    bool valid = false;
                    // Stops at the first byte that differs, so valid is true only if all 16 bytes
                    // match.
                    for (int ctr = 0; ctr < SIGNATURE_LEN; ctr++)
                    {
                        valid = header[ctr] == SIGNATURE[ctr];
                        if (!valid)
                            break;
                    }
                    stream.Close();
                    if(valid)
                        version = header[VERSION_OFFSET];
                }
            }
            catch (System.Exception x)
            {
                LANDETROLog.LogException(x);
            }
            return version;
        }

        /// <summary>
        /// Returns null for an unsupported version or an invalid mode. Otherwise the returned
        /// object's IsOpened reports whether opening worked, because the constructors' openFile
        /// catches its own errors.
        /// </summary>
        public static ICompoundFile OpenFile(string fileName, CFAccessMode accessMode, string password)
        {
            ICompoundFile file = null;
            switch (accessMode)
            {
                case CFAccessMode.Read:
                    byte version = GetFileVersion(fileName);
                    switch (version)
                    {
                        case 1:     //oldest naive compression
                            LANDETROLog.LogInfo("Opening compound file version 1 - {0}", fileName);
                            file = new CompoundFile_v1(fileName, accessMode, password);
                            break;
                        case 2:     //current backwards compatible compression (per datablock level instead of whole file level)
                            LANDETROLog.LogInfo("Opening compound file version 2 - {0}", fileName);
                            file = new CompoundFile_v2(fileName, accessMode, password);
                            break;
                        default:
                            LANDETROLog.LogError("Unsupported compound file version {0} - {1}", version, fileName);
                            break;
                    }
                    break;
                case CFAccessMode.Write:
                    // The header must exist before CompoundFile_v2 opens the file. That class
                    // opens without truncating and seeks past the first 32 bytes.
                    WriteHeader(fileName);
                    file = new CompoundFile_v2(fileName, accessMode, password);
                    break;
                default:
                    LANDETROLog.LogError("Invalid CFAccessMode");
                    break;
            }
            return file;
        }
    }
}
