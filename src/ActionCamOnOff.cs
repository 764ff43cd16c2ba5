/*
 * Reads a number from a saved file in the app's persistent data folder on start, and activates
 * ActionCam only if that number is nonzero.
 */
using System.IO;
using System;
using UnityEngine;

public class ActionCamOnOff : MonoBehaviour
{

    public GameObject ActionCam;
    TextReader camreader;
    TextWriter camwriter;

    // Use this for initialization
    void Start()
    {
        try
        {
            camreader = new StreamReader(Application.persistentDataPath + "/camreader");
            int camval = Convert.ToInt16(camreader.ReadToEnd());
            Debug.Log("Camval " + camval);
            if (camval == 0)
                ActionCam.SetActive(false);
            else
                ActionCam.SetActive(true);
            camreader.Close();
        }
        catch (Exception e)
        {
            Debug.Log(e);
            // A missing, empty or non-numeric file lands here and leaves ActionCam unchanged; the
            // reader exists only if opening the file succeeded.
            if (camreader != null) camreader.Close();
        }
    }


    // Update is called once per frame
    void Update()
    {

    }

}
