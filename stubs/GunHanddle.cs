// Stand-in for the shooter kit's GunHanddle (the kit can't be had; written from its callers): the
// guns beside FPSController, one out at a time, the scope on the camera, and the shot.
using System;
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public GameObject[] Guns;
	public Camera MainCamera;
	public float NormalFOV = 60f, ScopeFOV = 30f, MinFOV = 10f, MaxFOV = 50f, ZoomStep = 5f;
	public int Damage = 40;
	public float HitForce = 100f;
	int gun;
	bool zoomed;

	// Fires a bullet from here along where the body faces.
	public void Shoot()
	{
		AS_Bullet bullet = new GameObject("bullet").AddComponent<AS_Bullet>();
		bullet.transform.position = transform.position;
		bullet.transform.eulerAngles = transform.eulerAngles;
		bullet.Damage = Damage;
		bullet.HitForce = HitForce;
	}

	public void Zoom()
	{
		zoomed = !zoomed;
		MainCamera.fieldOfView = zoomed ? ScopeFOV : NormalFOV;
	}

	// +1 zooms the scope in, -1 out, within its bounds.
	public void ZoomAdjust(int direction)
	{
		ScopeFOV = Math.Clamp(ScopeFOV - direction * ZoomStep, MinFOV, MaxFOV);
		if (zoomed)
			MainCamera.fieldOfView = ScopeFOV;
	}

	// The next gun comes out unzoomed.
	public void SwitchGun()
	{
		Guns[gun].SetActive(false);
		gun = (gun + 1) % Guns.Length;
		Guns[gun].SetActive(true);
		if (zoomed)
			Zoom();
	}
}
