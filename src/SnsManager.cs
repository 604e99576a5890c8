using UnityEngine;
using UnityEngine.UI;

public class SnsManager : MonoBehaviour
{
    private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
    private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";

    public static void ShareToFacebook(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter,
     string pictureParameter, string redirectParameter)
    {
         // Escaping each value keeps characters such as & or = inside a value from being read as
         // query separators.
         Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(linkParameter) + "&name=" + WWW.EscapeURL(nameParameter)
          + "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter)
          + "&picture=" + WWW.EscapeURL(pictureParameter) + "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
    }

    public void OnbtnFaceBook()
    {
        ShareToFacebook("http://www.google.com", "Kill The Monster", "Many Way To Kill The Monster", "Very Interestion Game!","https://goo.gl/images/cBG4bW", "http://www.facebook.com"
      );
    }
}
