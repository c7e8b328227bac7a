namespace DbImportExport
{
    /// <summary>
    /// An export file opened by CFUtils.OpenFile, whatever its format version.
    /// </summary>
    public interface ICompoundFile
    {
        bool WriteAndCloseFile();
        bool CloseFile();
        CFDataBlock ReadDataBlock(int blockIndex);
        void AddDataBlock(CFDataBlock block, CFDataBlockInfo blockInfo);
        CompoundFileFooter Footer { get; }
        bool IsOpened { get; }
    }
}
