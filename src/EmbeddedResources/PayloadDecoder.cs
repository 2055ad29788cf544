/*
 * Turns a byte stream into a payload: it skips a short header, reads one flag byte and, by its
 * bits, DES-decrypts and/or Deflate-decompresses the rest, or returns the rest unchanged. The two
 * static MemoryStreams are shared scratch space that every decode clears and refills, and only
 * DecodeStreamLocked serializes access to them. The DES key comes from the stream, or from the
 * executing assembly's public key token when the stored key is all zeros.
 */
using System;
namespace EmbeddedResources
{
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Reflection;
    using System.Security.Cryptography;
    internal class PayloadDecoder
    {
        private static readonly object lockObject;
        private static readonly MemoryStream decryptBuffer;
        private static readonly MemoryStream inflateBuffer;
        static PayloadDecoder()
        {
            decryptBuffer = new MemoryStream(0);
            inflateBuffer = new MemoryStream(0);
            lockObject = new object();
        }
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                string fullName = assembly.FullName;
                // Index plus 15 skips the key text itself, so the token's 16 hex digits follow; a
                // "null" token or any exception yields null.
                int index = fullName.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = fullName.IndexOf("publickeytoken=");
                }
                if (index < 0)
                {
                    return null;
                }
                index = index + 15;
                if (fullName[index] == 'n' || fullName[index] == 'N') return null;
                string tokenText = fullName.Substring(index, 16);
                long token = long.Parse(tokenText, NumberStyles.HexNumber);
                byte[] tokenBytes = BitConverter.GetBytes(token);
                // Reversing the BitConverter output keeps the bytes in the hex text's order on
                // little-endian platforms, e.g. "0102030405060708" becomes bytes 01 to 08.
                Array.Reverse(tokenBytes);
                return tokenBytes;
            }
            catch
            {
            }
            return null;
        }
        internal static byte[] DecodeStreamLocked(Stream stream)
        {
            lock (lockObject)
            {
                return DecodeData(97L, stream);
            }
        }
        internal static byte[] DecodeStreamWithFallback(long mode, Stream stream)
        {
            try
            {
                // If the locked decode throws, it is retried once without the lock on the same
                // stream, from wherever the failed attempt left its position.
                return DecodeStreamLocked(stream);
            }
            catch
            {
                return DecodeData(97L, stream);
            }
        }
        internal static byte[] DecodeData(long mode, object data)
        {
            Stream input = data as Stream;
            Stream current = input;
            MemoryStream result = null;
            // Three header bytes are skipped, so the flag byte is the stream's fourth.
            for (int index = 1; index < 4;)
            {
                input.ReadByte();
                index++;
            }
            ushort flags = (ushort)input.ReadByte();
            // The stored byte is inverted: 0xF5 becomes 0xFF0A, setting bit 2 (decrypt) and bit 8
            // (inflate); an end-of-stream -1 inverts to 0, selecting neither.
            flags = (ushort)~flags;
            if ((flags & 2) != 0)
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] iv = new byte[8];
                input.Read(iv, 0, 8);
                des.IV = iv;
                byte[] key = new byte[8];
                input.Read(key, 0, 8);
                bool emptyKey = true;
                foreach (byte value in key)
                {
                    if (value != 0)
                    {
                        emptyKey = false;
                        break;
                    }
                }
                if (emptyKey)
                {
                    key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }
                des.Key = key;
                decryptBuffer.Position = 0L;
                decryptBuffer.SetLength(0L);
                ICryptoTransform decryptor = des.CreateDecryptor();
                int blockSize = decryptor.InputBlockSize;
                byte[] outputBlock = new byte[decryptor.OutputBlockSize];
                byte[] inputBlock = new byte[decryptor.InputBlockSize];
                int position = (int)input.Position;
                // Full blocks are transformed only while more than one block remains, so the last
                // 1 to blockSize bytes reach TransformFinalBlock, which strips padding; 24 bytes
                // with 8-byte blocks loop over 16 and finish with 8.
                while (position + blockSize < input.Length)
                {
                    input.Read(inputBlock, 0, blockSize);
                    int written = decryptor.TransformBlock(inputBlock, 0, blockSize, outputBlock, 0);
                    decryptBuffer.Write(outputBlock, 0, written);
                    position = position + blockSize;
                }
                input.Read(inputBlock, 0, (int)(input.Length - position));
                byte[] finalBlock = decryptor.TransformFinalBlock(inputBlock, 0, (int)(input.Length - position));
                decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
                current = decryptBuffer;
                current.Position = 0L;
                result = decryptBuffer;
            }
            if ((flags & 8) != 0)
            {
                inflateBuffer.Position = 0L;
                inflateBuffer.SetLength(0L);
                // Inflates the decrypted buffer when bit 2 was set, otherwise the raw input,
                // stopping after the first read shorter than 1000 bytes.
                DeflateStream inflater = new DeflateStream(current, CompressionMode.Decompress);
                int bufferSize = 1000;
                byte[] buffer = new byte[bufferSize];
                int read;
                do
                {
                    read = inflater.Read(buffer, 0, bufferSize);
                    if (read > 0)
                    {
                        inflateBuffer.Write(buffer, 0, read);
                    }
                } while (read >= bufferSize);
                result = inflateBuffer;
            }
            // ToArray copies the shared buffer out, so callers keep their bytes after later
            // decodes reuse it.
            if (result != null) return result.ToArray();
            {
                byte[] remaining = new byte[input.Length - input.Position];
                input.Read(remaining, 0, remaining.Length);
                return remaining;
            }
        }
    }
}
