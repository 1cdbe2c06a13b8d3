/*
 * Overwrites the file three times from its start, first with 'A' bytes, then 'C' bytes, then
 * zeros, each pass repeating one block a fiftieth of the file size long.
 */
using System.Threading.Tasks;
using WipeLessErasure.Helpers;

namespace WipeLessErasure.Standards
{
    public class USDoD : IDEStandard
    {
        public async Task CreateDummyFileAsync(string filePath, long fileSize)
        {
            // split the total file size into 50 chuncks
            long chunckProportion = 50;

            // Division rounds down, so a pass may end past fileSize: for 1048576 bytes the block
            // is 20971, fifty blocks reach 1048550, so a 51st is written.
            long chunckedSize = fileSize / chunckProportion;

            char characterValue = 'A';
            char complementValue = 'C';
            byte zeroValue = 0;

            byte[] zeroArray = DummyFileHelper.CreateSpecialArray(chunckedSize, zeroValue);

            byte[] characterArray = DummyFileHelper.CreateSpecialArray(chunckedSize, System.Convert.ToByte(characterValue));

            byte[] complementArray = DummyFileHelper.CreateSpecialArray(chunckedSize, System.Convert.ToByte(complementValue));

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, characterArray);

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, complementArray);

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, zeroArray);

            characterArray = null;

            System.GC.Collect();
        }
    }
}
