/*
 * Computes a 16-bit CRC in the reflected, low-bit-first form, using a 256-entry table built once
 * in the static constructor. Each instance starts at 0, and every Compute overload feeds bytes
 * through the same table step and returns the instance so calls chain. Build reads the running
 * value without resetting it.
 */
using System;
using System.Text;

namespace LunaBattleLib
{
    public class Crc16
    {
        const ushort polynomial = 0xA001;
        static ushort[] table;

        static Crc16()
        {
            table = new ushort[256];
            ushort tableValue, crcValue;

            // Each entry is the remainder left after shifting its byte value out over eight
            // rounds, so Compute handles a whole byte with one lookup.
            for (ushort i = 0; i < table.Length; ++i)
            {
                tableValue = 0;
                crcValue = i;

                for (byte j = 0; j < 8; ++j)
                {
                    if (((tableValue ^ crcValue) & 0x0001) != 0)
                    {
                        tableValue = (ushort)((tableValue >> 1) ^ polynomial);
                    }
                    else
                    {
                        tableValue >>= 1;
                    }

                    crcValue >>= 1;
                }

                table[i] = tableValue;
            }
        }

        ushort crc = 0;

        public Crc16 Compute(byte[] bytes)
        {
            for (int i = 0; i < bytes.Length; ++i)
            {
                byte index = (byte)(crc ^ bytes[i]);
                crc = (ushort)((crc >> 8) ^ table[index]);
            }

            return this;
        }

        public Crc16 Compute(int val)
        {
            // BitConverter uses the machine's byte order, so the CRC of a number depends on it.
            var data = BitConverter.GetBytes(val);
            return this.Compute(data);
        }

        public Crc16 Compute(ulong val)
        {
            var data = BitConverter.GetBytes(val);
            return this.Compute(data);
        }

        public Crc16 Compute(byte val)
        {
            var index = (byte)(crc ^ val);
            crc = (ushort)((crc >> 8) ^ table[index]);

            return this;
        }

        public Crc16 Compute(string val)
        {
            // Null and empty strings leave the CRC unchanged.
            if (val.IsEmpty())
                return this;

            var data = Encoding.UTF8.GetBytes(val);
            return this.Compute(data);
        }

        public ushort Build()
        {
            return this.crc;
        }
    }
}
