// Stand-in for Plugin.Media.Abstractions (with .Enums and .Models): the media service's contract,
// its options, its result and its permission error.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Media.Abstractions.Enums;
using Plugin.Media.Abstractions.Models;

namespace Plugin.Media.Abstractions.Enums
{
    /// <summary>
    /// This stub defines only Full, while Plugin.Media's PhotoSize has further sizes.
    /// </summary>
    public enum PhotoSize
    {
        Full,
    }

    public enum CameraDevice
    {
        Rear,
        Front,
    }
}

namespace Plugin.Media.Abstractions.Models
{
    public class MediaFile
    {
        public string Path { get; set; }
    }
}

namespace Plugin.Media.Abstractions
{
    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }

        public int CompressionQuality { get; set; }

        public bool SaveMetaData { get; set; }
    }

    public class StoreCameraMediaOptions : PickMediaOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }

        public CameraDevice DefaultCamera { get; set; }
    }

    public class MediaPermissionException : Exception
    {
        public string[] Permissions { get; set; }
    }

    public interface IMedia
    {
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> PickPhotoAsync(PickMediaOptions options);

        Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options, int maxPhotos);
    }
}
