/*
 * Reacts to a bullet hitting a body part: damages the root object's Status, stops its agent and
 * plays a hit animation.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter
{

    public Animation anim;
    public NavMeshAgent agent;

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        if (RootObject.GetComponent<Status>())
        {
            // Random.Range(0, 2) on ints yields 0 or 1.
            RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));
            agent.speed = 0;
            anim.Play("Getting_Hypershot");
            Destroy(gameObject, 3f);
        }
        AddAudio(hit.point);

        base.OnHit(hit, bullet);
    }
}
