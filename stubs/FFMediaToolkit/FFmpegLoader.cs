// Stand-in for FFMediaToolkit (not served by any registry here): only the members that the
// product calls, handing on to Debian's ffmpeg.
namespace FFMediaToolkit
{
    /// <summary>Where the FFmpeg binaries lie; Debian's ffmpeg on the PATH is used when the folder holds none.</summary>
    public static class FFmpegLoader
    {
        public static string FFmpegPath { get; set; }
    }
}
