using System.IO;
using REX.Bridges.Common.Utilities;
using Xunit;

namespace Tests.Bridges
{
    public class DataSerializableTests
    {
        /// <summary>
        /// The host data a bridge keeps (its extension's name for modifying it later) is written to
        /// an .rxd file through BDataSerializable and read back by a new extension.
        /// </summary>
        [Fact]
        public void HostDataIsSavedAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rxd");
            try
            {
                var saving = TestBridgeExtension.Initialized(bridgeParameters: false);
                saving.Data.Other = new BSerializable<string>("Beams and girders");
                Assert.True(saving.System.SaveToFile(path));

                var loading = TestBridgeExtension.Initialized(bridgeParameters: false);
                Assert.True(loading.System.LoadFromFile(path));

                Assert.Equal("Beams and girders", ((BSerializable<string>)loading.Data.Other).Data);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Data that holds an object of a type no bridge data keeps (here a file's info) is
        /// refused with an error, not loaded.
        /// </summary>
        [Fact]
        public void DataWithAnUnexpectedTypeIsRefusedWithAnError()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rxd");
            try
            {
                var saving = TestBridgeExtension.Initialized(bridgeParameters: false);
                saving.Data.Other = new FileInfo(path);
                Assert.True(saving.System.SaveToFile(path));

                AssertLoadIsRefusedWithAnError(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A file that holds no data of this kind is refused with an error, not loaded.
        /// </summary>
        [Fact]
        public void FileOfAnotherKindIsRefusedWithAnError()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rxd");
            try
            {
                File.WriteAllText(path, "not bridge data");
                AssertLoadIsRefusedWithAnError(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A new extension does not load the file: it lists one error and keeps no data.
        /// </summary>
        private static void AssertLoadIsRefusedWithAnError(string path)
        {
            var loading = TestBridgeExtension.Initialized(bridgeParameters: false);

            Assert.False(loading.System.LoadFromFile(path));
            Assert.Equal(1, loading.Errors.Count);
            Assert.Null(loading.Data.Other);
        }
    }
}
