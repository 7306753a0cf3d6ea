// Stand-in for the third-party Squish image compressor (not served by any package registry):
// only CompressImage with kDxt1, the call PublicFunction makes. A plain DXT1 block encoder: for each
// 4x4 block the two end colours are the darkest and brightest pixels (RGB565, colour0 > colour1, so
// four-colour mode), and each pixel takes the index of the nearest of the four palette colours.
using System;

namespace Squish
{
    /// <summary>
    /// Encodes an RGBA byte image into 8-byte DXT1 blocks, one row of blocks after another, writing
    /// each block's two RGB565 end colours and then sixteen 2-bit palette indices.
    /// </summary>
    public enum SquishFlags { kDxt1 = 1 }

    public static class Squish
    {
        public static void CompressImage(byte[] rgba, int width, int height, ref byte[] blocks, SquishFlags flags)
        {
            int offset = 0;
            for (int by = 0; by < height; by += 4)
            {
                for (int bx = 0; bx < width; bx += 4)
                {
                    int[][] px = new int[16][];
                    for (int i = 0; i < 16; i++)
                    {
                        int x = Math.Min(bx + i % 4, width - 1), y = Math.Min(by + i / 4, height - 1);
                        int p = (y * width + x) * 4;
                        // Alpha is never read here, so no pixel becomes transparent, unlike
                        // libsquish, which gives pixels with alpha below 128 the transparent index
                        // in DXT1.
                        px[i] = new int[] { rgba[p], rgba[p + 1], rgba[p + 2] };
                    }
                    int lo = 0, hi = 0;
                    for (int i = 1; i < 16; i++)
                    {
                        if (Luma(px[i]) < Luma(px[lo])) lo = i;
                        if (Luma(px[i]) > Luma(px[hi])) hi = i;
                    }
                    int c0 = To565(px[hi]), c1 = To565(px[lo]);
                    if (c0 < c1) { int t = c0; c0 = c1; c1 = t; }
                    int[][] pal = new int[4][];
                    pal[0] = From565(c0);
                    pal[1] = From565(c1);
                    pal[2] = new int[3];
                    pal[3] = new int[3];
                    for (int k = 0; k < 3; k++)
                    {
                        pal[2][k] = (2 * pal[0][k] + pal[1][k]) / 3;
                        pal[3][k] = (pal[0][k] + 2 * pal[1][k]) / 3;
                    }
                    uint indices = 0;
                    for (int i = 0; i < 16; i++)
                    {
                        int best = 0, bestDist = int.MaxValue;
                        for (int j = 0; j < (c0 == c1 ? 1 : 4); j++)
                        {
                            int d = 0;
                            for (int k = 0; k < 3; k++) d += (px[i][k] - pal[j][k]) * (px[i][k] - pal[j][k]);
                            if (d < bestDist) { bestDist = d; best = j; }
                        }
                        indices |= (uint)best << (2 * i);
                    }
                    blocks[offset] = (byte)c0;
                    blocks[offset + 1] = (byte)(c0 >> 8);
                    blocks[offset + 2] = (byte)c1;
                    blocks[offset + 3] = (byte)(c1 >> 8);
                    BitConverter.GetBytes(indices).CopyTo(blocks, offset + 4);
                    offset += 8;
                }
            }
        }

        private static int Luma(int[] c) { return 299 * c[0] + 587 * c[1] + 114 * c[2]; }

        private static int To565(int[] c) { return ((c[0] >> 3) << 11) | ((c[1] >> 2) << 5) | (c[2] >> 3); }

        private static int[] From565(int c)
        {
            int r = (c >> 11) & 31, g = (c >> 5) & 63, b = c & 31;
            return new int[] { (r << 3) | (r >> 2), (g << 2) | (g >> 4), (b << 3) | (b >> 2) };
        }
    }
}
