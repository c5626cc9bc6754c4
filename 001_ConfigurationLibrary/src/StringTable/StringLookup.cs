/*
 * Holds a fixed table of masked UTF-8 bytes and hands out strings cut from it. The static
 * constructor unmasks the whole table in place once. After that, each GetStringN accessor decodes
 * its own slice on its first call and caches the result by index, so later calls return the cached
 * string. Code elsewhere uses these accessors for store keys, default values and similar
 * constants.
 */
using System.Text;

namespace StringTable
{
    /// <summary>
    /// Internal, so only code in this assembly reaches the table.
    /// </summary>
    internal class StringLookup
    {
        /// <summary>
        /// Masked when the static constructor starts and plain UTF-8 once it ends; Decode depends
        /// on the plain form.
        /// </summary>
        internal static byte[] encodedBytes;
        /// <summary>
        /// One slot per accessor, with the index matching the number in the accessor's name; null
        /// means not yet decoded.
        /// </summary>
        internal static string[] decodedStrings;

        static StringLookup()
        {
            // Sized 52 to match GetString0 through GetString51; an accessor with a higher index
            // would throw IndexOutOfRangeException here.
            decodedStrings = new string[52];
            encodedBytes = new byte[]
            {
                201, 194, 216, 193, 203, 221, 248, 200, 218, 215, 235, 196, 223, 238, 242, 213, 214, 218, 209, 215, 234, 218, 196, 201, 226, 193, 223, 214, 196, 214, 217, 243, 227, 231, 237, 250, 166, 247, 180, 187, 171, 211, 242, 238, 225, 245, 229, 232, 220, 242, 244, 252, 237, 186, 204, 207, 221, 212, 194, 208, 219, 209, 221, 217, 175, 184, 176, 209, 216, 202, 201, 200, 161, 172, 173, 172, 169, 169, 165, 181, 170, 191, 185, 173, 191, 218, 160, 216, 177, 188, 189, 188, 185, 185, 181, 165, 154, 143, 137, 157, 143, 234, 173, 190, 178, 173, 165, 181, 252, 134, 168, 169, 181, 172, 138, 188, 178, 190, 164, 184, 182, 134, 190, 184, 181, 184, 176, 176, 110, 78, 75, 70, 74, 70, 66, 74, 31, 5, 31, 73, 82, 83, 84, 31, 21, 20, 84, 86, 93, 94, 80, 85, 93, 64, 68, 116, 88, 84, 70, 76, 122, 127, 109, 109, 122, 125, 121, 104, 100, 98, 108, 114, 99, 126, 125, 124, 99, 52, 85, 84, 49, 123, 120, 61, 122, 123, 42, 124, 123, 45, 103, 102, 57, 14, 24, 8, 28, 14, 24, 2, 16, 67, 66, 67, 70, 52, 16, 23, 19, 21, 31, 10, 46, 13, 25, 27, 27, 11, 21, 2, 37, 3, 6, 28, 36, 44, 59, 26, 43, 63, 45, 63, 35, 55, 47, 51, 53, 6, 54, 34, 47, 54, 61, 55, 42, 44, 8, 50, 23, 43, 51, 61, 35, 51, 49, 117, 209, 155, 213, 210, 159, 210, 215, 159, 223, 216, 147, 220, 243, 213, 205, 245, 200, 222, 222, 208, 198, 218, 207, 232, 192, 218, 227, 212, 198, 214, 198, 212, 254, 228, 250, 250, 161, 162, 182, 163, 225, 236, 238, 231, 239, 224, 209, 246, 255, 220, 244, 246, 252, 254, 240, 201, 250, 225, 245, 240, 242, 199, 230, 250, 154, 142, 154, 157, 151, 174, 156, 157, 161, 140, 142, 135, 143, 128, 162, 132, 153, 143, 151, 139, 135, 190, 142, 154, 135, 158, 149, 159, 130, 176, 145, 129, 190, 174, 186, 154, 175, 185, 169, 129, 173, 160, 161, 181, 175, 168, 170, 224, 143, 136, 157, 139, 142, 141, 147, 155, 155, 159, 149, 244, 183, 179, 176, 190, 79, 82, 94, 72, 66, 90, 73, 104, 80, 81, 79, 83, 6, 84, 69, 83, 83, 85, 95, 25, 74, 80, 28, 91, 91, 95, 85, 13, 9, 79, 89, 89, 42, 125, 109, 123, 125, 102, 99, 99, 63, 33, 49, 47, 54, 37, 36, 96, 116, 120, 119, 125, 119, 113, 123, 32, 48, 102, 100, 119, 59, 47, 54, 53, 85, 85, 84, 10, 1, 1, 10, 4, 5, 22, 18, 0, 18, 14, 11, 11, 68, 71, 87, 26, 17, 17, 26, 20, 21, 6, 2, 16, 2, 30, 27, 27, 116, 6, 33, 58, 61, 38, 34, 42, 98, 49, 47, 46, 50, 103, 33, 41, 63, 54, 61, 55, 42, 60, 51, 51, 52, 58, 55, 36, 36, 54, 32, 60, 197, 197, 255, 219, 193, 193, 203, 141, 208, 204, 207, 213, 134, 194, 200, 192, 215, 222, 214, 205, 223, 207, 204, 238, 215, 199, 196, 216, 216, 208, 199, 137, 235, 251, 248, 218, 235, 251, 248, 228, 236, 228, 243, 191, 186, 168, 229, 245, 234, 200, 253, 237, 234, 246, 242, 250, 225, 173, 251, 244, 239, 183, 181, 168, 202, 133, 157, 133, 130, 148, 141, 157, 146, 176, 133, 149, 146, 142, 138, 130, 137, 193, 131, 132, 131, 209, 150, 142, 157, 157
            };
            // Unmasks every byte exactly once, before any accessor can run, because a static
            // constructor finishes before the first member access.
            for (var position = 0; position < encodedBytes.Length; position++)
            {
                // Each byte is XORed with its position and then with 170. The int result is cast
                // back to byte, which keeps the low eight bits, so from position 256 on the
                // position acts as its value modulo 256; position 300, for example, masks like 44.
                encodedBytes[position] = (byte) (encodedBytes[position] ^ position ^ 170);
            }
        }

