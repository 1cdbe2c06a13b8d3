/*
 * Overwrites the file seven times from its start: once with 1 bytes, once with 0 bytes, then five
 * times with random ASCII letters and digits, each pass repeating a block a fiftieth of the file
 * size long.
 */
using System.Text;
using System.Threading.Tasks;
using WipeLessErasure.Helpers;

namespace WipeLessErasure.Standards
{
    public class BSAlgorithm : IDEStandard
    {
        public async Task CreateDummyFileAsync(string filePath, long fileSize)
        {
            // split the total file size into 50 chuncks
            int chunckProportion = 50;

            byte[] oneArray = DummyFileHelper.CreateSpecialArray(fileSize / chunckProportion, (byte)1);

            byte[] zeroArray = DummyFileHelper.CreateSpecialArray(fileSize / chunckProportion, (byte)0);

            // The random block is drawn once, so all five passes write identical bytes; ToInt32
            // throws OverflowException above int.MaxValue.
            byte[] charArray = Encoding.ASCII.GetBytes(DummyFileHelper.GetRandomCharArray(System.Convert.ToInt32(fileSize / chunckProportion)));

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, oneArray);

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, zeroArray);

            // perform 5 random character writes
            for (int i = 0; i < 5; i++)
            {
                await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, charArray);
            }

            oneArray = null;

            System.GC.Collect();
        }
    }
}
