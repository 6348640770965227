/*
 * Bridges the game to an Android activity through one persistent component. It starts the native
 * side, forwards static calls for ads and a promo button, and receives string messages sent back
 * to the game object it renames at start. Incoming data becomes static events: ad-closed notices,
 * push messages, and button data decoded from JSON into a RenvanexButton with text and a base64
 * image. The static calls do nothing, and isAdReady reports false, while the cached activity is
 * still null.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;
using System;

namespace Dordevel
{
	public class DordevelAds : MonoBehaviour
	{
		public bool showOnStart;


		private static DordevelAds m_Instance;
		public static DordevelAds instance{
			get{
				// Lazily finds the first DordevelAds in the scene and stays null if none exists;
				// Start compares itself against this result.
				if (m_Instance == null) {
					m_Instance = FindObjectOfType<DordevelAds>();
				}
				return m_Instance;
			}
		}


		private static AndroidJavaObject dordevelSDKObject;					
        public static RenvanexButton seeAlsoButton;

		private static bool dummyAdShow = false;

		void Start ()
		{
			// A duplicate component removes its whole game object, so only the instance found
			// first survives scene loads.
			if (instance != this) {
				Destroy( gameObject );
				return;
			}
			DontDestroyOnLoad( gameObject );

			//name game object name for receiver
			gameObject.name = "UnityDordevelSDKPlugin";



			//init sdk
			InitRenvanexSDK( showOnStart );
		}

		/// <summary>
		/// Takes the current activity from UnityPlayer and caches it for the static calls, then
		/// asks that activity to load an ad, passing showOnStart along.
		/// </summary>
		private void InitRenvanexSDK (bool showOnStart)
		{
			//Retrieve the UnityPlayer class.
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			
			//Retrieve the Activity object.
			dordevelSDKObject = jc.GetStatic<AndroidJavaObject>("currentActivity");
			
			//Call the method LoadAd of the Activity object.
			dordevelSDKObject.Call("LoadAd", showOnStart);
		}

		//====================================================================================
		//Ask notification right for Android
		//====================================================================================
		public void AskAndEnableNotifications ()
		{
			Debug.Log ("Not implemented in android");
		}

		//====================================================================================
		//Receivers
		//====================================================================================
		public static event Action AdClosed = delegate { };
		/// <summary>
		/// Receives messages from the native side by method name; only "ad_closed" raises an event,
		/// and any other text is logged as an error.
		/// </summary>
		public void MessageHandler( string message )
		{
			switch( message )
			{
			case "ad_closed":
				AdClosed();
				break;
			default:
				Debug.LogError( "Unhandled message : " + message );
				break;
			}
		}

		public static event Action AdLeftApplication = delegate { };

		//====================================================================================
		//Button Event
		//====================================================================================
		public static event Action ButtonLoaded = delegate { };
		public void ButtonReceiver( string buttonData )
		{
			// Deserialize gives null for malformed JSON, and the cast gives null when the top
			// level is not an object, so both cases end here.
			var responseDictionary = Json.Deserialize( buttonData ) as Dictionary<string, object>;
			if( responseDictionary == null )
			{
				Debug.LogError( "Error decode json" );
				return;
			}

            RenvanexButton wButton = new RenvanexButton();
			object buttonText = string.Empty;
			// Both keys are required; a missing one returns before seeAlsoButton is replaced or
			// ButtonLoaded fires.
			if( responseDictionary.TryGetValue( "text", out buttonText ) )
			{
                wButton.Text = ( buttonText as string );
			}
			else
			{
				Debug.LogError( "ButtonText Parse Error" );
				return;
			}

			object buttonImage = string.Empty;
			if( responseDictionary.TryGetValue( "image", out buttonImage ) )
			{
				// LoadImage resizes this 1x1 texture to the size of the decoded PNG or JPG.
				Texture2D footerTexture = new Texture2D( 1, 1, TextureFormat.ARGB32, false );
				byte[] imageData = Convert.FromBase64String( buttonImage as string );
				// A failed decode is only logged, so the button still gets this texture and the
				// event still fires.
				if( imageData != null && !footerTexture.LoadImage( imageData ) )
				{
					Debug.LogError( "ButtonImage Load Error" );
				}

                wButton.Texture = footerTexture;
			}
			else
			{
				Debug.LogError( "ButtonImage Parse Error" );
				return;
			}

            seeAlsoButton = wButton;
			ButtonLoaded();
		}

		//====================================================================================
		//Push Notification message receiver
		//====================================================================================
        public static event Action<string> PushReceived = delegate { };
		public void PushReceiver( string message )
		{
            PushReceived(message);
		}



		//====================================================================================
		// Buttons
        //====================================================================================
        public static void LoadButton()
        {
            // Native calls are skipped until InitRenvanexSDK has stored the activity.
            if (dordevelSDKObject != null)
            {
                dordevelSDKObject.Call("LoadButton");
            }
        }

        public static void RunButtonAction()
        {
            if (dordevelSDKObject != null)
            {
                dordevelSDKObject.Call("RunButtonAction");
            }
        }

		//====================================================================================
		//Ad
		//====================================================================================
        public static void ShowAd()
		{
			if (DordevelAds.dordevelSDKObject != null) {
				DordevelAds.dordevelSDKObject.Call ("ShowAd");
			}
		}

		public static bool isAdReady {
			get {
				if (dordevelSDKObject != null)
				{
					return dordevelSDKObject.Call<bool>("isAdReady");
				}
				return false;
			}
		}


	}
}
