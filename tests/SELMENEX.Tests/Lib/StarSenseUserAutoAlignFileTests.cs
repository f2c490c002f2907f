/*
 * Round-trips alt-az positions through StarSenseUserAutoAlignFile and checks that a file in
 * another layout is refused. Each test writes a temporary file and deletes it in finally, even
 * when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PWLib.Astro;
using SYNORO.Controls;
using Xunit;

namespace SELMENEX.Tests.Lib
{
    public class StarSenseUserAutoAlignFileTests
    {
        [Fact]
        public void SavedPositionsLoadBackInOrder()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Both points have fractional degrees, so the load shows both their order and
                // their precision.
                StarSenseUserAutoAlignFile.SaveFile(path, new List<AltAz> { AltAz.FromDegs(45.5, 120), AltAz.FromDegs(20, 300.25) });
                List<AltAz> loaded = StarSenseUserAutoAlignFile.LoadFile(path);
                Assert.Equal(2, loaded.Count);
                // Compared to 9 decimal places of a degree.
                Assert.Equal(45.5, loaded[0].Alt.Degs, 9);
                Assert.Equal(300.25, loaded[1].Az.Degs, 9);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FileOfAnotherFormatIsRejected()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "RA:5.5\tDEC:20\n");
                // Assert.Throws requires exactly System.Exception, not a subclass, and the message
                // is checked word for word.
                Exception ex = Assert.Throws<Exception>(() => StarSenseUserAutoAlignFile.LoadFile(path));
                Assert.Equal("File format is incorrect", ex.Message);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
