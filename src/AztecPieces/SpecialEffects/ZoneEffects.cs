namespace AztecPieces.SpecialEffects
{
    using UnityEngine;

    /// <summary>
    /// Marks the area of its collider as the player's base. Awake runs on each placed copy of the
    /// prefab, not on the prefab asset, so each placed piece gets an area of its own.
    /// </summary>
    public class ZoneEffects : MonoBehaviour
    {
        private void Awake()
        {
            gameObject.AddComponent<EffectArea>().m_type = EffectArea.Type.PlayerBase;
        }
    }
}
