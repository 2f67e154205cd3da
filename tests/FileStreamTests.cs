/*
 * Tests the app-data file streams from UnityFileStreams and the static Close helper from
 * UnityStreamExtensions against the real local app-data folder. Each test that writes first makes
 * its own subfolder with a random name, so runs and tests never share a file. The write test
 * compares the bytes on disk after each step to show when buffered data is written out, and the
 * failure test pins the exact exception messages.
 */
using System;
using System.IO;
using System.Text;
using Windows.Storage;
using WinRTLegacy;
using Xunit;

public class FileStreamTests
{
    static string NewLocalSubfolder()
    {
        string name = "Saves" + Guid.NewGuid().ToString("N");
        Directory.CreateDirectory(Path.Combine(ApplicationData.Current.LocalFolder.Path, name));
        return name;
    }

    static string ReadText(string uri)
    {
        using (var reader = new StreamReader(UnityFileStreams.OpenFileForReading(new Uri(uri))))
            return reader.ReadToEnd();
    }

    [Fact]
    public void FileWrittenIntoSubfolderReadsBack()
    {
        // The file name has a space and an upper-case extension; reading back through the
        // identical URI string must reach the same file.
        string uri = "ms-appdata:///local/" + NewLocalSubfolder() + "/Player Prefs.TXT";
        using (var stream = UnityFileStreams.OpenFileForWriting(uri))
            stream.Write(Encoding.UTF8.GetBytes("level=3"), 0, 7);
        Assert.Equal("level=3", ReadText(uri));
    }

    [Fact]
    public void WritesReachTheFileOnFlushOrDispose()
    {
        string folder = NewLocalSubfolder();
        string uri = "ms-appdata:///local/" + folder + "/a.bin";
        string file = Path.Combine(ApplicationData.Current.LocalFolder.Path, folder, "a.bin");
        var stream = UnityFileStreams.OpenFileForWriting(uri);
        stream.Write(new byte[] { 1, 2 }, 0, 2);
        // The file already exists but is still empty, so the two written bytes are expected to
        // stay buffered until Flush.
        Assert.Empty(File.ReadAllBytes(file));
        stream.Flush();
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(file));
        // A second Flush with nothing new written must leave the file as it was.
        stream.Flush();
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(file));
        // Trace: the stream now holds 1,2,3; Position 0 followed by writing 4 overwrites the first
        // byte, giving 4,2,3 after Flush.
        stream.Write(new byte[] { 3 }, 0, 1);
        stream.Position = 0;
        stream.Write(new byte[] { 4 }, 0, 1);
        stream.Flush();
        Assert.Equal(new byte[] { 4, 2, 3 }, File.ReadAllBytes(file));
        // The position is now 1, so 5 replaces the 2; the first Dispose writes it out, and the
        // second Dispose must neither throw nor change the file.
        stream.Write(new byte[] { 5 }, 0, 1);
        stream.Dispose();
        stream.Dispose();
        Assert.Equal(new byte[] { 4, 5, 3 }, File.ReadAllBytes(file));
    }

    [Fact]
    public void BadPlacesThrow()
    {
        Assert.Equal("Unsupported URI: isostore:/a.txt", Assert.Throws<Exception>(() => UnityFileStreams.OpenFileForWriting("isostore:/a.txt")).Message);
        // The expected message carries the folder name in lower case, not as written in the URI.
        Assert.Equal("Folder not found: nosuchfolder", Assert.Throws<Exception>(() => UnityFileStreams.OpenFileForWriting("ms-appdata:///temp/NoSuchFolder/a.txt")).Message);
        Assert.ThrowsAny<Exception>(() => UnityFileStreams.OpenFileForReading(new Uri("ms-appdata:///roaming/missing.txt")));
    }

    [Fact]
    public void CloseDisposesStreamsAndReaders()
    {
        var memory = new MemoryStream();
        var reader = new StreamReader(new MemoryStream());
        var writer = new StreamWriter(new MemoryStream());
        var binaryReader = new BinaryReader(new MemoryStream());
        var binaryWriter = new BinaryWriter(new MemoryStream());
        // After Close on each stream, reader and writer kind, any further use of it must throw
        // ObjectDisposedException.
        UnityStreamExtensions.Close(memory);
        UnityStreamExtensions.Close(reader);
        UnityStreamExtensions.Close(writer);
        UnityStreamExtensions.Close(binaryReader);
        UnityStreamExtensions.Close(binaryWriter);
        Assert.Throws<ObjectDisposedException>(() => memory.ReadByte());
        Assert.Throws<ObjectDisposedException>(() => reader.Peek());
        Assert.Throws<ObjectDisposedException>(() => writer.Write('x'));
        Assert.Throws<ObjectDisposedException>(() => binaryReader.ReadByte());
        Assert.Throws<ObjectDisposedException>(() => binaryWriter.Write(1));
    }
}
