/*
 * Decides lazily whether the SharpZipLib assembly can be loaded, then sends byte arrays through
 * its deflater or inflater, or passes them on unchanged. The detected mode is kept in the static
 * m_ZipType. ZipType, Compress and Decompress each call DetectCompressionMethod before reading it,
 * so detection runs on first use. Both codec helpers pump the library through a 1024-byte buffer
 * into a MemoryStream until it reports finished or a call produces no bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace NoahBSOtherEnd
{
    class Compression
    {
        /// <summary>
        /// Detection in this class assigns only None or ICSharpLib.
        /// </summary>
        internal enum ZipCompressionAssembly
        {
            /// <summary>Not initialized</summary>
            NotInitialized = 0,
            /// <summary>No compression</summary>
            None = 1,
            Java = 2,
            /// <summary>Use SharpZipLib.dll</summary>
            ICSharpLib = 3,
            /// <summary>Use GZip</summary>
            GZip = 4
        }
        /// <summary>
        /// While this is NotInitialized, detection has not run; any other value makes
        /// DetectCompressionMethod return at once.
        /// </summary>
        private static ZipCompressionAssembly m_ZipType = ZipCompressionAssembly.NotInitialized;
        internal static ZipCompressionAssembly ZipType
        {
            get
            {
                DetectCompressionMethod();
                return m_ZipType;
            }
        }
        
        internal static void DetectCompressionMethod()
        {
            // This method will:
            //   - test if compression method was already detected. If so return
            //   - try load SharpZipLib.dll.
            if (m_ZipType != ZipCompressionAssembly.NotInitialized)
                return;
            try
            {
                // None is set before the load attempt, so if loading throws, the catch leaves None
                // in place and detection is not tried again.
                m_ZipType = ZipCompressionAssembly.None;
                if (AssemblyLoader("ICSharpCode.SharpZipLib") != null)
                {
                    m_ZipType = ZipCompressionAssembly.ICSharpLib;
                }
            }
            catch (Exception Ex)
            {
                log4net.l.log.Debug(Ex);
            }
        }

        /// <summary>
        /// Returns null only on FileNotFoundException; any other load failure propagates to the
        /// catch in DetectCompressionMethod.
        /// </summary>
        private static Assembly AssemblyLoader(string LoadedAssemblyName)
        {
            try
            {
                return Assembly.Load(LoadedAssemblyName);
            }
            catch (FileNotFoundException)
            {
            }
            return null;
        }

        internal static byte[] Compress(byte[] s)
        {
            DetectCompressionMethod();
            if (m_ZipType == ZipCompressionAssembly.ICSharpLib)
            {
                return CompressWithSharpZipLib(s);
            }
            // Without the library, the input array itself is returned, uncompressed.
            return s;
        }

        internal static byte[] Decompress(byte[] s)
        {
            DetectCompressionMethod();
            if (m_ZipType == ZipCompressionAssembly.ICSharpLib)
            {
                return DecompressWithSharpZipLib(s);
            }
            // Without the library, this returns null rather than the input, so callers must handle
            // null.
            return null;
        }

        private static byte[] DecompressWithSharpZipLib(byte[] s)
        {
            using (MemoryStream memOutStream = new MemoryStream())
            {
                ICSharpCode.SharpZipLib.Zip.Compression.Inflater inf = new ICSharpCode.SharpZipLib.Zip.Compression.Inflater();
                inf.SetInput(s);

                const int scratchPad = 1024;
                byte[] data = new byte[scratchPad];

                while (!inf.IsFinished)
                {
                    // A zero-byte result stops the loop even while IsFinished is still false, so
                    // the loop cannot spin when no further output is produced.
                    int read = inf.Inflate(data);
                    memOutStream.Write(data, 0, read);
                    if (read == 0)
                        break;
                }
                return memOutStream.ToArray();
            }
        }

        private static byte[] CompressWithSharpZipLib(byte[] s)
        {
            using (MemoryStream memOutStream = new MemoryStream())
            {
                ICSharpCode.SharpZipLib.Zip.Compression.Deflater deflater = new ICSharpCode.SharpZipLib.Zip.Compression.Deflater(ICSharpCode.SharpZipLib.Zip.Compression.Deflater.DEFAULT_COMPRESSION);
                deflater.SetInput(s);
                // Finish must be called before the pump loop so that Deflate flushes all pending
                // output and IsFinished can become true.
                deflater.Finish();

                const int scratchPad = 1024;
                byte[] data = new byte[scratchPad];

                while (!deflater.IsFinished)
                {
                    // Only the bytes produced are copied each pass; 3000 output bytes, for
                    // example, arrive as 1024, 1024 and 952.
                    int read = deflater.Deflate(data);
                    memOutStream.Write(data, 0, read);
                    if (read == 0)
                        break;
                }
                return memOutStream.ToArray();
            }
        }
    }
}
