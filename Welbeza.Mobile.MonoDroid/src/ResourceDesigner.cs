#pragma warning disable 1591

namespace Welbeza.Mobile.MonoDroid {
    
    
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			public static int CustomBlue = 2130968583;
			
			public static int CustomLightBlue = 2130968584;
			
			public static int ObraroOrange = 2130968582;
			
			public static int black = 2130968580;
			
			public static int blue = 2130968581;
			
			public static int darkgrey = 2130968576;
			
			public static int grey = 2130968578;
			
			public static int lightgrey = 2130968577;
			
			public static int red = 2130968586;
			
			public static int transparent = 2130968585;
			
			public static int white = 2130968579;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Id {
			
			public static int image = 2131099648;
			
			public static int text = 2131099649;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			public static int imagewithtextlistitem = 2130837504;
			
			public static int simplelistitem = 2130837505;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			public static int ApplicationName = 2130903041;
			
			public static int Hello = 2130903040;
			
			public static int LoggedIn = 2130903043;
			
			public static int NoDataAvailable = 2130903044;
			
			public static int empty_list = 2130903042;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			public static int descriptionDetailActivity = 2131034121;
			
			public static int emptyListLabel = 2131034123;
			
			public static int groupBackground = 2131034117;
			
			public static int groupItem = 2131034118;
			
			public static int groupItem_Bold = 2131034119;
			
			public static int itemDetail = 2131034115;
			
			public static int itemDetail_Bold = 2131034116;
			
			public static int itemName = 2131034112;
			
			public static int itemName_Bold = 2131034113;
			
			public static int itemName_ResourceOtherContract = 2131034114;
			
			public static int labelDetailActivity = 2131034120;
			
			public static int labelEnterActivity = 2131034122;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}

#pragma warning restore 1591
