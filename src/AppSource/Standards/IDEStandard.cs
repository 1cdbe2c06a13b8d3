/*
 * One overwrite scheme, filling a file to a given byte size.
 */
using System.Threading.Tasks;


namespace WipeLessErasure.Standards
{
    public interface IDEStandard
    {
        Task CreateDummyFileAsync(string filePath, long fileSize);
    }
}
