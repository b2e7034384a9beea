/*
 * Screen anchors for placing an ad: the top or bottom edge, a corner, or the center.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad position.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
