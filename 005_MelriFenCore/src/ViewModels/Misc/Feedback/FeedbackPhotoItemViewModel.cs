/*
 * Holds the state of one photo in a feedback photo list: where the image is, whether it is
 * uploading, and the URL it got once uploaded. From these it derives whether the upload failed. A
 * tap on delete runs BindableDeleteCommand, which hands the photo's ImageLocation to
 * DeleteCommand, a command the owning list assigns, so the owner knows which photo to remove.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;


namespace MelriFen.Core.ViewModels.Misc.Feedback
{
    public class FeedbackPhotoItemViewModel : MvxNotifyPropertyChanged
    {
        private bool _isUploading;

        private string _uploadedUrl;

        public FeedbackPhotoItemViewModel()
        {
            BindableDeleteCommand = new MvxCommand(BindableDeleteCommandBehavior);
        }

        private void BindableDeleteCommandBehavior()
        {
            DeleteCommand.Execute(ImageLocation);
        }

        public string UploadedUrl
        {
            get => _uploadedUrl;
            set
            {
                SetProperty(ref _uploadedUrl, value);
                // HasFailedUpload is computed from this value, so a change to it must be raised as
                // well or bound views keep showing the old state.
                RaisePropertyChanged(nameof(HasFailedUpload));
            }
        }

        public bool IsUploading
        {
            get => _isUploading;
            set
            {
                SetProperty(ref _isUploading, value);
                // Raised for the same reason as in UploadedUrl, since HasFailedUpload also depends
                // on IsUploading.
                RaisePropertyChanged(nameof(HasFailedUpload));
            }
        }

        /// <summary>
        /// A photo that is not uploading, is not the last entry, and has a null or empty
        /// UploadedUrl counts as failed: IsUploading false, IsLast false and UploadedUrl null give
        /// true; IsLast true always gives false.
        /// </summary>
        public bool HasFailedUpload => !IsUploading && !IsLast && string.IsNullOrEmpty(UploadedUrl);

        public string ImageLocation { get; set; }

        public bool IsLast { get; set; }

        public IMvxCommand BindableDeleteCommand { get; set; }
        public IMvxCommand<string> DeleteCommand { get; set; }
    }
}
