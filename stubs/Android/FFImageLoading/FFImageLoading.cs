// Stand-in for FFImageLoading (core, Views, Transformations, Svg, Config): image loads are taken and
// finish at once; nothing is drawn.
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using Android.Widget;
using FFImageLoading.Views;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public interface IImageService
    {
        TaskParameter LoadUrl(string url);
        TaskParameter LoadFile(string filepath);
    }

    public class ImageService : IImageService
    {
        public static IImageService Instance { get; } = new ImageService();
        public TaskParameter LoadUrl(string url) => new TaskParameter(url);
        public TaskParameter LoadFile(string filepath) => new TaskParameter(filepath);
    }

    public static class TaskParameterExtensions
    {
        /// <summary>
        /// Into and IntoAsync leave the view untouched and finish at once, even for a path that
        /// does not exist, where FFImageLoading loads, transforms and shows the image or reports
        /// the failure.
        /// </summary>
        public static void Into(this TaskParameter parameters, ImageViewAsync imageView) { }
        public static Task IntoAsync(this TaskParameter parameters, ImageViewAsync imageView) => Task.CompletedTask;
    }
}

namespace FFImageLoading.Work
{
    public enum ImageSource { Filepath }

    public interface IDataResolver { }

    public interface ITransformation { }

    public class TaskParameter
    {
        public TaskParameter(string path) { Path = path; }
        public string Path { get; }
        /// <summary>
        /// These options are all ignored and hand back the same parameter unchanged.
        /// </summary>
        public TaskParameter DownSampleInDip(int width, int height) => this;
        public TaskParameter CacheKey(string key) => this;
        public TaskParameter Transform(ITransformation transformation) => this;
        public TaskParameter Retry(int repeat, int millisecondDelay) => this;
        public TaskParameter LoadingPlaceholder(string path, ImageSource source) => this;
        public TaskParameter WithCustomDataResolver(IDataResolver resolver) => this;
        public TaskParameter WithCustomLoadingPlaceholderDataResolver(IDataResolver resolver) => this;
    }
}

namespace FFImageLoading.Views
{
    public class ImageViewAsync : ImageView
    {
        public ImageViewAsync(Context context) : base(context) { }
        public ImageViewAsync(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
        public CircleTransformation(double borderSize, string borderHexColor) { }
    }
}

namespace FFImageLoading.Svg.Platform
{
    public class SvgDataResolver : IDataResolver
    {
        public SvgDataResolver(int vectorWidth, int vectorHeight, bool useDipUnits) { }
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public HttpClient HttpClient { get; set; }
    }
}
