// Stand-in for the shooter kit's Status (the kit can't be had; written from its callers): an
// animal's health; at zero it is dead.
using System;
using UnityEngine;

public class Status : MonoBehaviour
{
	public int hp = 100;

	// The force and the hit variant are the kit's; this stand-in only takes the damage off.
	public void ApplyDamage(int damage, Vector3 force, int variant)
	{
		hp = Math.Max(hp - damage, 0);
	}
}
