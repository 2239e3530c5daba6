using System;
using Google.Developers;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games {
	// Class: Com.Google.Android.Gms.Games.Games_BaseGamesApiMethodImpl
	public class Games_BaseGamesApiMethodImpl<R> : global::Google.Developers.JavaObjWrapper where R : Com.Google.Android.Gms.Common.Api.Result {
		/// <summary>
		/// JNI class path: slashes separate the package, and $ marks the nested class.
		/// </summary>
		const string CLASS_NAME = "com/google/android/gms/games/Games$BaseGamesApiMethodImpl";
		
		// Only used when constructed indirectly via a CreateFromJNIHandle call
		public Games_BaseGamesApiMethodImpl(IntPtr ptr) : base(ptr) { }
		
		
		/// <summary>
		/// Creates the Java-side object, passing the client as its constructor argument.
		/// </summary>
		public Games_BaseGamesApiMethodImpl(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1) {
			CreateInstance(CLASS_NAME,
				new object[]{arg_GoogleApiClient_1});
		}
		
	} // END Class: Games_BaseGamesApiMethodImpl
 
 
} // END Package: com.google.android.gms.games
