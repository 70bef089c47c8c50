/*
 * Plain data holder with string id, publishedAt and Title properties plus an ImageSource icon.
 */
using Xamarin.Forms;

namespace ValreLix
{
    public class VideoItem
    {
        public string id { get; set; }
        public string publishedAt { get; set; }
        public string Title { get; set; }
        public ImageSource IconSource { get; set; }
    }
}
