/*
 * Stores five settings (graphics quality, effects volume, background volume, touch sensitivity and
 * a camera flag) as one-line text files under Application.persistentDataPath and shows them on UI
 * sliders and a toggle. Start writes a default into any file it cannot open. Update rereads every
 * file each frame and pushes the values onto the controls, so a change lasts only once the
 * matching public method has written it back.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
public class gamesettings : MonoBehaviour {
    public Slider gfxslider;
    public Slider sfxslider;
    public Slider bgsfxslider;
	public Slider touchsenseslider;
	public Toggle camtoggle;
    /// <summary>
    /// Each reader and writer field holds only the latest stream opened on its file, because every
    /// use creates a new stream and closes it.
    /// </summary>
    TextWriter grafixwriter;
    TextWriter sfxwriter;
    TextWriter bgwriter;
    TextWriter touchsensewriter;
    TextWriter camwriter;
    TextReader grafixreader;
    TextReader sfxreader;
    TextReader bgreader;
    TextReader touchsensereader;
    TextReader camreader;
    int sfx;
    int bg;
    bool cam;
    float touchsense=0.05f;
    void setvalues ()
    {
        
    }
	// Use this for initialization
	void Start () 
    {
        // Opening a reader here only tests whether the file can be opened. If the constructor
        // throws, the catch writes the default, which is quality level 1 in this case.
        try
        {
            grafixreader = new StreamReader(Application.persistentDataPath + "/grafix");
            grafixreader.Close();
        }
        catch (System.Exception e)
        {
            grafixwriter = new StreamWriter(Application.persistentDataPath + "/grafix");
            grafixwriter.WriteLine("1");
            grafixwriter.Close();
        }
        try
        {
            sfxreader = new StreamReader(Application.persistentDataPath + "/sfx");
            sfxreader.Close();
        }
        catch (System.Exception e)
        {
            sfxwriter = new StreamWriter(Application.persistentDataPath + "/sfx");
            sfxwriter.WriteLine("0.5");
            sfxwriter.Close();
        }
        try
        {
            bgreader = new StreamReader(Application.persistentDataPath + "/bgvol");
            bgreader.Close();
        }
        catch (System.Exception e)
        {
            bgwriter = new StreamWriter(Application.persistentDataPath + "/bgvol");
            bgwriter.WriteLine("0.5");
            bgwriter.Close();
        }
        try
        {
            touchsensereader = new StreamReader(Application.persistentDataPath + "/touchsensereader");
            touchsensereader.Close();
        }
        catch (System.Exception e)
        {

            touchsensewriter = new StreamWriter(Application.persistentDataPath + "/touchsensereader");
            touchsensewriter.WriteLine("0.05");
            touchsensewriter.Close();
        }
		try
		{
			camreader = new StreamReader(Application.persistentDataPath + "/camreader");
			camreader.Close();
		}
		catch (System.Exception e)
		{
			camwriter = new StreamWriter(Application.persistentDataPath + "/camreader");
			camwriter.WriteLine("0");
			camwriter.Close();
		}
    }
	
	// Update is called once per frame
	void Update () 
    {
        try
        {
            grafixreader = new StreamReader(Application.persistentDataPath + "/grafix");
            // Convert.ToInt16 accepts the trailing newline that WriteLine leaves, so a file
            // holding "1" and a newline yields level 1. The true argument also applies costly
            // quality changes.
            int grafixvalue = System.Convert.ToInt16(grafixreader.ReadToEnd());
            gfxslider.value = grafixvalue;
            QualitySettings.SetQualityLevel(grafixvalue, true);
            grafixreader.Close();
        }
        catch (System.Exception e)
        {
            // Any failure here, including contents that cannot be parsed, closes the reader and
            // rewrites the file with level 1, so the next frame can read it again.
            Debug.Log(e);
            if (grafixreader != null) grafixreader.Close();
            grafixwriter = new StreamWriter(Application.persistentDataPath + "/grafix");
            grafixwriter.WriteLine("1");
            grafixwriter.Close();
        }
        try
        {
            sfxreader = new StreamReader(Application.persistentDataPath + "/sfx");
            // float.Parse uses the current culture, which is the same culture Convert.ToString
            // uses when the handler writes the value.
            float sound = float.Parse(sfxreader.ReadToEnd());
            sfxslider.value = sound;
            sfxreader.Close();
        }
        catch (System.Exception e)
        {
            // Unlike the graphics case, a bad volume file is left as it is, and the slider keeps
            // its last value.
            if (sfxreader != null) sfxreader.Close();
        }
        try
        {
            bgreader = new StreamReader(Application.persistentDataPath + "/bgvol");
            float bgsound = float.Parse(bgreader.ReadToEnd());
            bgsfxslider.value = bgsound;
            bgreader.Close();
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            if (bgreader != null) bgreader.Close();
        }
        try
        {
            touchsensereader = new StreamReader(Application.persistentDataPath + "/touchsensereader");
            float newtouchsense = float.Parse(touchsensereader.ReadToEnd());
            touchsenseslider.value = newtouchsense;
            touchsensereader.Close();
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            if (touchsensereader != null) touchsensereader.Close();
        }
		try
		{
			camreader = new StreamReader(Application.persistentDataPath + "/camreader");
			int camvalue = 
				System.Convert.ToInt16(camreader.ReadToEnd());
			// Zero means off and any other number means on. camcontroller writes 1 or 0.
			if(camvalue==0)
			{
				camtoggle.isOn = false;
			}
			else
			{
				camtoggle.isOn = true;
			}
			camreader.Close();
		}
		catch (System.Exception e)
		{
			
			if (camreader != null) camreader.Close();
		}
    }
    public void grafixlevelmethod ()
    {
        // The reader is closed before the writer reopens the file. Closing a StreamReader that is
        // already closed has no effect.
        grafixreader.Close();
        grafixwriter = new StreamWriter(Application.persistentDataPath + "/grafix");
        // Convert.ToInt16 rounds the slider value to the nearest whole number, with ties going to
        // the even number, so 2.5 becomes level 2. The same level goes to the file and to
        // QualitySettings.
        grafixwriter.WriteLine(System.Convert.ToInt16(gfxslider.value));
        QualitySettings.SetQualityLevel(System.Convert.ToInt16(gfxslider.value), true);
        grafixwriter.Close();
    }
    public void sfxvol ()
    {
        sfxreader.Close();
        sfxwriter = new StreamWriter(Application.persistentDataPath + "/sfx");
        sfxwriter.WriteLine(System.Convert.ToString(sfxslider.value));
        sfxwriter.Close();
    }
    public void bgvol ()
    {
        bgreader.Close();
        bgwriter = new StreamWriter(Application.persistentDataPath + "/bgvol");
        bgwriter.WriteLine(System.Convert.ToString(bgsfxslider.value));
        bgwriter.Close();
    }
    public void touchsensemethod ()
    {
        touchsensereader.Close();
        touchsensewriter = new StreamWriter(Application.persistentDataPath + "/touchsensereader");
        touchsensewriter.WriteLine(System.Convert.ToString(touchsenseslider.value)); 
        touchsensewriter.Close();
    }
	public void camcontroller ()
	{
		camreader.Close ();
		camwriter = new StreamWriter (Application.persistentDataPath + "/camreader");
		// Convert.ToInt16 turns the toggle state into 1 for on and 0 for off.
		camwriter.WriteLine (System.Convert.ToInt16(camtoggle.isOn));
		camwriter.Close ();
	}
    public void savegame()
    {

    }
}
