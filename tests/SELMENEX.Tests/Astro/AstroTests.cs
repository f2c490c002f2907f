using System;
using PWLib.Astro;
using Xunit;

namespace SELMENEX.Tests.Astro
{
    /// <summary>Worked examples from J. Meeus, "Astronomical Algorithms", 2nd ed. (1998).</summary>
    public class AstroTests
    {
        [Fact]
        public void SiderealTimeMatchesMeeusExample12b()
        {
            // 1987 April 10, 19h21m00s UT (JD 2446896.30625): mean sidereal time at Greenwich 8h34m57.0896s.
            Angle gmst = AstroTime.Lmst(2446896.30625, Angle.Zero);
            Assert.Equal(Angle.FromHms("8:34:57.0896").Hours, gmst.Hours, 5);
        }

        [Fact]
        public void RaDecToAltAzMatchesMeeusExample13b()
        {
            // Venus from Washington (38d55'17" N, 77d03'56" W), 1987 April 10, 19h21m00s UT, apparent
            // 23h09m16.641s -6d43'11.61": altitude 15.1249, azimuth 68.0337 from south (248.0337 from north).
            double jd = 2446896.30625;
            var site = new LatLon(Angle.FromDms("38:55:17"), Angle.FromDms("-77:03:56"));
            RaDec ofDate = new RaDec(Angle.FromHms("23:09:16.641"), Angle.FromDms("-6:43:11.61"));
            AltAz altAz = ofDate.ToJ2000(jd).ToAltAz(site, jd);
            Assert.Equal(15.1249, altAz.Alt.Degs, 2);
            Assert.Equal(248.0337, altAz.Az.Degs, 2);
        }

        [Fact]
        public void SexagesimalTextRoundTripsAndMalformedTextIsRejected()
        {
            Assert.Equal("05:34:31.94", Angle.FromHms("5h34m31.94s").ToHms());
            Assert.Equal("-05:23:28.0", Angle.FromDms("-5 23 28").ToDms());
            Assert.Equal("+00:00:00.0", Angle.FromDegs(-0.00000001).ToDms());
            Assert.Equal("10:00:00.00", Angle.FromHms("9:59:59.999").ToHms());
            Assert.Equal("45°30'00.0\" S", Angle.FromDegs(-45.5).ToDms(SexagesimalFormat.Latitude));
            Assert.Throws<FormatException>(() => Angle.FromHms("12:61:00"));
            Assert.Throws<FormatException>(() => Angle.FromDms("12 degrees"));
        }

        [Fact]
        public void VenusAndMoonMatchMeeusExamples()
        {
            // Example 33.a: Venus, 1992 December 20.0 TD: apparent 21h04m41.454s -18d53'16.84".
            double jd = 2448976.5;
            var planets = new Planets(0, 0, 0, "EMBEDDED_RESOURCE");
            planets.CalculatePlanetPosition((int)PlanetNames.Venus, jd);
            AssertNear(planets.All.Get(PlanetNames.Venus), jd, "21:04:41.454", "-18:53:16.84", 0.1);

            // Example 47.a: Moon, 1992 April 12.0 TD: geocentric apparent RA 134.688470, Dec 13.768368 degrees.
            // The observer has the Moon at the zenith, so the topocentric place is the geocentric one.
            jd = 2448724.5;
            double lonDegs = 134.688470 - AstroTime.Lmst(jd, Angle.Zero).Degs;
            planets = new Planets(13.768368 * Math.PI / 180, lonDegs * Math.PI / 180, 0, "EMBEDDED_RESOURCE");
            planets.CalculateAllPositions(jd);
            AssertNear(planets.All.Get(PlanetNames.Moon), jd, "8:58:45.23", "13:46:06.1", 0.3);
        }

        private static void AssertNear(PlanetPosition position, double jd, string ra, string dec, double toleranceDegs)
        {
            RaDec ofDate = RaDec.FromRads(position.RA, position.Dec).ToApparent(jd);
            Angle error = Angle.SphericalDistance(ofDate.Ra, ofDate.Dec, Angle.FromHms(ra), Angle.FromDms(dec));
            Assert.True(error.Degs < toleranceDegs, "off by " + error.Degs + " degrees");
        }
    }
}
