using UnityEngine;
using UnityEngine.UI;
public class monosoundcontroller : MonoBehaviour
{
    public AudioSource soundtrack;
    public Slider slider;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Volume follows the slider every frame, so the slider's range sets the audible range.
        soundtrack.volume = slider.value;
    }
}
