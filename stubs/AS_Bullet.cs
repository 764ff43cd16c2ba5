// Stand-in for the shooter kit's AS_Bullet (the kit can't be had; written from its callers): on
// its first frame it casts along its forward, hands the hit to the AS_BulletHiter it meets, and is gone.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public int Damage;
	public float HitForce;

	void Update()
	{
		RaycastHit hit;
		AS_BulletHiter hiter = Physics.Raycast(transform.position, transform.forward, out hit) ? hit.collider.GetComponent<AS_BulletHiter>() : null;
		if (hiter)
			hiter.OnHit(hit, this);
		else
			Destroy(gameObject);
	}
}
