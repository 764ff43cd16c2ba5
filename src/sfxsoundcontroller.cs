/*
 * Starts an audio source at the volume saved in the effects file, and writes a 0.5 default file
 * when reading fails.
 */
using UnityEngine;
using System.IO;
public class sfxsoundcontroller : MonoBehaviour {
    TextWriter sfxwriter;
    TextReader sfxreader;
    public AudioSource audio;

	// Use this for initialization
	void Start () 
    {
        try
        {
            sfxreader = new StreamReader(Application.persistentDataPath + "/sfx");
            float sound = float.Parse(sfxreader.ReadToEnd());
            audio.volume = sound;
            audio.Play();
            sfxreader.Close();
        }
        catch(System.Exception e)
        {
            // If reading or parsing fails, the source is not played here, and only the default
            // file is written.
            if (sfxreader != null) sfxreader.Close();
            sfxwriter = new StreamWriter(Application.persistentDataPath + "/sfx");
            sfxwriter.WriteLine("0.5");
            sfxwriter.Close();
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
