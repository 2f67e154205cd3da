/*
 * Gives blocking, synchronous stream access to app-data files through the WinRT storage API.
 * Reading resolves an application URI to a file and copies its whole contents into a memory stream
 * rewound to the start. Writing finds the target folder under the local, roaming or temporary
 * app-data root by walking existing subfolders, then creates or replaces the file. It returns a
 * memory-backed stream that copies its entire buffer into the file on each Flush and on Dispose.
 * Every async call is waited on, and a task that does not run to completion becomes an exception.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace WinRTLegacy
{
    public static class UnityFileStreams
    {
        /// <summary>
        /// These prefixes are matched against the lowercased URI in GetFolderForURI to choose the
        /// app-data root.
        /// </summary>
        private const string LOCAL_FOLDER = "ms-appdata:///local/";
        private const string ROAMING_FOLDER = "ms-appdata:///roaming/";
        private const string TEMP_FOLDER = "ms-appdata:///temp/";

        private const string STORE_FOLDER = "isostore:/";
        public static System.IO.Stream OpenFileForReading(Uri uri)
        {
            // Wait blocks the calling thread, and a faulted or canceled task makes Wait throw an
            // AggregateException.
            Task<StorageFile> task = StorageFile.GetFileFromApplicationUriAsync(uri).AsTask();
            task.Wait();

            if (task.Status != TaskStatus.RanToCompletion)
            {
                throw new Exception("Filed to open file " + uri.ToString());
            }

            StorageFile file = task.Result;

            Task<IBuffer> readTask = FileIO.ReadBufferAsync(file).AsTask();
            readTask.Wait();

            if (readTask.Status != TaskStatus.RanToCompletion)
            {
                throw new Exception("Failed to read file");
            }

            IBuffer data = readTask.Result;
            DataReader rdr = DataReader.FromBuffer(data);
            MemoryStream mem = new MemoryStream();

            // The array is sized to the whole buffer so ReadBytes copies all of it; for example, a
            // 10-byte file gives a stream of Length 10.
            byte[] bytes = new byte[data.Length];
            rdr.ReadBytes(bytes);
            mem.Write(bytes, 0, bytes.Length);
            // Rewinding lets the caller read from the first byte; otherwise the position would sit
            // at the end and reads would return nothing.
            mem.Seek(0, System.IO.SeekOrigin.Begin);
            return mem;
        }

        public static System.IO.Stream OpenFileForWriting(string uri)
        {
            string fileName = Path.GetFileName(uri);

            StorageFolder folder = GetFolderForURI(uri);

            // ReplaceExisting empties any file of that name, which stays empty until the returned
            // stream flushes.
            Task<StorageFile> task = folder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting).AsTask();
            task.Wait();
            if (task.Status != TaskStatus.RanToCompletion)
            {
                throw new Exception("Failed to open the file");
            }

            StorageFile file = task.Result;
            
                // Bytes reach the file only when the caller calls Flush or Dispose.
                return new CachedFileStream(file);
        }

        /// <summary>
        /// Descends through every path element except the last, which is the file name, and creates
        /// no folders, so a missing one throws. For example, "saves/slot1/game.dat" visits saves
        /// and then slot1.
        /// </summary>
        private static StorageFolder GetFolderForURI(string uri)
        {
            uri = uri.ToLower();
            StorageFolder folder;

            if (uri.StartsWith(LOCAL_FOLDER))
            {
                folder = ApplicationData.Current.LocalFolder;
                uri = uri.Replace(LOCAL_FOLDER, "");
            }
            else if (uri.StartsWith(ROAMING_FOLDER))
            {
                folder = ApplicationData.Current.RoamingFolder;
                uri = uri.Replace(ROAMING_FOLDER, "");
            }
            else if (uri.StartsWith(TEMP_FOLDER))
            {
                folder = ApplicationData.Current.TemporaryFolder;
                uri = uri.Replace(TEMP_FOLDER, "");
            }
            else
            {
                throw new Exception("Unsupported URI: " + uri);
            }

            string[] pathElems = uri.Split('/');

            for (int i = 0; i < pathElems.Length - 1; i++)
            {
                // Each step lists only the current folder's direct subfolders and scans them for a
                // case-insensitive name match.
                var task = folder.CreateFolderQuery().GetFoldersAsync().AsTask();
                task.Wait();

                if (task.Status != TaskStatus.RanToCompletion)
                {
                    throw new Exception("Failed to find folder: " + pathElems[i]);
                }

                var folders = task.Result;

                bool bFolderFound = false;

                foreach (StorageFolder subFolder in folders)
                {
                    if (string.Equals(subFolder.Name, pathElems[i], StringComparison.OrdinalIgnoreCase))
                    {
                        folder = subFolder;
                        bFolderFound = true;
                        break;
                    }
                }

                if (!bFolderFound)
                {
                    throw new Exception("Folder not found: " + pathElems[i]);
                }
            }

            return folder;
        }

        /// <summary>
        /// Keeps all written bytes in memory until a flush copies them to the file.
        /// </summary>
        private class CachedFileStream : System.IO.MemoryStream
        {
            private StorageFile file;

            public CachedFileStream(StorageFile file)
            {
                this.file = file;
            }

            public override void Flush()
            {
                // An empty buffer writes nothing, so a stream disposed without writes leaves the
                // file empty as created; a stream already disposed has no file and writes nothing.
                if (file == null || Length <= 0)
                {
                    return;
                }

                // The position is saved because reading the buffer out moves it to the end.
                long position = Position;
                Seek(0, SeekOrigin.Begin);

                byte[] data = new byte[Length];
                Read(data, 0, (int)Length);

                // WriteBytesAsync replaces the file's contents with the whole buffer.
                Task task = FileIO.WriteBytesAsync(file, data).AsTask();
                task.Wait();
                if (task.Status != TaskStatus.RanToCompletion)
                {
                    throw new Exception("Failed to write file");
                }

                // The buffer is kept, so each Flush writes the whole file; later writes go on from
                // where the caller left the position.
                Position = position;
            }

            protected override void Dispose(bool disposing)
            {
                // Flush runs before the file reference is cleared so the last data is written; the
                // cleared reference makes any repeated Dispose skip writing.
                Flush();

                file = null;

                base.Dispose(disposing);
            }
        }
    }
}
