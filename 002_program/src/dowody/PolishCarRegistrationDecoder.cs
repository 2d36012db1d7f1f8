/*
 * Turns the Base64 text of the code into a string. It skips the first four decoded bytes, expands
 * the rest with the NRV2E scheme and reads the result as little-endian UTF-16. Invalid Base64
 * throws FormatException. Truncated compressed data fails when it reads past the end of the array.
 */
using System;
using System.Text;

namespace Program.dowody
{
    // Dekoder kodu Aztec z dowodu rejestracyjnego: Base64, kompresja NRV2E, tekst UTF-16 z polami oddzielonymi '|'.
    public class PolishCarRegistrationDecoder
    {
        public string decode(string kod)
        {
            byte[] dane = Convert.FromBase64String(kod.Trim());
            byte[] wynik = nrv2e(dane, 4);
            // Drops an odd trailing byte: 7 bytes decode as 6, which gives 3 characters.
            return Encoding.Unicode.GetString(wynik, 0, wynik.Length - wynik.Length % 2);
        }

        private static byte[] nrv2e(byte[] src, int ilen)
        {
            System.Collections.Generic.List<byte> dst = new System.Collections.Generic.List<byte>();
            uint bb = 0;
            uint last_m_off = 1;
            Func<uint> bit = () =>
            {
                // bb holds the current byte shifted left, with a 1 marker below it. After 8 reads
                // its low 7 bits are zero, and the next byte is loaded. Example: byte 0xA0 gives
                // bb = 0x141, and the first bit is 1. The next bb is 0x282, and the bit is 0.
                bb = (bb & 0x7f) != 0 ? bb * 2 : (uint)src[ilen++] * 2 + 1;
                return (bb >> 8) & 1;
            };
            for (;;)
            {
                // Each 1 bit copies one literal byte. A 0 bit starts a match.
                while (bit() == 1)
                {
                    dst.Add(src[ilen++]);
                }
                uint m_off = 1;
                uint m_len;
                for (;;)
                {
                    m_off = m_off * 2 + bit();
                    if (bit() == 1) break;
                    m_off = (m_off - 1) * 2 + bit();
                }
                // A value of 2 reuses the previous match offset.
                if (m_off == 2)
                {
                    m_off = last_m_off;
                    m_len = bit();
                }
                else
                {
                    m_off = (m_off - 3) * 256 + src[ilen++];
                    // This offset value marks the end of the stream.
                    if (m_off == 0xffffffff) break;
                    m_len = (m_off ^ 0xffffffff) & 1;
                    m_off >>= 1;
                    last_m_off = ++m_off;
                }
                if (m_len > 0)
                {
                    m_len = 1 + bit();
                }
                else if (bit() == 1)
                {
                    m_len = 3 + bit();
                }
                else
                {
                    m_len++;
                    do
                    {
                        m_len = m_len * 2 + bit();
                    } while (bit() == 0);
                    m_len += 3;
                }
                if (m_off > 0x500) m_len++;
                int start = dst.Count - (int)m_off;
                if (start < 0) throw new FormatException("Błędne dane kodu.");
                // The loop copies m_len + 1 bytes. Source and destination may overlap, which
                // repeats recent output.
                for (int i = 0; i <= m_len; i++)
                {
                    dst.Add(dst[start + i]);
                }
            }
            return dst.ToArray();
        }
    }
}
