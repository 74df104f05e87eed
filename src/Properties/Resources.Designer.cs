namespace BitMapEditor.Properties {
	/// <summary>
	/// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	[System.Runtime.CompilerServices.CompilerGenerated]
	internal class Resources {
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources() {
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager {
			get {
				if( object.ReferenceEquals( resourceMan, null ) ) {
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager( "BitMapEditor.Properties.Resources", typeof( Resources ).Assembly );
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static System.Drawing.Bitmap BitMapEditor {
			get {
				object obj = ResourceManager.GetObject( "BitMapEditor", resourceCulture );
				return ( (System.Drawing.Bitmap)( obj ) );
			}
		}

		internal static System.Drawing.Icon BitMapEditor2 {
			get {
				object obj = ResourceManager.GetObject( "BitMapEditor2", resourceCulture );
				return ( (System.Drawing.Icon)( obj ) );
			}
		}

		internal static System.Drawing.Bitmap ButtonGetColor {
			get {
				object obj = ResourceManager.GetObject( "ButtonGetColor", resourceCulture );
				return ( (System.Drawing.Bitmap)( obj ) );
			}
		}

		internal static byte[] CursorFieldPaint {
			get {
				object obj = ResourceManager.GetObject( "CursorFieldPaint", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorGetColor {
			get {
				object obj = ResourceManager.GetObject( "CursorGetColor", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorGraber {
			get {
				object obj = ResourceManager.GetObject( "CursorGraber", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorLine {
			get {
				object obj = ResourceManager.GetObject( "CursorLine", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorPaintBottle {
			get {
				object obj = ResourceManager.GetObject( "CursorPaintBottle", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorPolygon {
			get {
				object obj = ResourceManager.GetObject( "CursorPolygon", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorSelect {
			get {
				object obj = ResourceManager.GetObject( "CursorSelect", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorSelectColor {
			get {
				object obj = ResourceManager.GetObject( "CursorSelectColor", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}

		internal static byte[] CursorZoomIn {
			get {
				object obj = ResourceManager.GetObject( "CursorZoomIn", resourceCulture );
				return ( (byte[])( obj ) );
			}
		}
	}
}
