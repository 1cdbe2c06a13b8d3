/*
 * Checks that three wiping standards leave the expected final bytes in a dummy file, and that
 * dummy file names are formatted as expected. xUnit makes a new instance per test, so each test
 * gets its own random temp folder, deleted with its contents on Dispose. CreateAsync writes file
 * number 1 there and reads it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WipeLessErasure.Helpers;
using WipeLessErasure.Standards;
using Xunit;

namespace WipeLessErasure.Tests
{
    public class StandardsTests : IDisposable
    {
        private const long Size = 5000;

        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose() => Directory.Delete(folder, true);

        private async Task<byte[]> CreateAsync(IDEStandard standard)
        {
            string path = Path.Combine(folder, DummyFileHelper.GetDummyFileName(1));
            await standard.CreateDummyFileAsync(path, Size);
            byte[] bytes = File.ReadAllBytes(path);
            // Only a lower bound is checked, so a file longer than Size still passes.
            Assert.True(bytes.Length >= Size);
            return bytes;
        }

        [Fact]
        public async Task NistLeavesZeros() => Assert.All(await CreateAsync(new NIST()), b => Assert.Equal(0, b));

        [Fact]
        public async Task USDoDLeavesZerosOfItsLastPass() => Assert.All(await CreateAsync(new USDoD()), b => Assert.Equal(0, b));

        [Fact]
        public async Task BSAlgorithmLeavesRandomLettersAndDigits()
        {
            byte[] bytes = await CreateAsync(new BSAlgorithm());
            // The b < 128 test keeps bytes to ASCII, since higher bytes cast to char can also
            // count as letters.
            Assert.All(bytes, b => Assert.True(b < 128 && char.IsLetterOrDigit((char)b)));
            // Requiring more than one distinct byte fails a file of a single repeated character.
            Assert.True(bytes.Distinct().Count() > 1);
        }

        [Fact]
        public void DummyFileNameIsZeroPaddedWithWleEnding()
        {
            // Expects 42 zero-padded to eleven digits.
            Assert.Equal("pelravia.co.nz_wipeless_eraser_00000000042.wle", DummyFileHelper.GetDummyFileName(42));
        }
    }
}
