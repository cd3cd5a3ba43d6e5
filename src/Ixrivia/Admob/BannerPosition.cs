/*
 * Seven screen places for an ad banner, with the same names and order as AdMobLocation.
 */
namespace Ixrivia.Admob
{
    public enum BannerPosition
    {
        TopCenter,
        TopLeft,
        TopRight,
        Centered,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }
}
