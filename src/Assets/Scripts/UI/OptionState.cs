/*
 * Reflects the saved vibration, sound, controller and music preferences on the option screen by
 * setting each switch sprite's image from PlayerPrefs, refreshing once when the screen starts.
 */
using UnityEngine;
public class OptionState : MonoBehaviour
{
    public UISprite LanguageState;
    public UISprite ContorllerState;
    public UISprite MusicState;
    public UISprite SoundState;
    public UISprite VirbrationState;

    /// <summary>
    /// Switch sprites are looked up by name under the child "Button", so renaming those objects
    /// breaks this lookup before OnShow runs.
    /// </summary>
    void Start() {
        Transform Btn = transform.Find("Button");
        LanguageState = Btn.Find("Language_Switch").GetComponent("UISprite") as UISprite;
        ContorllerState = Btn.Find("Contorller_Switch").GetComponent("UISprite") as UISprite;
        MusicState = Btn.Find("Music_Switch").GetComponent("UISprite") as UISprite;
        SoundState = Btn.Find("Sound_Switch").GetComponent("UISprite") as UISprite;
        VirbrationState = Btn.Find("Virbration_Switch").GetComponent("UISprite") as UISprite;
        OnShow();
    }


     /// <summary>
     /// Only reads PlayerPrefs, never writes them, so it can be called again after a preference
     /// changes to redraw the switches.
     /// </summary>
     public void OnShow()
     {
          // GetInt returns 0 for a missing key, so an unsaved preference shows "Option_On"; only a
          // stored 1 shows "Option_Off".
          if (PlayerPrefs.GetInt("Virbration") == 1)//振动设置
         {
             VirbrationState.spriteName = "Option_Off";
         }
         else
         {
             VirbrationState.spriteName = "Option_On";
         }
         
         if (PlayerPrefs.GetInt("Sound") == 1)//音效设置
         {
             SoundState.spriteName = "Option_Off";
         }
         else
         {
             SoundState.spriteName = "Option_On";
         }
        
         // Controller uses sides instead of on/off: 1 gives "Option_Left", any other value, unset
         // included, gives "Option_Right".
         if (PlayerPrefs.GetInt("Contorller") == 1)//控制器设置
         {
             
             ContorllerState.spriteName = "Option_Left";
         }
         else
         {
             ContorllerState.spriteName = "Option_Right";
         }
         
         if (PlayerPrefs.GetInt("Music") == 1)//音乐设置
         {
             
             MusicState.spriteName = "Option_Off";
         }
         else
         {
             MusicState.spriteName = "Option_On";
         }
     }
 }
