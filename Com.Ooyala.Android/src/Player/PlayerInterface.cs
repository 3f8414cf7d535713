using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Player {
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']"
	[Register ("com/ooyala/android/player/PlayerInterface", "", "Com.Ooyala.Android.Player.IPlayerInterfaceInvoker")]
	public interface IPlayerInterface : IJavaObject {
		
		/// <summary>
		/// Returns the nested Java enum OoyalaPlayer$State; the dollar sign in the JNI signature
		/// marks the nested type.
		/// </summary>
		OoyalaPlayer.State State {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='getState' and count(parameter)=0]"
			[Register ("getState", "()Lcom/ooyala/android/OoyalaPlayer$State;", "GetGetStateHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='buffer' and count(parameter)=0]"
		[Register ("buffer", "()I", "GetBufferHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		int Buffer ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='currentTime' and count(parameter)=0]"
		[Register ("currentTime", "()I", "GetCurrentTimeHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		int CurrentTime ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='duration' and count(parameter)=0]"
		[Register ("duration", "()I", "GetDurationHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		int Duration ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		void Pause ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='play' and count(parameter)=0]"
		[Register ("play", "()V", "GetPlayHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		void Play ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='seekToTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("seekToTime", "(I)V", "GetSeekToTime_IHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		void SeekToTime (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='seekable' and count(parameter)=0]"
		[Register ("seekable", "()Z", "GetSeekableHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		bool Seekable ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/interface[@name='PlayerInterface']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Ooyala.Android.Player.IPlayerInterfaceInvoker, belmeLia")]
		void Stop ();
		
	}
}
