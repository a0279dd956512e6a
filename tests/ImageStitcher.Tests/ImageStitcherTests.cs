/*
 * Runs ImageStitcher.exe through Exe.Run with one argument of six '|'-separated fields, as listed
 * in the format message the last test checks, and looks at the stitched image, the tiles left
 * after a failed save and the text printed for a wrong field count.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

public class ImageStitcherTests
{
    [Fact]
    public void StitchesEveryTile()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        var tiles = Path.Combine(dir, "tiles");
        Directory.CreateDirectory(tiles);
        // Tile (col, row) gets colours[col * 2 + row]: 0;0 red, 0;1 lime, 1;0 blue, 1;1 yellow.
        var colours = new[] { Color.Red, Color.Lime, Color.Blue, Color.Yellow };
        for (int col = 0; col < 2; col++)
            for (int row = 0; row < 2; row++)
                using (var tile = new Bitmap(10, 5))
                {
                    using (var g = Graphics.FromImage(tile)) g.Clear(colours[col * 2 + row]);
                    // Tile files are named column;row.png.
                    tile.Save(Path.Combine(tiles, col + ";" + row + ".png"));
                }
        var target = Path.Combine(dir, "out.png");
        // A 20x10 target made of 10x5 tiles, so the 2x2 tiles fill it exactly.
        Exe.Run("ImageStitcher.exe", target + "|20|10|10|5|" + tiles);
        using (var result = new Bitmap(target))
            for (int col = 0; col < 2; col++)
                for (int row = 0; row < 2; row++)
                    Assert.Equal(colours[col * 2 + row].ToArgb(), result.GetPixel(col * 10 + 4, row * 5 + 2).ToArgb());
    }

    // A save that fails (here: into a folder that does not exist) leaves every tile in place.
    [Fact]
    public void TilesStayWhenTheImageCannotBeSaved()
    {
        var tiles = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(tiles);
        using (var tile = new Bitmap(10, 5))
            tile.Save(Path.Combine(tiles, "0;0.png"));
        // The target lies in a subfolder that does not exist, so the save fails.
        Exe.Run("ImageStitcher.exe", Path.Combine(tiles, "missing", "out.png") + "|10|5|10|5|" + tiles);
        Assert.True(File.Exists(Path.Combine(tiles, "0;0.png")));
    }

    [Fact]
    public void WrongFieldCountPrintsFormat()
    {
        // Three fields instead of six.
        Assert.Contains("Expected: \"filename|width|height|tilewidth|tileheight|directory\"", Exe.Run("ImageStitcher.exe", "a|1|2"));
    }
}
