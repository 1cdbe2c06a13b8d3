using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace WipeLessErasure.Helpers
{
    /// <summary>
    /// Builds the fill buffers and file names used by the erasure standards, and writes repeated
    /// passes over a file.
    /// </summary>
    public class DummyFileHelper
    {
        private static Random random = new Random();

        /// <summary>
        /// Create an array with every item set to the same value.
        /// </summary>
        /// <returns>
        /// Returns array of T
        /// </returns>
        /// <param name="length">Number of items in array</param>
        /// <param name="value">What each item will be</param>
        public static T[] CreateSpecialArray<T>(long length, T value)
        {
            T[] arrayToFill = new T[length];

            for (int i = 0; i < arrayToFill.Length; i++)
            {
                arrayToFill[i] = value;
            }

            return arrayToFill;
        }

        /// <summary>
        /// Return an array of random characters and numbers.
        /// </summary>
        /// <param name="length">Size of the array.</param>
        public static char[] GetRandomCharArray(int length)
        {
            // Each character is drawn independently from the literal, so the output is ASCII only
            // and encodes to one byte per character.
            return Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghigklmnopqrstuvwxyz0123456789", length)
            .Select(s => s[random.Next(s.Length)]).ToArray();
        }

        /// <summary>
        /// Write the array repeatedly to the file until it reaches the given size.
        /// </summary>
        public static Task WriteArrayToFileAsync(string filePath, long fileSize, byte[] array)
        {
            // Runs on the thread pool so the caller's UI thread is not blocked during the write.
            return Task.Run(() =>
            {
                // OpenOrCreate without truncation starts every call at offset 0, so each pass
                // overwrites the previous pass over the same bytes.
                using (Stream fileStream =
            new FileStream(
                filePath,
                FileMode.OpenOrCreate,
                FileAccess.Write,
                FileShare.ReadWrite,
                bufferSize: 8192,
                options: FileOptions.WriteThrough))
                using (Stream bufferedStream = new BufferedStream(fileStream))
                using (BinaryWriter binaryWriter = new BinaryWriter(bufferedStream))
                {
                    // Whole arrays are written, so the file ends on a multiple of the array
                    // length. With a fifth-of-fifty chunk, 104,857,600 bytes takes 50 writes of
                    // 2,097,152.
                    while (fileStream.Position < fileSize)
                    {
                        binaryWriter.Write(array, 0, array.Length);
                    }
                }
            });
        }

        public static string GetDummyFileName(int count)
        {
            // The count is padded to 11 digits, e.g. 7 gives 00000000007; the .wle extension is
            // what removal searches for.
            return $"pelravia.co.nz_wipeless_eraser_{count.ToString().PadLeft(11, '0')}.wle";
        }
    }
}
