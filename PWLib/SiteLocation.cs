/*
 * Describes a site as a distance and compass direction from the nearest large city in a built-in
 * list. The one method parses every list entry on each call and finds the nearest city by
 * great-circle angle. It then works out the bearing from that city to the site.
 */
using System;
using System.Globalization;
using PWLib.Astro;
using PWLib.ExtensionMethods;

namespace PWLib
{
    public static class SiteLocation
    {
        /// <summary>
        /// Mean Earth radius. Multiplying a central angle in radians by it gives a surface
        /// distance: for example, 0.02 rad is about 127 km.
        /// </summary>
        private const double EarthRadiusKm = 6371.0;

        /// <summary>
        /// Clockwise from north in 45° steps, so the index is the bearing divided by 45 and
        /// rounded.
        /// </summary>
        private static readonly string[] CompassPoints = { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };

        /// <summary>
        /// "Name, country|latitude|east longitude": the cities of four million people or more, from the
        /// npm package city-timezones 1.3.4 (MIT licence).
        /// </summary>
        private static readonly string[] Cities =
        {
            "Tokyo, Japan|35.6850|139.7514",
            "Mumbai, India|19.0170|72.8570",
            "Mexico City, Mexico|19.4424|-99.1310",
            "Shanghai, China|31.2165|121.4365",
            "Sao Paulo, Brazil|-23.5587|-46.6250",
            "New York, United States of America|40.7500|-73.9800",
            "Karachi, Pakistan|24.8700|66.9900",
            "Buenos Aires, Argentina|-34.6025|-58.3975",
            "Delhi, India|28.6700|77.2300",
            "Moscow, Russia|55.7522|37.6155",
            "Istanbul, Turkey|41.1050|29.0100",
            "Dhaka, Bangladesh|23.7231|90.4086",
            "Cairo, Egypt|30.0500|31.2500",
            "Seoul, South Korea|37.5663|126.9997",
            "Kolkata, India|22.4950|88.3247",
            "Beijing, China|39.9289|116.3883",
            "Jakarta, Indonesia|-6.1744|106.8294",
            "Los Angeles, United States of America|33.9900|-118.1800",
            "London, United Kingdom|51.5000|-0.1167",
            "Tehran, Iran|35.6719|51.4243",
            "Lima, Peru|-12.0480|-77.0501",
            "Manila, Philippines|14.6042|120.9822",
            "Bogota, Colombia|4.5964|-74.0833",
            "Osaka, Japan|34.7500|135.4601",
            "Rio de Janeiro, Brazil|-22.9250|-43.2250",
            "Kinshasa, Congo (Kinshasa)|-4.3297|15.3150",
            "Lahore, Pakistan|31.5600|74.3500",
            "Guangzhou, China|23.1450|113.3250",
            "Bengaluru, India|12.9700|77.5600",
            "Chicago, United States of America|41.8300|-87.7501",
            "Bangkok, Thailand|13.7500|100.5166",
            "Hong Kong, Hong Kong S.A.R.|22.3050|114.1850",
            "Chennai, India|13.0900|80.2800",
            "Wuhan, China|30.5800|114.2700",
            "Tianjin, China|39.1300|117.2000",
            "Sydney, Australia|-33.9200|151.1852",
            "Chongqing, China|29.5650|106.5950",
            "Baghdad, Iraq|33.3386|44.3939",
            "Hyderabad, India|17.4000|78.4800",
            "Paris, France|48.8667|2.3333",
            "Melbourne, Australia|-37.8200|144.9750",
            "Taipei, Taiwan|25.0358|121.5683",
            "Lagos, Nigeria|6.4433|3.3915",
            "Toronto, Canada|43.7000|-79.4200",
            "Ahmedabad, India|23.0301|72.5800",
            "Dongguan, China|23.0489|113.7447",
            "Ho Chi Minh City, Vietnam|10.7800|106.6950",
            "Riyadh, Saudi Arabia|24.6408|46.7727",
            "Shenzhen, China|22.5524|114.1221",
            "Singapore, Singapore|1.2930|103.8558",
            "Chittagong, Bangladesh|22.3300|91.8000",
            "Shenyang, China|41.8050|123.4500",
            "Houston, United States of America|29.8200|-95.3400",
            "Chengdu, China|30.6700|104.0700",
            "St. Petersburg, Russia|59.9390|30.3160",
        };

        /// <summary>Where the place lies from the nearest listed city, e.g. "120 km NE of Toronto, Canada".</summary>
        public static string ClosestSiteDescription(double latitudeDegs, double longitudeDegs)
        {
            Angle lat = Angle.FromDegs(latitudeDegs), lon = Angle.FromDegs(longitudeDegs);
            string closest = null;
            Angle closestLat = null, closestLon = null, closestDistance = null;
            // Cities are compared by central angle alone; conversion to kilometres waits until the
            // nearest one is known.
            foreach (string city in Cities)
            {
                string[] fields = city.Split('|');
                // Invariant culture keeps the dot as the decimal separator whatever the user's
                // locale.
                Angle cityLat = Angle.FromDegs(double.Parse(fields[1], CultureInfo.InvariantCulture));
                Angle cityLon = Angle.FromDegs(double.Parse(fields[2], CultureInfo.InvariantCulture));
                // SphericalDistance takes longitude before latitude for each point.
                Angle distance = Angle.SphericalDistance(cityLon, cityLat, lon, lat);
                // Strict less-than keeps the earlier city when two are equally near.
                if (closestDistance == null || distance.Rads < closestDistance.Rads)
                {
                    closest = fields[0];
                    closestLat = cityLat;
                    closestLon = cityLon;
                    closestDistance = distance;
                }
            }

            // For example, a nearest-city angle of 0.02 rad gives 0.02 × 6371 ≈ 127.4 km, printed
            // as "127 km". Under 10 km only "Near" and the city name are returned.
            double km = closestDistance.Rads * EarthRadiusKm;
            if (km < 10)
                return "Near " + closest;
            // Initial great-circle bearing from the city to the place.
            double dLon = lon.Rads - closestLon.Rads;
            // Atan2 gives the bearing in radians from −π to π, measured from north towards east.
            double bearing = Math.Atan2(Math.Sin(dLon) * Math.Cos(lat.Rads),
                Math.Cos(closestLat.Rads) * Math.Sin(lat.Rads) - Math.Sin(closestLat.Rads) * Math.Cos(lat.Rads) * Math.Cos(dLon));
            // Dividing by 45 and rounding picks the nearest point. A bearing of 30° gives 0.67,
            // rounded to 1, which is "NE". A bearing of 350° gives 7.78, rounded to 8, which the
            // modulo folds back to 0, "N".
            string point = CompassPoints[(int)Math.Round((bearing * 180.0 / Math.PI).WrapDegs() / 45.0) % 8];
            return string.Format(CultureInfo.InvariantCulture, "{0:0} km {1} of {2}", km, point, closest);
        }
    }
}
