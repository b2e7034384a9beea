using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// Share and rate actions for the app. The Android path uses Java interop through UnityPlayer.
/// </summary>
public class ShareAndRate : MonoBehaviour
{

    private string subject = "State Life Insurance Calculator";
    /// <summary>
    /// Goes into the share intent as its message text (EXTRA_TEXT), next to the subject.
    /// </summary>
    private string body = "https://play.google.com/store/apps/details?id=com.evlalia.statelife";
 
 
  #region Android
 
    public void OnAndroidTextSharingClick()
    {
        StartCoroutine(ShareAndroidText());
    } 
 
    /// <summary>
    /// Builds a plain-text ACTION_SEND intent and wraps it in a chooser so the user picks the
    /// target app.
    /// </summary>
    IEnumerator ShareAndroidText()
    {
        
        //wait for graphics to render
        yield return new WaitForEndOfFrame();
        
        //create intent, action send for sharing
        AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
        
        //create object of intent 
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        
        //set action of intent
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        
        //set type of intent
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        
        //add subject
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        
        //add body text
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        
        //get the current activity
        AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
	
        //start the activity by sending the intent data
	AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
	currentActivity.Call("startActivity", jChooser);
	    
    }
    #endregion
 
    #region IOS
 
    public void OniOSTextSharingClick()
    {

    }
    #endregion

  

    public void RateUs()
    {
        // The market scheme is opened by the store app on the device, not by a browser page.
        Application.OpenURL("market://details?id=" + "com.evlalia.statelife");
    }

}
