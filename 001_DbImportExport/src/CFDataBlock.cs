using System.IO;

namespace DbImportExport
{
    /// <summary>
    /// This class wraps MemoryStreams with other useful functions.
    /// </summary>
    public class CFDataBlock
    {
        /// <summary>
        /// Cached block data.
        /// </summary>
        private byte[] m_data;

        /// <summary>
        /// Reader/writer stream.
        /// </summary>
        private MemoryStream m_stream;

        /// <summary>
        /// Indicates if a stream is active.
        /// </summary>
        private bool m_streamActive;

        private bool m_readOnly;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CFDataBlock()
        {
            m_data = null;
            m_readOnly = false;
            m_streamActive = false;
        }

        #region Public functions
        /// <summary>
        /// Gets a read-only stream.
        /// </summary>
        /// <returns>The read-only stream if successful, otherwise null.</returns>
        public MemoryStream GetReadOnlyStream()
        {
            // Returns null when Data is still null, or when a read-write stream is already active,
            // because createStream then returns early and m_readOnly stays false.
            createStream(true);
            if (m_streamActive && m_readOnly)
                return m_stream;
            else
                return null;
        }
        /// <summary>
        /// Gets a read-write stream.
        /// </summary>
        /// <returns>The read-write stream if successful,otherwise null.</returns>
        public MemoryStream GetReadWriteStream()
        {
            // A new read-write stream always starts empty. Existing Data is not loaded into it and
            // is replaced on ReleaseStream.
            createStream(false);
            if (m_streamActive && !m_readOnly)
                return m_stream;
            else
                return null;
        }
        /// <summary>
        /// Only a read-write stream is copied back into Data; releasing a read-only stream leaves
        /// Data untouched. With no active stream this does nothing.
        /// </summary>
        public void ReleaseStream()
        {
            if (m_streamActive)
            {
                if (!m_readOnly)
                    m_data = m_stream.ToArray();
                m_stream = null;
                m_streamActive = false;
            }
        }
        #endregion

        #region Private functions
        private void createStream(bool readOnly)
        {
            // Only one stream exists at a time: while one is active, asking for the other kind
            // makes the getters return null.
            if (m_streamActive)
                return;

            m_readOnly = readOnly;
            if (readOnly)
            {
                if (null == m_data)
                    return;
                m_stream = new MemoryStream(m_data);
            }
            else
            {
                m_stream = new MemoryStream();
            }
            m_streamActive = true;
        }
        #endregion

        #region Properties
        public bool StreamActive
        {
            get { return m_streamActive; }
            set { m_streamActive = value; }
        }
        public byte[] Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
        #endregion
    }
}
