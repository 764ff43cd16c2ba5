// Stand-in for Unity's UI controls (not Unity's code): the values a slider and a toggle hold.
namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn;
	}
}
