/*
 * After the scene's ZNetScene wakes, gives each prefab listed in PrefabsToSet new place, hit and
 * destroy effect lists. The lists are built from five of the game's stone effect prefabs, found by
 * name in that scene.
 */
namespace AztecPieces.SpecialEffects
{
    using System.Collections.Generic;
    using System.Linq;
    using HarmonyLib;
    using UnityEngine;

    /// <summary>Gives every listed piece the game's stone place, hit and destroy effects.</summary>
    [HarmonyPatch(typeof(ZNetScene), "Awake")]
    public static class EffectManager
    {
        public static readonly List<GameObject> PrefabsToSet = new List<GameObject>();

        private static void Postfix(ZNetScene __instance)
        {
            GameObject[] effects = new[] { "vfx_Place_stone_wall_2x1", "sfx_build_hammer_stone", "vfx_RockHit", "sfx_rock_hit", "sfx_rock_destroyed" }
                .Select(__instance.GetPrefab).ToArray();
            // If any of the five prefabs is missing, no piece is changed at all, rather than
            // getting partial lists.
            if (effects.Contains(null)) return;
            foreach (GameObject prefab in PrefabsToSet)
            {
                prefab.GetComponent<Piece>().m_placeEffect = Effects(effects[0], effects[1]);
                WearNTear wearNTear = prefab.GetComponent<WearNTear>();
                wearNTear.m_hitEffect = Effects(effects[2], effects[3]);
                // The destroy effect reuses the rock-hit visual with its own sound.
                wearNTear.m_destroyedEffect = Effects(effects[2], effects[4]);
            }
        }

        /// <summary>
        /// Each call builds a new list and array, so no two pieces or fields share one.
        /// </summary>
        private static EffectList Effects(params GameObject[] prefabs) =>
            new EffectList { m_effectPrefabs = prefabs.Select(prefab => new EffectList.EffectData { m_prefab = prefab }).ToArray() };
    }
}
