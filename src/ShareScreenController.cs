/*
 * Captures the whole screen as a PNG and opens the Android share sheet with it. captureScreenshot
 * hides the share button and top panel, shows a watermark and starts a coroutine. The coroutine
 * waits for the frame to finish so the capture shows those changes, then writes the file and
 * restores the UI. It then sends an ACTION_SEND intent with message, subject and a FileProvider
 * content URI.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;

public class ShareScreenController : MonoBehaviour {
	public RectTransform rectT;
	int width;
	int height;
	public GameObject shareButton;
	public GameObject topPanel;
	public GameObject watermark;
	bool isFocus = false;
	string shareSubject;
	string shareMessage;

	bool isProcessing = false;

	string screenshotName;

	private void Start()
    {
        // The rect's size is read once here, so later layout changes don't update width and
        // height.
        width = Convert.ToInt32(rectT.rect.width);
		height = Convert.ToInt32(rectT.rect.height);
	}

	void OnApplicationFocus(bool focus)
	{
		isFocus = focus;
	}

	public void captureScreenshot () {

		screenshotName = "4DigitCode_highscore.png";
		shareSubject = "I challenge you to beat my high score in 4 Digit Code";
		shareMessage = "Can you find the 4 digit code to escape this room?. Get the 4 Digit Code app from the link below. " +
		   "\nCheers\n" + "https://play.google.com/store/apps/details?id="
		   + "com.TaldaRix.escape.room.door.math.logic.puzzle.adventure";

		shareButton.SetActive (false);
		topPanel.SetActive (false);
		watermark.SetActive (true);

  
        StartCoroutine(ShareImageScreenshot());
      
    }

  

    IEnumerator ShareImageScreenshot()
    {
        isProcessing = true;

        // Pixels are read only after rendering ends, so the capture includes the hidden button and
        // the visible watermark.
        yield return new WaitForEndOfFrame();


        Vector2 rectPosition = rectT.transform.position;

        // Offsets the rect's centre by half its size to reach its lower-left corner. For example,
        // centre x 540 and width 400 give 340. Integer division truncates odd sizes.
        float startX = rectPosition.x - width / 2;
        float startY = rectPosition.y - height / 2;




		Debug.Log ("startX" + startX);
		Debug.Log ("startY" + startY);


		Debug.Log ("rectT.transform.localPosition.x" + rectT.transform.localPosition.x);
		Debug.Log ("rectT.transform.localPosition.y" + rectT.transform.localPosition.y);



        // Captures the full screen, not only rectT's area, and RGB24 stores no alpha channel.
        Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        
        tex.ReadPixels(new Rect(0,0,Screen.width,Screen.height), 0, 0,false);
        tex.Apply();


        byte[] _bytes = tex.EncodeToPNG();
        // The texture is destroyed once its PNG bytes exist, which frees its memory.
        Destroy(tex);

		string destination = Path.Combine (Application.persistentDataPath, screenshotName);

		Debug.Log (destination);

        // Every share writes to the same file name and replaces the previous image.
        File.WriteAllBytes(destination, _bytes);




        // The UI is restored only after the file is written, so the watermark appears in the saved
        // image and not on screen.
        shareButton.SetActive(true);
        topPanel.SetActive(true);
        watermark.SetActive(false);



    	AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareMessage);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), shareSubject);
        intentObject.Call<AndroidJavaObject>("setType", "image/png");
        AndroidJavaClass fileProviderClass = new AndroidJavaClass("android.support.v4.content.FileProvider");
        AndroidJavaObject currentPlayerActivityContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");

    


        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        AndroidJavaObject uriObject = new AndroidJavaObject("java.util.ArrayList");
        string packageName = currentPlayerActivityContext.Call<string>("getPackageName");
        // The authority is the package name plus ".provider" and has to match a FileProvider
        // declared for the app.
        string providerPath = packageName + ".provider";
        int FLAG_GRANT_READ_URI_PERMISSION = intentObject.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION");
        // Read permission lets the receiving app open the attached content URI.
        intentObject.Call<AndroidJavaObject>("addFlags", FLAG_GRANT_READ_URI_PERMISSION);
        AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", destination);
        uriClass.CallStatic<AndroidJavaObject>("fromFile", fileObject);
        bool exists = fileObject.Call<bool>("exists");
        // The attached stream is this content URI from FileProvider, not a raw file path.
        AndroidJavaObject imgURI = fileProviderClass.CallStatic<AndroidJavaObject>("getUriForFile", currentPlayerActivityContext, providerPath, fileObject);


        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), imgURI);
      

        AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");



      
        // Launches the chooser so the user picks the target app.
        currentActivity.Call("startActivity", chooser);

    }




}
