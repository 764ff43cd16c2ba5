// Stand-in for the shooter kit's AS_BulletHiter (the kit can't be had; written from its callers):
// what a bullet meets, the root object it belongs to and its hit sound.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	public GameObject RootObject;
	public AudioSource HitSound;

	// Plays the hit sound where the bullet struck.
	public void AddAudio(Vector3 point)
	{
		HitSound.transform.position = point;
		HitSound.Play();
	}

	// Ends the bullet.
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		Destroy(bullet.gameObject);
	}
}
