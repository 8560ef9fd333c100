/*
 * Builds multi-page little-endian TIFF files by hand. OpenFileTiff writes the 8-byte header with
 * an empty first-IFD pointer. Each SavePageToTiff appends the page's zlib-compressed RGB strip,
 * its tag values and its IFD, then patches the previous pointer to the new IFD, so the pages form
 * a chain ending at the last page's zero pointer. Initialize must run before NewImage to set the
 * resolution, and OpenFileTiff must run before SavePageToTiff, which writes to the open stream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace HIPAAUtilities
{
    /// <summary>
    /// Writes claim pages into multi-page TIFF files: NewImage gives a white letter-size page
    /// (setting "ImageResolution" dpi, 200 by default), SavePageToTiff appends it to the open file
    /// as an RGB page with Deflate compression.
    /// </summary>
    public partial class TiffUtil
    {
        private readonly RegistryUtil _reg;
        private int _resolution;
        private FileStream _file;
        private string _fileName;
        /// <summary>
        /// File offset of the 4-byte pointer that receives the next saved page's IFD offset: first
        /// the header's, then each page's next-IFD field.
        /// </summary>
        private long _nextIfdPointer;

        public TiffUtil(RegistryUtil reg)
        {
            _reg = reg;
        }

        public void Initialize()
        {
            // A missing, non-numeric, zero or negative setting falls back to 200 dpi.
            if (!int.TryParse(Convert.ToString(_reg["ImageResolution"]), out _resolution) || _resolution <= 0)
                _resolution = 200;
        }

        /// <summary>
        /// Opens path for the next pages. A new file is started when newFile is set or another file
        /// is open; otherwise the pages go on in the open file.
        /// </summary>
        public bool OpenFileTiff(string path, bool newFile, string description)
        {
            try
            {
                // The same path without newFile keeps appending pages to the file already open.
                if (!newFile && _fileName == path && _file != null)
                    return true;
                // Closing leaves the old file's last next-IFD pointer at zero, which ends its page
                // chain.
                CloseFileTiff();
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                _file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                _fileName = path;
                var header = new BinaryWriter(_file);
                header.Write((byte)'I');
                header.Write((byte)'I');
                header.Write((short)42);
                // Offset 4 holds the first-IFD pointer, written as 0 and patched by the first
                // SavePageToTiff.
                _nextIfdPointer = _file.Position;
                header.Write(0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public Bitmap NewImage()
        {
            // Letter size in pixels: at 200 dpi, 8.5 × 200 = 1700 wide and 11 × 200 = 2200 high.
            var bitmap = new Bitmap((int)(8.5 * _resolution), 11 * _resolution, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(_resolution, _resolution);
            using (var gr = Graphics.FromImage(bitmap))
                gr.Clear(Color.White);
            return bitmap;
        }

        public void SavePageToTiff(Bitmap page)
        {
            int width = page.Width, height = page.Height;
            var strip = Compress(RgbBytes(page));
            var w = new BinaryWriter(_file);
            _file.Seek(0, SeekOrigin.End);
            long stripOffset = _file.Position;
            w.Write(strip);
            // TIFF offsets must be even, so an odd strip length gets a pad byte before the values
            // and the IFD.
            if (_file.Position % 2 == 1)
                w.Write((byte)0);
            // Values too large for an entry's 4 bytes go here: three BitsPerSample shorts (6
            // bytes) at extra, then two 8-byte rationals at extra + 6 and extra + 14.
            long extra = _file.Position;
            w.Write((short)8); w.Write((short)8); w.Write((short)8);   // BitsPerSample
            w.Write(_resolution); w.Write(1);                          // XResolution
            w.Write(_resolution); w.Write(1);                          // YResolution
            long ifd = _file.Position;
            w.Write((short)12);
            Entry(w, 256, 4, 1, width);
            Entry(w, 257, 4, 1, height);
            Entry(w, 258, 3, 3, (int)extra);
            Entry(w, 259, 3, 1, 8);                                    // Deflate
            Entry(w, 262, 3, 1, 2);                                    // RGB
            Entry(w, 273, 4, 1, (int)stripOffset);
            Entry(w, 277, 3, 1, 3);
            // RowsPerStrip equal to the height keeps the whole page in one strip.
            Entry(w, 278, 4, 1, height);
            Entry(w, 279, 4, 1, strip.Length);
            Entry(w, 282, 5, 1, (int)extra + 6);
            Entry(w, 283, 5, 1, (int)extra + 14);
            Entry(w, 296, 3, 1, 2);                                    // inch
            long next = _file.Position;
            w.Write(0);
            // Links this page: the previous pointer is overwritten with this IFD's offset, and
            // this IFD's zero next field becomes the one to patch.
            _file.Seek(_nextIfdPointer, SeekOrigin.Begin);
            w.Write((int)ifd);
            _nextIfdPointer = next;
            _file.Seek(0, SeekOrigin.End);
        }

        public void CloseFileTiff()
        {
            _file?.Dispose();
            _file = null;
            _fileName = null;
        }

        private static void Entry(BinaryWriter w, short tag, short type, int count, int value)
        {
            w.Write(tag);
            w.Write(type);
            w.Write(count);
            // A single SHORT is stored left-justified in the 4-byte value field, padded with a
            // zero short.
            if (type == 3 && count == 1)
            {
                w.Write((short)value);
                w.Write((short)0);
            }
            else
                w.Write(value);
        }

        private static byte[] RgbBytes(Bitmap page)
        {
            var data = page.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                var rgb = new byte[page.Width * 3 * page.Height];
                // Rows are copied one by one because the stride can be padded beyond width × 3;
                // the output has no padding.
                var row = new byte[Math.Abs(data.Stride)];
                for (int y = 0; y < page.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0, i = y * page.Width * 3; x < page.Width; x++, i += 3)
                    {
                        // GDI+ keeps 24-bit pixels as blue, green, red, while TIFF RGB wants red
                        // first.
                        rgb[i] = row[x * 3 + 2];
                        rgb[i + 1] = row[x * 3 + 1];
                        rgb[i + 2] = row[x * 3];
                    }
                }
                return rgb;
            }
            finally
            {
                page.UnlockBits(data);
            }
        }

        /// <summary>zlib stream: header, deflate data, Adler-32 of the data.</summary>
        private static byte[] Compress(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                // leaveOpen keeps output usable after the deflate stream is disposed, which
                // flushes its last block.
                using (var deflate = new DeflateStream(output, CompressionLevel.Optimal, true))
                    deflate.Write(data, 0, data.Length);
                // Adler-32 over the uncompressed data, modulo 65521, written big-endian after the
                // deflate data as zlib requires.
                uint a = 1, b = 0;
                foreach (var d in data)
                {
                    a = (a + d) % 65521;
                    b = (b + a) % 65521;
                }
                var adler = (b << 16) | a;
                output.WriteByte((byte)(adler >> 24));
                output.WriteByte((byte)(adler >> 16));
                output.WriteByte((byte)(adler >> 8));
                output.WriteByte((byte)adler);
                return output.ToArray();
            }
        }
    }
}
