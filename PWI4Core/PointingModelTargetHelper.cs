using System;
using System.Collections.Generic;
using System.Linq;
using PWLib.Astro;
using PWLib.Catalogs;

namespace PWI4Core
{
    /// <summary>Suggested alignment stars, by quarter of the sky.</summary>
    public class SuggestedTargets
    {
        private readonly List<SkyObject>[] _quadrants;

        internal SuggestedTargets(List<SkyObject>[] quadrants)
        {
            _quadrants = quadrants;
        }

        /// <summary>Every suggestion: north-east, south-east, south-west then north-west.</summary>
        public List<SkyObject> GetAll() => _quadrants.SelectMany(q => q).ToList();
    }

    /// <summary>Picks bright catalog stars that are up now at the site, for alignment references.</summary>
    public static class PointingModelTargetHelper
    {
        private static List<CatalogStar> _stars;

        /// <summary>
        /// In each quarter of the sky by azimuth, up to perQuadrant of the brightest stars no fainter
        /// than faintestMagnitude, at least minAltitudeDegs high and 10 degrees from the others picked.
        /// </summary>
        public static SuggestedTargets FindSuggestedTargets(int perQuadrant, int faintestMagnitude, double minAltitudeDegs)
        {
            var quadrants = Enumerable.Range(0, 4).Select(_ => new List<SkyObject>()).ToArray();
            foreach (var s in _VisibleStars(minAltitudeDegs).Where(s => s.Star.Magnitude <= faintestMagnitude))
            {
                List<SkyObject> quadrant = quadrants[(int)(s.AltAz.Az.Degs / 90) % 4];
                if (quadrant.Count < perQuadrant && quadrants.SelectMany(q => q).All(o => _Separation(o, s.Star) >= 10))
                    quadrant.Add(s.Star);
            }
            return new SuggestedTargets(quadrants);
        }

        /// <summary>
        /// Up to count of the brightest stars for polar alignment: at least minAltitudeDegs high,
        /// within maxDegsFromMeridian of the meridian in hour angle, and 30 degrees or more from the
        /// pole, where a misaligned polar axis hardly moves the stars.
        /// </summary>
        public static List<SkyObject> FindSuggestedASPATargets(int count, int maxDegsFromMeridian, double minAltitudeDegs)
        {
            LatLon site = _Site();
            double jd = AstroTime.JulianDay();
            return _VisibleStars(minAltitudeDegs)
                .Where(s => Math.Abs(s.Star.Dec2000.Degs) <= 60 && Math.Abs(s.Star.RaDec2000.ToHaDec(site, jd).Ha.Degs) <= maxDegsFromMeridian)
                .Take(count).Select(s => (SkyObject)s.Star).ToList();
        }

        /// <summary>The catalog's stars above the altitude now, brightest first.</summary>
        private static IEnumerable<(CatalogStar Star, AltAz AltAz)> _VisibleStars(double minAltitudeDegs)
        {
            if (_stars == null)
            {
                var catalog = new BrightStarCatalog();
                catalog.Load();
                _stars = catalog.Stars.OrderBy(s => s.Magnitude).ToList();
            }
            LatLon site = _Site();
            double jd = AstroTime.JulianDay();
            return _stars.Select(s => (s, s.RaDec2000.ToAltAz(site, jd))).Where(s => s.Item2.Alt.Degs >= minAltitudeDegs);
        }

        private static LatLon _Site() => LatLon.FromDegs(SELMENEX.Settings.LatitudeDegsNorth, SELMENEX.Settings.LongitudeDegsEast);

        private static double _Separation(SkyObject a, SkyObject b) => Angle.SphericalDistance(a.RaDec2000.Ra, a.RaDec2000.Dec, b.RaDec2000.Ra, b.RaDec2000.Dec).Degs;
    }
}
