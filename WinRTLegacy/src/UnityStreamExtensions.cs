/*
 * Adds Close extension methods for memory streams, readers and writers, each of which simply
 * disposes its argument; where a type has its own Close, that instance method takes precedence.
 */
using System.IO;

namespace WinRTLegacy
{
    public static class UnityStreamExtensions
    {
        public static void Close(this MemoryStream stream)
        {
            stream.Dispose();
        }

        public static void Close(this StreamReader reader)
        {
            reader.Dispose();
        }

        public static void Close(this StreamWriter writer)
        {
            writer.Dispose();
        }

        public static void Close(this BinaryReader reader)
        {
            reader.Dispose();
        }

        public static void Close(this BinaryWriter writer)
        {
            writer.Dispose();
        }
    }
}
