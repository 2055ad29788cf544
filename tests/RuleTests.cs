/*
 * Checks single rules in isolation: DllFunc's answers to bad input, the ioreg probe run from the
 * stubs folder, the payload layout PayloadDecoder reads, and the error for an unknown endpoint.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using EmbeddedResources;
using MacMBoxExport;
using ServiceReference;
using Xunit;

namespace MacMBoxExport.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData(null, "user@example.com", "KEY", "Prod", 670)]
        [InlineData("1", "", "KEY", "Prod", 885)]
        [InlineData("9", "user@example.com", "KEY", "Prod", 1382)]
        public async Task InputChecksReturnTheirCode(string one, string two, string three, string four, int offset)
        {
            // A null mode, an empty first value and an unlisted mode each map to their own table
            // string.
            Assert.Equal(EmbeddedStringReader.ReadString(offset), await new MSWinClass1().DllFunc(one, two, three, four));
        }

        [Fact]
        public void ProbeParsesBothIdsFromIoreg()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"));
            // Putting stubs first on PATH makes Process.Start find an ioreg there before any
            // other; the change lasts for the rest of the test process.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            string macUID = "";
            string boardID = "";
            Assert.Equal(EmbeddedDataReader.ReadInt32(180), SystemInfoProbe.RunAndParseOutput(ref macUID, ref boardID));
            Assert.Matches("^[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}$", macUID);
            Assert.Matches("^Mac-[0-9A-F]{16}$", boardID);
        }

        [Fact]
        public void DecoderDecryptsThenInflates()
        {
            byte[] table = Enumerable.Range(0, 5000).Select(i => (byte)(i * i % 251)).ToArray();
            MemoryStream deflated = new MemoryStream();
            using (DeflateStream deflater = new DeflateStream(deflated, CompressionMode.Compress))
            {
                deflater.Write(table, 0, table.Length);
            }
            DES des = DES.Create();
            des.Key = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            des.IV = new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 };
            // The data is deflated first and then DES-encrypted, so decoding must decrypt before
            // it inflates.
            byte[] encrypted = des.CreateEncryptor().TransformFinalBlock(deflated.ToArray(), 0, deflated.ToArray().Length);
            // The payload is four header bytes, the 8-byte IV, the 8-byte key, then the
            // ciphertext; the last header byte is ~(2 | 8) = ~10, which as a byte is 245.
            byte[] payload = new byte[] { 0, 0, 0, unchecked((byte)~(2 | 8)) }.Concat(des.IV).Concat(des.Key).Concat(encrypted).ToArray();
            Assert.Equal(table, PayloadDecoder.DecodeStreamWithFallback(97L, new MemoryStream(payload)));
        }

        [Fact]
        public void UnknownEndpointThrowsWithMessageOfTable()
        {
            InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => new BKRegClient((BKRegClient.EndpointConfiguration)7));
            // The table string at offset 1 serves as a format string that takes the enum value 7.
            Assert.Equal(string.Format(EmbeddedStringReader.ReadString(1), 7), error.Message);
        }
    }
}
