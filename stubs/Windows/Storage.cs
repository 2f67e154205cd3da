// Stand-in for the Windows Runtime's Windows.Storage: the app's local, roaming and temporary
// folders are real folders under one root, named by the WINDOWS_STORAGE_ROOT environment variable
// (by default a folder under the system's temp folder), and files are read and written with
// System.IO.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum CreationCollisionOption { ReplaceExisting = 1 }

    public sealed class ApplicationData
    {
        static readonly string root = Environment.GetEnvironmentVariable("WINDOWS_STORAGE_ROOT")
            ?? Path.Combine(Path.GetTempPath(), "WindowsStorage");

        public static ApplicationData Current { get; } = new ApplicationData();

        public StorageFolder LocalFolder { get; } = new StorageFolder(Path.Combine(root, "local"));
        public StorageFolder RoamingFolder { get; } = new StorageFolder(Path.Combine(root, "roaming"));
        public StorageFolder TemporaryFolder { get; } = new StorageFolder(Path.Combine(root, "temp"));
    }

    public sealed class StorageFolder
    {
        internal readonly string path;

        internal StorageFolder(string path)
        {
            this.path = path;
            Directory.CreateDirectory(path);
        }

        public string Name { get { return System.IO.Path.GetFileName(path); } }

        public string Path { get { return path; } }

        /// <summary>
        /// options is ignored: the file is always written empty, replacing any existing one, as
        /// ReplaceExisting does in the Windows Runtime, where other options such as FailIfExists or
        /// OpenIfExists give other outcomes.
        /// </summary>
        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            return new AsyncOperation<StorageFile>(() =>
            {
                var file = new StorageFile(System.IO.Path.Combine(path, desiredName));
                File.WriteAllBytes(file.path, new byte[0]);
                return file;
            });
        }

        public StorageFolderQueryResult CreateFolderQuery()
        {
            return new StorageFolderQueryResult(this);
        }
    }

    public sealed class StorageFolderQueryResult
    {
        readonly StorageFolder folder;

        internal StorageFolderQueryResult(StorageFolder folder) { this.folder = folder; }

        public IAsyncOperation<IReadOnlyList<StorageFolder>> GetFoldersAsync()
        {
            return new AsyncOperation<IReadOnlyList<StorageFolder>>(
                () => Directory.GetDirectories(folder.path).Select(d => new StorageFolder(d)).ToList());
        }
    }

    public sealed class StorageFile
    {
        internal readonly string path;

        internal StorageFile(string path) { this.path = path; }

        /// <summary>
        /// Maps ms-appdata:///local/, roaming/ and temp/ into the app's folders; the operation
        /// fails when the URI names another place or the file does not exist.
        /// </summary>
        public static IAsyncOperation<StorageFile> GetFileFromApplicationUriAsync(Uri uri)
        {
            return new AsyncOperation<StorageFile>(() =>
            {
                var parts = Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/').Split(new[] { '/' }, 2);
                var data = ApplicationData.Current;
                StorageFolder folder;
                switch (uri.Scheme == "ms-appdata" && parts.Length == 2 ? parts[0] : null)
                {
                    case "local": folder = data.LocalFolder; break;
                    case "roaming": folder = data.RoamingFolder; break;
                    case "temp": folder = data.TemporaryFolder; break;
                    default: throw new ArgumentException("Unsupported URI: " + uri);
                }
                var file = new StorageFile(Path.Combine(folder.path, parts[1]));
                if (!File.Exists(file.path))
                    throw new FileNotFoundException("File not found: " + uri, file.path);
                return file;
            });
        }
    }

    public static class FileIO
    {
        public static IAsyncOperation<IBuffer> ReadBufferAsync(StorageFile file)
        {
            return new AsyncOperation<IBuffer>(() => new Streams.Buffer(File.ReadAllBytes(file.path)));
        }

        public static IAsyncAction WriteBytesAsync(StorageFile file, byte[] buffer)
        {
            return new AsyncOperation<bool>(() => { File.WriteAllBytes(file.path, buffer); return true; });
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class Buffer : IBuffer
    {
        internal readonly byte[] data;

        internal Buffer(byte[] data) { this.data = data; }

        public uint Length { get { return (uint)data.Length; } }
    }

    public sealed class DataReader
    {
        readonly byte[] data;
        int position;

        DataReader(byte[] data) { this.data = data; }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            // Only this stub's own Buffer is accepted; any other IBuffer throws
            // InvalidCastException, whereas the Windows Runtime reads any IBuffer.
            return new DataReader(((Buffer)buffer).data);
        }

        public void ReadBytes(byte[] value)
        {
            Array.Copy(data, position, value, 0, value.Length);
            position += value.Length;
        }
    }
}
