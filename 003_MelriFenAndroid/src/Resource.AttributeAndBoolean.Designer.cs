#pragma warning disable 1591

namespace MelriFen.Android {
	
	
	/// <summary>ResourceDesigner for Xamarin Android</summary>
	public partial class Resource {
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			/// <summary>abc_action_bar_embed_tabs</summary>
			public const int abc_action_bar_embed_tabs = 2131034112;
			
			/// <summary>abc_config_actionMenuItemAllCaps</summary>
			public const int abc_config_actionMenuItemAllCaps = 2131034113;
			
			/// <summary>config_materialPreferenceIconSpaceReserved</summary>
			public const int config_materialPreferenceIconSpaceReserved = 2131034114;
			
			/// <summary>ctIsTablet</summary>
			public const int ctIsTablet = 2131034115;
			
			/// <summary>enable_system_alarm_service_default</summary>
			public const int enable_system_alarm_service_default = 2131034116;
			
			/// <summary>enable_system_foreground_service_default</summary>
			public const int enable_system_foreground_service_default = 2131034117;
			
			/// <summary>enable_system_job_service_default</summary>
			public const int enable_system_job_service_default = 2131034118;
			
			/// <summary>intercom_composer_fits_system_windows</summary>
			public const int intercom_composer_fits_system_windows = 2131034119;
			
			/// <summary>intercom_composer_keyboard_takes_full_screen_in_landscape</summary>
			public const int intercom_composer_keyboard_takes_full_screen_in_landscape = 2131034120;
			
			/// <summary>mtrl_btn_textappearance_all_caps</summary>
			public const int mtrl_btn_textappearance_all_caps = 2131034121;
			
			/// <summary>workmanager_test_configuration</summary>
			public const int workmanager_test_configuration = 2131034122;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
	}
}
