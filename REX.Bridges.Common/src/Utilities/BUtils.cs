/*
 * Static helpers: a generator of alphabetic labels, and a pair of methods that turn a string into
 * bytes and back through a stream writer and reader using their default encoding.
 */
using REX.Bridges.Common.Bridge;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace REX.Bridges.Common.Utilities
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public abstract class BUtils
    {
        #region Consts

        /// <summary>
        /// Yields A to Z, then AA, AB through ZZ, which is 702 labels in all (26 + 26×26), and then
        /// stops.
        /// </summary>
        public static IEnumerable<string> GetAlphaIndex()
        {
            for (var i = 'A'; i <= 'Z'; i++)
            {
                yield return Char.ConvertFromUtf32(i);
            }
            for (int i = 'A'; i <= 'Z'; i++)
            {
                for (int j = 'A'; j <= 'Z'; j++)
                {
                    yield return Char.ConvertFromUtf32(i) + Char.ConvertFromUtf32(j);
                }
            }
        }

        #endregion

        #region Methods

        public static byte[] ConvertStringToBytes(string input)
        {
            // Disposing the writer also closes the stream, yet ToArray still returns the written
            // bytes from a closed MemoryStream.
            var stream = new MemoryStream();
            using (var writer = new StreamWriter(stream))
            {
                writer.Write(input);
                writer.Flush();
            }
            return stream.ToArray();
        }

        public static string ConvertBytesToString(byte[] bytes)
        {
            var contents = string.Empty;
            var stream = new MemoryStream(bytes);
            stream.Position = 0;

            // The reader uses UTF-8 unless it finds a byte order mark, which matches the writer's
            // UTF-8 default, so a round trip gives back the original text.
            using (var reader = new StreamReader(stream))
            {
                contents = reader.ReadToEnd();
            }

            return contents;
        }

        #endregion
    }
}
