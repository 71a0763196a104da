/*
 * Builds strings at run time from a byte table. The static constructor restores the table once, on
 * first use of the class. Each accessor then returns its string from its own slot in cache, or, if
 * that slot is still null, calls Decode with a fixed offset and length, so each string is built
 * once and reused. The slices lie end to end in data, so every offset and length must stay in step
 * with the table.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace BusinessTools;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal class EncodedStrings
{
    /// <summary>
    /// Holds the stored bytes until the static constructor runs; after that it holds UTF-8 bytes,
    /// overwritten in place.
    /// </summary>
    internal static byte[] data;
    /// <summary>
    /// One slot per accessor, 19 in all, indexed by the first argument each accessor passes to
    /// Decode.
    /// </summary>
    internal static string[] cache;

    static EncodedStrings()
    {
        cache = new string[19];
        data = new byte[]
        {
            231, 210, 251, 204, 205, 218, 222, 200, 227, 211, 208, 205, 207, 196, 193, 203, 201, 222, 150, 221,
            223, 203, 207, 216, 222, 214, 211, 197, 150, 231, 198, 218, 233, 238, 251, 250, 225, 253, 197, 233,
            162, 229, 242, 238, 235, 167, 211, 236, 244, 168, 170, 198, 206, 237, 243, 254, 247, 224, 227, 254,
            228, 199, 230, 250, 137, 142, 155, 154, 129, 157, 165, 137, 183, 173, 171, 175, 169, 176, 170, 186,
            185, 171, 173, 170, 187, 179, 185, 190, 166, 211, 163, 148, 132, 158, 149, 153, 132, 190, 165, 171,
            171, 189, 236, 139, 144, 140, 141, 225, 145, 174, 170, 246, 232, 132, 136, 177, 167, 172, 181, 190,
            179, 191, 157, 180, 178, 190, 181, 134, 79, 89, 65, 72, 66, 97, 89, 64, 64, 70, 82, 116,
            104, 108, 106, 106, 109, 117, 103, 125, 119, 108, 119, 65, 75, 74, 73, 72, 27, 122, 121, 24,
            110, 111, 37, 93, 63, 60, 58, 84, 78, 119, 121, 113, 99
        };

        for (int index = 0; index < data.Length; index++)
        {
            // Each byte is XORed with its own position and with 170, so a stored byte b at
            // position 5 becomes b ^ 5 ^ 170. XOR undoes itself, so running this loop a second
            // time would restore the stored bytes; it must run exactly once.
            data[index] = (byte)(data[index] ^ index ^ 170);
        }
    }

    /// <summary>
    /// Stores the text in cache[index] before returning it, so the next call to the same accessor
    /// skips decoding.
    /// </summary>
    private static string Decode(int index, int offset, int length)
    {
        string text = Encoding.UTF8.GetString(data, offset, length);
        cache[index] = text;
        return text;
    }

    public static string AppFolderName()
    {
        return cache[0] ?? Decode(0, 0, 11);
    }

    public static string LicenseFileName()
    {
        return cache[1] ?? Decode(1, 11, 11);
    }

    public static string CpuQuery()
    {
        return cache[2] ?? Decode(2, 22, 39);
    }

    public static string CpuIdProperty()
    {
        return cache[3] ?? Decode(3, 61, 11);
    }

    public static string UnknownCpuId()
    {
        return cache[4] ?? Decode(4, 72, 11);
    }

    public static string DiskQuery()
    {
        return cache[5] ?? Decode(5, 83, 44);
    }

    public static string DiskSerialProperty()
    {
        return cache[6] ?? Decode(6, 127, 12);
    }

    public static string UnknownDiskSerial()
    {
        return cache[7] ?? Decode(7, 139, 12);
    }

    public static string Separator()
    {
        return cache[8] ?? Decode(8, 151, 1);
    }

    public static string DateFormat()
    {
        return cache[9] ?? Decode(9, 152, 10);
    }

    public static string Dash()
    {
        return cache[10] ?? Decode(10, 162, 1);
    }

    public static string EmptyText()
    {
        return cache[11] ?? Decode(11, 163, 0);
    }

    public static string TrialPrefix()
    {
        return cache[12] ?? Decode(12, 163, 1);
    }

    public static string OneMonthPrefix()
    {
        return cache[13] ?? Decode(13, 164, 1);
    }

    public static string ThreeMonthsPrefix()
    {
        return cache[14] ?? Decode(14, 165, 1);
    }

    public static string SixMonthsPrefix()
    {
        return cache[15] ?? Decode(15, 166, 1);
    }

    public static string OneYearPrefix()
    {
        return cache[16] ?? Decode(16, 167, 1);
    }

    public static string LifetimePrefix()
    {
        return cache[17] ?? Decode(17, 168, 1);
    }

    /// <summary>
    /// This slice runs from 169 to 173, the end of the table, so a new string needs the table
    /// extended.
    /// </summary>
    public static string TypeParamName()
    {
        return cache[18] ?? Decode(18, 169, 4);
    }
}
