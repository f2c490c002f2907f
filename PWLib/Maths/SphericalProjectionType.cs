namespace PWLib.Maths
{
    /// <summary>How a chart maps the sphere of the sky onto the flat screen.</summary>
    public enum SphericalProjectionType
    {
        /// <summary>The sphere seen from far away: at most the hemisphere around the chart's centre.</summary>
        Orthographic = 0,

        /// <summary>Projected from the point opposite the centre: keeps shapes, reaches past the hemisphere.</summary>
        Stereographic = 1
    }
}
