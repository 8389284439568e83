/*
 * When this object's particles hit something, Extinguish is called on every collider in the
 * collision events that has an ExtinguishableFire component.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParticleCollision : MonoBehaviour
{
    private ParticleSystem m_ParticleSystem;
    /// <summary>
    /// This list is reused for every collision call, so no new list is allocated each time.
    /// </summary>
    private List<ParticleCollisionEvent> m_CollisionEvents = new List<ParticleCollisionEvent>();

    // Start is called before the first frame update
    void Start()
    {
        m_ParticleSystem = GetComponent<ParticleSystem>();
    }

    void OnParticleCollision(GameObject other)
    {
        // Fills the list and returns how many events are valid; the loop reads only that many
        // entries.
        var numCollisionEvents = m_ParticleSystem.GetCollisionEvents(other, m_CollisionEvents);

        for (var i = 0; i < numCollisionEvents; i++)
        {
            var collider = m_CollisionEvents[i].colliderComponent;

            // Colliders without an ExtinguishableFire are skipped by the null check below.
            var fire = collider.GetComponent<ExtinguishableFire>();

            if (fire != null)
            {
                fire.Extinguish();
            }
        }
    }
}
