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

            long chunckedSize = fileSize / chunckProportion;

            char valueOneArray = 'A';
            char valueTwoArray = 'C';
            byte valueThreeArray = 0;

            byte[] oneArray = DummyFileHelper.CreateSpecialArray(chunckedSize, valueThreeArray);

            byte[] onesArray = DummyFileHelper.CreateSpecialArray(chunckedSize, System.Convert.ToByte(valueOneArray));

            byte[] complementArray = DummyFileHelper.CreateSpecialArray(chunckedSize, System.Convert.ToByte(valueTwoArray));

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, onesArray);

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, complementArray);

            await DummyFileHelper.WriteArrayToFileAsync(filePath, fileSize, oneArray);

            onesArray = null;

            System.GC.Collect();
        }
    }
}
