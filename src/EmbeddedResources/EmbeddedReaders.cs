/*
 * Decodes two embedded resource tables once, through PayloadDecoder, and reads values by byte
 * offset: length-prefixed UTF-16 strings from one, little-endian Int32 values from the other.
 */
using System;
namespace EmbeddedResources
{
    using System.Buffers.Binary;
    using System.IO;
    using System.Reflection;
    using System.Text;
    internal static class EmbeddedStringReader
    {
        private static readonly byte[] table = LoadTable("strings.bin");
        internal static byte[] LoadTable(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                return PayloadDecoder.DecodeStreamWithFallback(97L, stream);
            }
        }
        internal static string ReadString(int offset)
        {
            // The byte at offset is the length in bytes, not characters: a value of 6 yields three
            // UTF-16 characters starting at offset + 1.
            return Encoding.Unicode.GetString(table, offset + 1, table[offset]);
        }
    }
    internal static class EmbeddedDataReader
    {
        private static readonly byte[] table = EmbeddedStringReader.LoadTable("data.bin");
        internal static int ReadInt32(int offset)
        {
            return BinaryPrimitives.ReadInt32LittleEndian(table.AsSpan(offset));
        }
    }
}
