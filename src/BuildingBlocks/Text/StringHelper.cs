using System;
using System.Text;

namespace BuildingBlocks.Text;

public static class StringHelper
{
    /// <summary>
    ///     Converts byte array to string without byte order mark.
    /// </summary>
    /// <param name="byteBuffer"></param>
    /// <param name="encoding"></param>
    /// <returns></returns>
    public static string ConvertFromBytesWithoutBom(Memory<byte>? byteBuffer, Encoding encoding = null)
    {
        if (!byteBuffer.HasValue) return null;

        encoding ??= Encoding.UTF8;

        byte[] byteArray = byteBuffer.Value.ToArray();

        return byteArray.Length >= 3 && byteArray[0] == 0xEF && byteArray[1] == 0xBB && byteArray[2] == 0xBF
            ? encoding.GetString(byteArray, 3, byteArray.Length - 3)
            : encoding.GetString(byteArray);
    }
}
