/*
 * Turns touch controls into aiming, shooting, zooming and gun-switching calls on sibling
 * components, and runs the pause, win and loss menus. Start loads a touch sensitivity multiplier
 * from a file in persistent data, and writes a default file if reading or parsing fails. Update
 * polls every button each frame, whichever menu is visible. OnGUI picks one button set, checking
 * won first, then loss, then the pause flag, and sets Time.timeScale to match. A second class logs
 * a GUI slider's rounded value whenever it changes.
 */
using UnityEngine;
using System.IO;
using System;

/// <summary>
/// Guarantees the FPSController that Awake fetches into FPSmotor.
/// </summary>
[RequireComponent(typeof(FPSController))]

public class FPSInputController : MonoBehaviour
{
    //Camera state var
    private bool zoom;
    private bool pausemenu;

    //loss/win var
    public bool won;
    public bool loss;

    //touch controls vars
    public TouchScreenVal Pause;
    public TouchScreenVal GunChange;
    
    public TouchScreenVal touchAim; //left thumbstick
    public TouchScreenVal touchShoot;//right thumbstick
    public TouchScreenVal touchZoom;
    public Texture2D ImgButton;//overlay for things
    public TouchScreenVal zoomIn;
    public TouchScreenVal zoomOut;

    //slider stuff
    private float hSliderValue;
    private int oldvalue;

    //gui buttons
    public TouchScreenVal contiunue;
    public TouchScreenVal restart;
    public TouchScreenVal mainmenu;

    public TouchScreenVal contiunuenext;
    public TouchScreenVal restartagain;
    public TouchScreenVal mainmenuagain;
    
    //sounds
    public AudioSource click;

    //files
    TextWriter touchsensewriter;
    TextReader touchsensereader;

    //level
    public int level = 1;

    //components
    private GunHanddle gunHanddle;
    private FPSController FPSmotor;
    
    //touch sense var // default 0.05
    public float TouchSensMult = 0.05f;

    //inactive objects
    public GameObject canvastrigger;
    public GameObject OverlayPause;

    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 60;

        Screen.lockCursor = true;

