using System.IO;
using System.Linq;
using PWLib;
using PWLib.Catalogs;
using Xunit;

namespace SELMENEX.Tests.Catalogs
{
    public class CatalogTests
    {
        [Fact]
        public void BrightStarCatalogFindsNamedStarsAtTheirJ2000Place()
        {
            var bsc = new BrightStarCatalog();
            bsc.Load();
            // More than 200 stars must load, so a truncated or empty catalog fails here before the
            // Sirius lookup.
            Assert.True(bsc.Stars.Count > 200);
            // Sirius, J2000: 06h45m08.9s -16d42'58" (Hipparcos).
            var sirius = bsc.Stars.Single(s => s.Name == "Sirius");
            // 6h45m08.9s is 6 + 45/60 + 8.9/3600 = 6.7525 h, and -16°42'58" is about -16.716°.
            // xUnit rounds both sides to 3 and then 2 decimal places before comparing.
            Assert.Equal(6.7525, sirius.Ra2000.Hours, 3);
            Assert.Equal(-16.716, sirius.Dec2000.Degs, 2);
            Assert.True(sirius.Magnitude < -1);
        }

        [Fact]
        public void NgcFileGivesNamesNumbersAndTypes()
        {
            var file = new DorrovanCsvFile();
            file.Load(Path.Combine(Paths.CurrentExecutableDir, "data", "Ngc.csv"));
            // Single throws when no row, or more than one row, carries Messier 31, so a duplicate
            // in the file also fails here.
            var m31 = file.Objects.Single(o => o.MessierNumber == 31);
            Assert.Equal(224, m31.NgcNumber);
            Assert.Equal("Galaxy", m31.ObjectType);
            Assert.True(m31.HasCommonName);
            Assert.Equal(0.712, m31.RaHours, 2);
            var pleiades = file.Objects.Single(o => o.MessierNumber == 45);
            // M45 has no NGC number, so the field must read as absent rather than as a number. NGC
            // 104 checks the reverse case: an NGC object with no Messier number.
            Assert.False(pleiades.HasNgcNumber);
            Assert.Contains(file.Objects, o => o.NgcNumber == 104 && !o.HasMessierNumber);
        }

        [Fact]
        public void MalformedCatalogLineIsRejected()
        {
            string path = Path.GetTempFileName();
            // The RA column holds the word "zero", so Load must throw InvalidDataException on that
            // row. The finally block deletes the temporary file even when the assertion fails.
            File.WriteAllText(path, "NGC,Messier,CommonName,Type,RaHours,DecDegs,Mag\n224,31,Andromeda,Galaxy,zero,41.3,3.4\n");
            try
            {
                Assert.Throws<InvalidDataException>(() => new DorrovanCsvFile().Load(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
