/*
 * String constants for three media orientations: landscape, portrait and square.
 */
namespace Quanevio.Media
{
    public static class MediaOrientation
    {
        public const string LANDSCAPE = "landscape";
        public const string PORTRAIT = "portrait";
        public const string SQUARE = "square";
    }
}
