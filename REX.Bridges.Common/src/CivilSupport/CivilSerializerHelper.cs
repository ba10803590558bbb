/*
 * Holds the shared key strings for stored bridge data, and splits or reassembles byte streams.
 * ChunkStream cuts a stream from its start into pieces of at most 127 bytes for storage.
 * SaveStreamToFile writes a reassembled stream to a new temporary file and returns its path.
 */
using System;

namespace REX.Bridges.Common.CivilSupport
{
    public class CivilSerializerHelper
    {
        public static string BridgeKey = "SerializedBridgeOBjectData";
        public static string StringKey = "SerializedStringObjectData";
        public static string BridgeSourceRevit = "BridgeCreatedInRevit";
        public static string BridgeSourceCivil = "BridgeCreatedInCivil";
        public static string ObjectIdentifier = "ObjectGUID";
        public static string RoadKey = "SerializedRoadInfo";
		
		/// <summary>
		/// GetDescription expects this many extended-data entries: key, name, identifier and
		/// source.
		/// </summary>
		public static int DescriptionLength = 4;

		#region Chunking
		private const int MAX_CHUNK_LENGTH = 127;
        private const int MAX_BUFFER_LENGTH = 1024;

        public static byte[][] ChunkStream(System.IO.Stream stream)
        {
            // There is one slot per chunk, rounded up, so a 300-byte stream gives 3 slots holding
            // 127, 127 and 46 bytes.
            byte[][] source = new byte[(int)Math.Ceiling((decimal)stream.Length / MAX_CHUNK_LENGTH)][];

            stream.Position = 0;

            int x = 0;
            int y = (int)stream.Length;
            int z = 0;

            while (y > 0)
            {
                int size = MAX_CHUNK_LENGTH;

                if (size > y)
                    size = y;

                byte[] buffer = new byte[size];
                int read = stream.Read(buffer, 0, size);
                if (read == 0)
                    break;

                source[x] = buffer;

                ++x;

                y = y - read;
                z = z + read;
            }

            return source;
        }

        public static string SaveStreamToFile(System.IO.Stream stream)
        {
            // GetTempFileName already returns a full path and creates an empty file, which
            // OpenWrite then fills.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetTempFileName());
            stream.Position = 0;
            System.IO.Stream target = System.IO.File.OpenWrite(path);
            byte[] buf = new byte[MAX_BUFFER_LENGTH];
            int n;
            while ((n = stream.Read(buf, 0, MAX_BUFFER_LENGTH)) > 0)
            {
                target.Write(buf, 0, n);
            }
            target.Close();
            // Both streams are closed here, including the caller's source stream.
            stream.Close();

            return path;
        }
		#endregion
	}
}
