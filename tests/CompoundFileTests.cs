/*
 * Writes compound export files through CFUtils and reads them back, checking the footer, the
 * blocks and the file version. OpenFile picks a reader by the version stored in the file, so the
 * tests cover version-2 files written through OpenFile, version-1 files written directly with
 * CompoundFile_v1, files without the signature and a header with an unknown version. The other
 * tests cover export file names built from a date range, a block count and a job id, a wrong
 * password, a block filled through its stream, and a write that fails when the footer is written.
 */
using System;
using System.IO;
using System.Text;
using DbImportExport;
using Xunit;

namespace Tests
{
    public class CompoundFileTests
    {
        /// <summary>
        /// Adds each string as a UTF-8 block named block0, block1 and so on, in order, under a
        /// fixed footer date range that the round-trip test reads back; a failed WriteAndCloseFile
        /// fails the calling test here.
        /// </summary>
        static string WriteFile(string password, params string[] blocks)
        {
            string file = TestData.NewFile("export.exp");
            ICompoundFile cf = CFUtils.OpenFile(file, CFUtils.CFAccessMode.Write, password);
            cf.Footer.DateRangeFirst = new DateTime(2020, 1, 2);
            cf.Footer.DateRangeLast = new DateTime(2020, 3, 4);
            for (int i = 0; i < blocks.Length; i++)
                cf.AddDataBlock(new CFDataBlock { Data = Encoding.UTF8.GetBytes(blocks[i]) }, new CFDataBlockInfo { Name = "block" + i });
            Assert.True(cf.WriteAndCloseFile());
            return file;
        }

        [Theory]
        [InlineData(null)]
        [InlineData("secret")]
        public void WritesBlocksAndReadsThemBack(string password)
        {
            // The 5000-character middle block lies between two short ones, so a wrong offset or
            // length for any block shows up when the blocks are compared.
            string[] blocks = { "first block", new string('x', 5000), "third" };
            string file = WriteFile(password, blocks);
            // A file written through OpenFile is version 2, with or without a password.
            Assert.Equal(2, CFUtils.GetFileVersion(file));

            ICompoundFile cf = CFUtils.OpenFile(file, CFUtils.CFAccessMode.Read, password);
            Assert.True(cf.IsOpened);
            // The instance id is never set by the test, so this shows that the writer stamps the
            // footer with ImpExpSettingsMgr's id.
            Assert.Equal(selmcrmi.ImportExportSettings.ImpExpSettingsMgr.EsmInstanceId, cf.Footer.InstanceId);
            Assert.Equal(new DateTime(2020, 1, 2), cf.Footer.DateRangeFirst);
            Assert.Equal(new DateTime(2020, 3, 4), cf.Footer.DateRangeLast);
            // The names come back in the order the blocks were added.
            Assert.Equal(new[] { "block0", "block1", "block2" }, cf.Footer.BlocksInfos.ConvertAll(b => b.Name));
            for (int i = 0; i < blocks.Length; i++)
                Assert.Equal(blocks[i], Encoding.UTF8.GetString(cf.ReadDataBlock(i).Data));
            Assert.True(cf.CloseFile());
        }

        [Fact]
        public void ReadsVersionOneFile()
        {
            string file = TestData.NewFile("v1.exp");
            // Written with the version-1 class itself, because OpenFile in write mode produces
            // version 2.
            CompoundFile_v1 writer = new CompoundFile_v1(file, CFUtils.CFAccessMode.Write, null);
            writer.AddDataBlock(new CFDataBlock { Data = Encoding.UTF8.GetBytes("old one") }, new CFDataBlockInfo { Name = "a" });
            writer.AddDataBlock(new CFDataBlock { Data = Encoding.UTF8.GetBytes("old two") }, new CFDataBlockInfo { Name = "b" });
            Assert.True(writer.WriteAndCloseFile());

            ICompoundFile cf = CFUtils.OpenFile(file, CFUtils.CFAccessMode.Read, null);
            // The stored version decides the reader, so a version-1 file must come back as
            // CompoundFile_v1.
            Assert.IsType<CompoundFile_v1>(cf);
            Assert.Equal("old one", Encoding.UTF8.GetString(cf.ReadDataBlock(0).Data));
            Assert.Equal("old two", Encoding.UTF8.GetString(cf.ReadDataBlock(1).Data));
        }

