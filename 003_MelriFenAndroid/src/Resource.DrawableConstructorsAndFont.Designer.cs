namespace MelriFen.Android {
    
    
    public partial class Resource {
        
        public partial class Drawable {
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class Font {
            
            // aapt resource value: 0x7f090000
            public const int metropolis = 2131296256;
            
            // aapt resource value: 0x7f090001
            public const int metropolis_bold = 2131296257;
            
            static Font() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Font() {
            }
        }
    }
}
