using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LiveEventLogListener.Listeners.ULSLog
{
    /// <summary>
    /// One ULS log file, read on from where the last read stopped.
    /// </summary>
    public class ULSLog
    {
        public ULSLog(string fileName, long position)
        {
            FileName = fileName;
            Position = position;
        }

        public string FileName { get; private set; }

        /// <summary>
        /// Byte offset of the first line not read yet.
        /// </summary>
        public long Position { get; private set; }

        /// <summary>
        /// Returns the whole lines written since the last read; a line still being written is left
        /// for the next read. A file shorter than the position was started anew and is read from
        /// its start. UTF-16 files are known by their byte order mark, others are read as UTF-8.
        /// </summary>
        public List<string> ReadNewLines()
        {
            var lines = new List<string>();

            using (var stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                byte[] bom = new byte[3];
                int bomLength = stream.Read(bom, 0, 3);
                Encoding encoding = bomLength >= 2 && bom[0] == 0xFF && bom[1] == 0xFE ? Encoding.Unicode : Encoding.UTF8;
                int preamble = encoding == Encoding.Unicode ? 2 : (bomLength == 3 && bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF ? 3 : 0);

                if (stream.Length < Position)
                {
                    Position = 0;
                }
                Position = System.Math.Max(Position, preamble);

                stream.Seek(Position, SeekOrigin.Begin);
                byte[] bytes = new byte[stream.Length - Position];
                int read = 0;
                while (read < bytes.Length)
                {
                    int n = stream.Read(bytes, read, bytes.Length - read);
                    if (n == 0) break;
                    read += n;
                }

                string text = encoding.GetString(bytes, 0, read);
                int end = text.LastIndexOf('\n') + 1;
                text = text.Substring(0, end);
                Position += encoding.GetByteCount(text);

                foreach (string line in text.Split('\n'))
                {
                    if (line.Trim().Length > 0)
                    {
                        lines.Add(line.TrimEnd('\r'));
                    }
                }
            }

            return lines;
        }
    }
}
