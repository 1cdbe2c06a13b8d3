/*
 * Overwrites the file once with zero bytes, repeating a zero block a fiftieth of the file size
 * long.
 */
using System.Threading.Tasks;
using WipeLessErasure.Helpers;

namespace WipeLessErasure.Standards
{
    public class NIST : IDEStandard
    {
        public async Task CreateDummyFileAsync(string filePath, long fileSize)
        {
            // For 1 MB the block is 20971 bytes.
            byte[] zeroArray = DummyFileHelper.CreateSpecialArray(fileSize / 50, (byte)0);

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, zeroArray);

            zeroArray = null;

            System.GC.Collect();
        }
    }
}