        [Fact]
        public void NamesExportFile()
        {
            Guid job = Guid.NewGuid();
            DateRange range = new DateRange { Start = new DateTime(2021, 5, 6), Stop = new DateTime(2021, 7, 8) };
            string name = CFUtils.GenerateFileName(range, 3, job);
            // The name begins with the instance id and the job's hash code in hex, and then holds
            // both range ends as yyyy-MM-dd and one more part that is not pinned; the block count
            // given, 3, ends the name before .exp.
            string prefix = selmcrmi.ImportExportSettings.ImpExpSettingsMgr.EsmInstanceId + "_" + job.GetHashCode().ToString("X");
            Assert.StartsWith(prefix + "_2021-05-06_2021-07-08_", name);
            Assert.EndsWith("_3.exp", name);

            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // A default DateRange gives today's date for both ends of the name.
            Assert.StartsWith(prefix + "_" + today + "_" + today + "_", CFUtils.GenerateFileName(new DateRange(), 0, job));
        }

        [Fact]
        public void WrongPasswordDoesNotGiveTheData()
        {
            string file = WriteFile("right", "the data");
            ICompoundFile cf = CFUtils.OpenFile(file, CFUtils.CFAccessMode.Read, "wrong");
            // Any exception type is accepted; the check is only that the wrong password yields no
            // data.
            Assert.ThrowsAny<Exception>(() => cf.ReadDataBlock(0));
        }

        [Fact]
        public void BlockWrittenThroughItsStreamKeepsItsLength()
        {
            // The data goes in through the block's stream rather than through Data, and
            // ReleaseStream is called before AddDataBlock; the 14 ASCII characters are 14 UTF-8
            // bytes, and all of them must be read back.
            CFDataBlock block = new CFDataBlock();
            block.GetReadWriteStream().Write(Encoding.UTF8.GetBytes("fourteen bytes"), 0, 14);
            block.ReleaseStream();
            string file = TestData.NewFile("stream.exp");
            ICompoundFile cf = CFUtils.OpenFile(file, CFUtils.CFAccessMode.Write, null);
            cf.AddDataBlock(block, new CFDataBlockInfo { Name = "s" });
            Assert.True(cf.WriteAndCloseFile());

            Assert.Equal("fourteen bytes", Encoding.UTF8.GetString(CFUtils.OpenFile(file, CFUtils.CFAccessMode.Read, null).ReadDataBlock(0).Data));
        }

        [Fact]
        public void FooterThatCannotBeWrittenFailsTheExport()
        {
            string folder = Path.Combine(TestData.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ICompoundFile cf = CFUtils.OpenFile(Path.Combine(folder, "export.exp"), CFUtils.CFAccessMode.Write, null);
            cf.AddDataBlock(new CFDataBlock { Data = Encoding.UTF8.GetBytes("data") }, new CFDataBlockInfo { Name = "a" });
            // Deleting the folder after the block is added but before the footer is written makes
            // WriteAndCloseFile return false rather than throw.
            Directory.Delete(folder, true);
            Assert.False(cf.WriteAndCloseFile());
        }

        [Theory]
        [InlineData(100)]
        [InlineData(0)]
        public void FileThatIsNoExportFileIsNotOpened(int length)
        {
            string file = TestData.NewFile("plain.txt");
            File.WriteAllText(file, new string('a', length));
            // A file of 100 or 0 plain characters has no signature and still counts as version 1,
            // but OpenFile returns an object whose IsOpened is false, not null.
            Assert.Equal(1, CFUtils.GetFileVersion(file));
            Assert.False(CFUtils.OpenFile(file, CFUtils.CFAccessMode.Read, null).IsOpened);
        }

        [Fact]
        public void UnsupportedVersionIsNotOpened()
        {
            string file = TestData.NewFile("v9.exp");
            // A header of HEADER_LEN zero bytes gets the signature at its start and 9 at
            // VERSION_OFFSET; for a version it cannot read, OpenFile returns null.
            byte[] header = new byte[CFUtils.HEADER_LEN];
            Array.Copy(CFUtils.SIGNATURE, header, CFUtils.SIGNATURE_LEN);
            header[CFUtils.VERSION_OFFSET] = 9;
            File.WriteAllBytes(file, header);
            Assert.Null(CFUtils.OpenFile(file, CFUtils.CFAccessMode.Read, null));
        }
    }
}
