#pragma warning disable 1591

namespace MelriFen.Android {
    
    
    /// <summary>
    ///  Helper classes for fetching size-qualified resource IDs.
    ///   All of the IDs are marked as locale-neutral, to suppress lint warnings in such cases.
    /// </summary>
    public partial class Resource {
        public partial class Styleable {
            private Styleable() {
            }
        }
        public partial class Xml {
            // aapt resource value: 0x7f150000
#pragma warning disable 0436
            public const int file_paths = 2132082688;
            
            // aapt resource value: 0x7f150001
            public const int image_share_filepaths = 2132082689;
            
            // aapt resource value: 0x7f150002
            public const int intercom_view_help_center_reaction_scene = 2132082690;
            
            // aapt resource value: 0x7f150003
            public const int microsoft_maui_essentials_fileprovider_file_paths = 2132082691;
#pragma warning restore 0436
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591
