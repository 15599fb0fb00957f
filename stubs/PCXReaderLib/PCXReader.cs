// Stand-in for the outside PCXReaderLib library, which no package registry serves. It decodes
// the kind of PCX file the game's sprite sheets are: 8 bits per pixel, one plane, run-length
// encoded, with a 256-colour palette at the end of the file. Anything else throws.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace PCXReaderLib
{
    public static class PCXReader
    {
        public static Bitmap Read(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            byte[] header = reader.ReadBytes(128);
            if (header.Length < 128 || header[0] != 0x0A || header[2] != 1 || header[3] != 8 || header[65] != 1)
                throw new NotSupportedException("Only 8-bit, one-plane, run-length encoded PCX files are read.");
            int width = BitConverter.ToUInt16(header, 8) - BitConverter.ToUInt16(header, 4) + 1;
            int height = BitConverter.ToUInt16(header, 10) - BitConverter.ToUInt16(header, 6) + 1;
            int bytesPerLine = BitConverter.ToUInt16(header, 66);

            byte[] pixels = new byte[bytesPerLine * height];
            for (int i = 0; i < pixels.Length; )
            {
                byte b = reader.ReadByte();
                int count = 1;
                if ((b & 0xC0) == 0xC0)
                {
                    count = b & 0x3F;
                    b = reader.ReadByte();
                }
                for (; count > 0 && i < pixels.Length; count--)
                    pixels[i++] = b;
            }

            if (reader.ReadByte() != 0x0C)
                throw new InvalidDataException("The 256-colour palette is missing.");
            byte[] palette = reader.ReadBytes(768);
            if (palette.Length < 768)
                throw new EndOfStreamException();

            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int[] row = new int[width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int c = pixels[y * bytesPerLine + x] * 3;
                    row[x] = Color.FromArgb(palette[c], palette[c + 1], palette[c + 2]).ToArgb();
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, width);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
