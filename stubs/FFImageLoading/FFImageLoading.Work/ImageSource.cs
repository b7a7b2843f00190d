// Stand-in for FFImageLoading (FFImageLoading.Work.ImageSource): where an image is loaded from.
namespace FFImageLoading.Work
{
	public enum ImageSource
	{
		Filepath,
		Url,
		CompiledResource,
	}
}
