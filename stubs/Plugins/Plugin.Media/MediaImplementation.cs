// Stand-in for Plugin.Media's MediaImplementation on the phone: the camera takes, and the gallery gives, a blank
// placeholder picture (a one-pixel grey JPEG), as if the user took or chose it. As the plugin does, a photo taken is
// saved in the app's Pictures folder (under the options' directory and name, else IMG_ and the time), and a photo
// chosen is copied into the app's cache; each path is given back in the app's folder on the phone (the current one).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Plugin.Media.Abstractions.Models;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        // A baseline JPEG of one grey pixel: quantisation by 1, one Huffman code each for "no difference" and "end of block".
        private static readonly byte[] Blank = Concat(
            new byte[] { 0xFF, 0xD8 },
            new byte[] { 0xFF, 0xDB, 0x00, 0x43, 0x00 }, Filled(64, 1),
            new byte[] { 0xFF, 0xC0, 0x00, 0x0B, 0x08, 0x00, 0x01, 0x00, 0x01, 0x01, 0x01, 0x11, 0x00 },
            new byte[] { 0xFF, 0xC4, 0x00, 0x14, 0x00, 0x01 }, Filled(15, 0), new byte[] { 0x00 },
            new byte[] { 0xFF, 0xC4, 0x00, 0x14, 0x10, 0x01 }, Filled(15, 0), new byte[] { 0x00 },
            new byte[] { 0xFF, 0xDA, 0x00, 0x08, 0x01, 0x01, 0x00, 0x00, 0x3F, 0x00 },
            new byte[] { 0x3F },
            new byte[] { 0xFF, 0xD9 });

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            var name = string.IsNullOrEmpty(options?.Name) ? $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}.jpg" : options.Name;
            return Task.FromResult(Save(Path.Combine("Pictures", options?.Directory ?? string.Empty, name), "camera: took a photo"));
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options) => Task.FromResult(Picked());

        public Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options, int maxPhotos) =>
            Task.FromResult(new List<MediaFile> { Picked() });

        private static MediaFile Picked() => Save(Path.Combine("cache", $"IMG_{Guid.NewGuid():N}.jpg"), "gallery: chose a photo");

        private static MediaFile Save(string path, string what)
        {
            var full = Path.GetFullPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllBytes(full, Blank);
            Console.WriteLine($"[device] {what}, {path}");
            return new MediaFile { Path = full };
        }

        private static byte[] Filled(int count, byte value)
        {
            var bytes = new byte[count];
            Array.Fill(bytes, value);
            return bytes;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var all = new List<byte>();
            foreach (var part in parts)
                all.AddRange(part);
            return all.ToArray();
        }
    }
}
