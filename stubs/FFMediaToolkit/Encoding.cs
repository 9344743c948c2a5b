// Stand-in for FFMediaToolkit's encoding (not served by any registry here): only the members that
// the product calls. The frames are piped raw to Debian's ffmpeg, which encodes them with the
// codec at the frame rate into the container the path's extension names.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using FFMediaToolkit.Graphics;

namespace FFMediaToolkit.Graphics
{
    public enum ImagePixelFormat { Bgr24 }

    /// <summary>A frame's pixels: rows of a stride padded to four bytes.</summary>
    public class ImageData
    {
        internal byte[] Data;
        internal int Stride;
        internal ImagePixelFormat PixelFormat;
        internal Size ImageSize;

        public static ImageData FromPointer(IntPtr pointer, ImagePixelFormat pixelFormat, Size size)
        {
            ImageData image = new ImageData { Stride = (size.Width * 3 + 3) / 4 * 4, PixelFormat = pixelFormat, ImageSize = size };
            image.Data = new byte[image.Stride * size.Height];
            Marshal.Copy(pointer, image.Data, 0, image.Data.Length);
            return image;
        }
    }
}

namespace FFMediaToolkit.Encoding
{
    public enum VideoCodec { H264 }

    public class VideoEncoderSettings
    {
        internal readonly int Width, Height, Framerate;
        internal readonly VideoCodec Codec;

        public VideoEncoderSettings(int width, int height, int framerate, VideoCodec codec)
        {
            Width = width; Height = height; Framerate = framerate; Codec = codec;
        }
    }

    public class MediaBuilder
    {
        private readonly string path;
        private VideoEncoderSettings video;

        private MediaBuilder(string path) { this.path = path; }

        public static MediaBuilder CreateContainer(string path) { return new MediaBuilder(path); }
        public MediaBuilder WithVideo(VideoEncoderSettings settings) { video = settings; return this; }
        /// <summary>
        /// Nothing is opened or written here; ffmpeg starts only with the first AddFrame.
        /// </summary>
        public MediaOutput Create() { return new MediaOutput(new VideoOutputStream(path, video)); }
    }

    public class MediaOutput : IDisposable
    {
        public VideoOutputStream Video { get; }
        internal MediaOutput(VideoOutputStream video) { Video = video; }
        public void Dispose() { Video.Finish(); }
    }

    /// <summary>ffmpeg starts with the first frame: all frames come at its size and are scaled to
    /// the encoder's.</summary>
    public class VideoOutputStream
    {
        private readonly string path;
        private readonly VideoEncoderSettings settings;
        private Process ffmpeg;

        internal VideoOutputStream(string path, VideoEncoderSettings settings) { this.path = path; this.settings = settings; }

        public void AddFrame(ImageData frame)
        {
            if (ffmpeg == null)
            {
                string exe = Path.Combine(FFmpegLoader.FFmpegPath ?? "", "ffmpeg");
                ffmpeg = Process.Start(new ProcessStartInfo(File.Exists(exe) ? exe : "ffmpeg", string.Format(
                    "-y -loglevel error -f rawvideo -pix_fmt {0} -s {1}x{2} -framerate {3} -i - -c:v {4} -pix_fmt yuv420p -s {5}x{6} \"{7}\"",
                    frame.PixelFormat.ToString().ToLowerInvariant(), frame.ImageSize.Width, frame.ImageSize.Height, settings.Framerate,
                    settings.Codec.ToString().ToLowerInvariant(), settings.Width, settings.Height, path))
                    { UseShellExecute = false, RedirectStandardInput = true });
            }
            for (int row = 0; row < frame.ImageSize.Height; row++)
                ffmpeg.StandardInput.BaseStream.Write(frame.Data, row * frame.Stride, frame.ImageSize.Width * 3);
        }

        internal void Finish()
        {
            // If no frame was ever added, no output file is created at all. FFMediaToolkit, by
            // contrast, already creates the container in Create.
            if (ffmpeg == null) return;
            ffmpeg.StandardInput.Close();
            ffmpeg.WaitForExit();
            if (ffmpeg.ExitCode != 0) throw new IOException("ffmpeg could not encode " + path + " (exit code " + ffmpeg.ExitCode + ")");
        }
    }
}