        /// <summary>
        /// Offsets must fall on UTF-8 character boundaries; a slice that cuts a multi-byte
        /// character yields replacement characters rather than an error.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            var text = Encoding.UTF8.GetString(encodedBytes, offset, length);
            // Two threads calling an accessor for the first time may both decode; each writes an
            // equal string to the slot, so the later write changes nothing visible.
            decodedStrings[index] = text;
            return text;
        }

        /// <summary>
        /// Each accessor uses ?? so that a cached non-null string skips decoding. The slices run
        /// back to back, each offset being the previous offset plus its length, from 0 up to 602.
        /// </summary>
        public static string GetString0() => decodedStrings[0] ?? Decode(0, 0, 10);
        public static string GetString1() => decodedStrings[1] ?? Decode(1, 10, 3);
        public static string GetString2() => decodedStrings[2] ?? Decode(2, 13, 2);
        public static string GetString3() => decodedStrings[3] ?? Decode(3, 15, 9);
        public static string GetString4() => decodedStrings[4] ?? Decode(4, 24, 17);
        public static string GetString5() => decodedStrings[5] ?? Decode(5, 41, 12);
        public static string GetString6() => decodedStrings[6] ?? Decode(6, 53, 17);
        public static string GetString7() => decodedStrings[7] ?? Decode(7, 70, 1);
        public static string GetString8() => decodedStrings[8] ?? Decode(8, 71, 16);
        public static string GetString9() => decodedStrings[9] ?? Decode(9, 87, 15);
        public static string GetString10() => decodedStrings[10] ?? Decode(10, 102, 34);
        /// <summary>
        /// A zero-length slice decodes to a string with no characters, which is non-null and so is
        /// cached like the others.
        /// </summary>
        public static string GetString11() => decodedStrings[11] ?? Decode(11, 136, 0);
        public static string GetString12() => decodedStrings[12] ?? Decode(12, 136, 1);
        public static string GetString13() => decodedStrings[13] ?? Decode(13, 137, 1);
        public static string GetString14() => decodedStrings[14] ?? Decode(14, 138, 1);
        public static string GetString15() => decodedStrings[15] ?? Decode(15, 139, 16);
        public static string GetString16() => decodedStrings[16] ?? Decode(16, 155, 9);
        public static string GetString17() => decodedStrings[17] ?? Decode(17, 164, 4);
        public static string GetString18() => decodedStrings[18] ?? Decode(18, 168, 5);
        public static string GetString19() => decodedStrings[19] ?? Decode(19, 173, 19);
        public static string GetString20() => decodedStrings[20] ?? Decode(20, 192, 9);
        public static string GetString21() => decodedStrings[21] ?? Decode(21, 201, 1);
        public static string GetString22() => decodedStrings[22] ?? Decode(22, 202, 1);
        /// <summary>
        /// Lengths count bytes, not characters, so a slice holding multi-byte characters decodes to
        /// fewer characters than its length.
        /// </summary>
        public static string GetString23() => decodedStrings[23] ?? Decode(23, 203, 2);
        public static string GetString24() => decodedStrings[24] ?? Decode(24, 205, 15);
        public static string GetString25() => decodedStrings[25] ?? Decode(25, 220, 17);
        public static string GetString26() => decodedStrings[26] ?? Decode(26, 237, 18);
        public static string GetString27() => decodedStrings[27] ?? Decode(27, 255, 13);
        public static string GetString28() => decodedStrings[28] ?? Decode(28, 268, 11);
        public static string GetString29() => decodedStrings[29] ?? Decode(29, 279, 13);
        public static string GetString30() => decodedStrings[30] ?? Decode(30, 292, 1);
        public static string GetString31() => decodedStrings[31] ?? Decode(31, 293, 1);
        public static string GetString32() => decodedStrings[32] ?? Decode(32, 294, 1);
        public static string GetString33() => decodedStrings[33] ?? Decode(33, 295, 7);
        public static string GetString34() => decodedStrings[34] ?? Decode(34, 302, 23);
        public static string GetString35() => decodedStrings[35] ?? Decode(35, 325, 16);
        public static string GetString36() => decodedStrings[36] ?? Decode(36, 341, 14);
        public static string GetString37() => decodedStrings[37] ?? Decode(37, 355, 12);
        public static string GetString38() => decodedStrings[38] ?? Decode(38, 367, 13);
        public static string GetString39() => decodedStrings[39] ?? Decode(39, 380, 3);
        public static string GetString40() => decodedStrings[40] ?? Decode(40, 383, 3);
        public static string GetString41() => decodedStrings[41] ?? Decode(41, 386, 5);
        public static string GetString42() => decodedStrings[42] ?? Decode(42, 391, 20);
        public static string GetString43() => decodedStrings[43] ?? Decode(43, 411, 70);
        public static string GetString44() => decodedStrings[44] ?? Decode(44, 481, 20);
        public static string GetString45() => decodedStrings[45] ?? Decode(45, 501, 13);
        public static string GetString46() => decodedStrings[46] ?? Decode(46, 514, 18);
        public static string GetString47() => decodedStrings[47] ?? Decode(47, 532, 11);
        public static string GetString48() => decodedStrings[48] ?? Decode(48, 543, 27);
        public static string GetString49() => decodedStrings[49] ?? Decode(49, 570, 11);
        public static string GetString50() => decodedStrings[50] ?? Decode(50, 581, 16);
        /// <summary>
        /// Last slice; an accessor added after it would start at offset 602 and needs its own slot
        /// in decodedStrings.
        /// </summary>
        public static string GetString51() => decodedStrings[51] ?? Decode(51, 597, 5);
    }
}
