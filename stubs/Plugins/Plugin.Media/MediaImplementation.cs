// Stand-in for Plugin.Media's MediaImplementation on the phone: the device has no camera and no
// photo gallery, so each request ends as cancelled (null), as when the user backs out.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Plugin.Media.Abstractions.Models;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Cancelled<MediaFile>("take photo: no camera");

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options) => Cancelled<MediaFile>("pick photo: no gallery");

        public Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options, int maxPhotos) => Cancelled<List<MediaFile>>("pick photos: no gallery");

        private static Task<T> Cancelled<T>(string request) where T : class
        {
            Console.WriteLine($"[device] {request}, cancelled");
            return Task.FromResult<T>(null);
        }
    }
}