        //read and assign from file
        try
        {
            touchsensereader = new StreamReader(Application.persistentDataPath + "/touchsensereader");
            // The whole file text must parse as one float; a missing file or bad text throws into
            // the catch below.
            TouchSensMult = float.Parse(touchsensereader.ReadToEnd());
            touchsensereader.Close();
            Debug.Log(TouchSensMult);
        }
        catch (Exception e)
        {
            Debug.Log ( e );
            // A parse failure leaves the reader open, so it is closed before the file is
            // rewritten; TouchSensMult keeps its inspector value for this run.
            if (touchsensereader != null) touchsensereader.Close();
            //write to file
            touchsensewriter = new StreamWriter(Application.persistentDataPath + "/touchsensereader");
            touchsensewriter.WriteLine("0.05");
            touchsensewriter.Close();
        }
    }

    void Awake ( )
    {
        FPSmotor = GetComponent<FPSController> ();
        gunHanddle = GetComponent<GunHanddle>();
    }

    // Update is called once per frame
    void Update()
    {
        // Get Input for axis
        Vector2 touchAimVal = touchAim.OnDragDirection(true);
        // The vertical drag is inverted, then scaled; a drag of (10, 4) at 0.05 aims by (0.5,
        // -0.2).
        FPSmotor.Aim ( new Vector2 ( touchAimVal.x, -touchAimVal.y )*TouchSensMult );// multiply by line sensitivty

        // Zoom adjust
        if (zoomIn.OnTouchRelease())
        {
            gunHanddle.ZoomAdjust(1);
        }

        if (zoomOut.OnTouchRelease())
        {
            gunHanddle.ZoomAdjust(-1);
        }

        //Shoot pressed
        if (touchShoot.OnTouchPress())
        {
            gunHanddle.Shoot();
        }

        //Zoom pressed
        if (touchZoom.OnTouchRelease())
        {
            gunHanddle.Zoom();
            // Toggles the local flag in step with each zoom call.
            if (zoom)
            {
                zoom = false;
            }
            else
            {
                zoom = true;
            }
        }

        //Switch Gun pressed
        if (GunChange.OnTouchRelease())
        {
            gunHanddle.SwitchGun();
            // Clears the flag so the next zoom release sets it true again.
            zoom = false;
        }

        //Pause button
        if(Pause.OnTouchRelease())
        {
            pausemenu = true;
            click.Play();
        }

        if(contiunue.OnTouchRelease())
        {
            click.Play();
            pausemenu = false;
            // Time.timeScale persists across scene loads, so each pause-menu action restores it to
            // 1 before resuming or loading.
            Time.timeScale = 1;
        }

        if(restart.OnTouchRelease())
        {
            click.Play();
            pausemenu = false;
            Time.timeScale = 1;
            Application.LoadLevel(Application.loadedLevel);
        }

        if(mainmenu.OnTouchRelease())
        {
            click.Play();
            pausemenu = false;
            Time.timeScale = 1;
            Application.LoadLevel(0);
        }
        if(contiunuenext.OnTouchRelease())
        {
            // Scene 3 always leads to scene 4; otherwise the next scene comes from the level
            // field, not the loaded index, so level 2 loads scene 3.
            if(Application.loadedLevel == 3)
            {
                Application.LoadLevel(4);
            }
            else
            {
                Application.LoadLevel(level+1);
            }
        }
        if(restartagain.OnTouchRelease())
        {
            Application.LoadLevel(Application.loadedLevel);
        }
        if(mainmenuagain.OnTouchRelease())
        {
            Application.LoadLevel(0);
        }
    }

    void OnGUI()
    {
        //Draw touch controls
        GUI.depth = 0;

        // Won and loss menus leave timeScale and the overlays as they were.
        if(won)
        {
            contiunuenext.Draw();
            restartagain.Draw();
            mainmenuagain.Draw();
        }
        else if(loss)
        {
            restartagain.Draw();
            mainmenuagain.Draw();
        }
        else if(pausemenu)
        {
            // Runs on every GUI event while paused, holding the game frozen until a menu button
            // clears the flag.
            Time.timeScale = 0;
            OverlayPause.SetActive(true);
            canvastrigger.SetActive (false);
            contiunue.Draw();
            restart.Draw();
            mainmenu.Draw();
        }
        else
        {
            Time.timeScale = 1;
            canvastrigger.SetActive (true);
            OverlayPause.SetActive(false);
            touchAim.Draw();
            touchShoot.Draw();
            touchZoom.Draw();
            Pause.Draw();
            GunChange.Draw();
            zoomIn.Draw();
            zoomOut.Draw();
        }
    }
}

public class guitest
     : MonoBehaviour
{
    private float hSliderValue;
    private int oldvalue;

    void Start()
     {
         // Convert.ToInt16 rounds to the nearest integer with ties to even, so 2.5 gives 2 and 2.6
         // gives 3.
         Debug.Log(Convert.ToInt16(hSliderValue));
     }
 
    void Update () 
     {
         // Logs only when the rounded value changes; oldvalue starts at 0, so sliding up to 0.4
         // logs nothing.
         if(Convert.ToInt16(hSliderValue) > oldvalue)
         {
             Debug.Log(Convert.ToInt16(hSliderValue));
             oldvalue = Convert.ToInt16(hSliderValue);
         }
         else if(Convert.ToInt16(hSliderValue) < oldvalue)
         {
             Debug.Log(Convert.ToInt16(hSliderValue));
             oldvalue = Convert.ToInt16(hSliderValue);
         }
     }
 
     void OnGUI () 
     {
         // A 500-pixel slider centred horizontally, ranging from 0 to 5.
         hSliderValue = GUI.HorizontalSlider(new Rect(Screen.width/2-250, 25, 500, 30), hSliderValue, 0.0f, 5.0f);
     }
}
