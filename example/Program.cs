// The host's part: BepInEx loads the plug-ins in this folder, the game's main scene starts, and the
// hammer's build menu is printed as a player would see it, then one placed pyramid's area effects.
using System;
using System.Linq;
using BepInEx.Bootstrap;
using UnityEngine;

Chainloader.Start(AppContext.BaseDirectory);
MainScene.Load();

foreach (GameObject prefab in ObjectDB.instance.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces.m_pieces)
{
    Piece piece = prefab.GetComponent<Piece>();
    string costs = string.Join(", ", piece.m_resources.Select(cost => $"{cost.m_amount} {cost.m_resItem.gameObject.name}{(cost.m_recover ? "" : " (not recovered)")}"));
    string placeEffects = string.Join(" + ", piece.m_placeEffect.m_effectPrefabs.Select(effect => effect.m_prefab.name));
    Console.WriteLine($"{Localization.instance.Localize(piece.m_name)} ({prefab.name}): {piece.m_category}, at {piece.m_craftingStation.gameObject.name}, costs {costs}; " +
                      $"place effects {placeEffects}; shader {prefab.GetComponent<Renderer>().sharedMaterials[0].shader.name}");
}

GameObject pyramid = UnityEngine.Object.Instantiate(ZNetScene.instance.GetPrefab("AztecPyramid"));
foreach (string collider in new[] { "new/collider", "worn/collider", "broken/collider" })
{
    Console.WriteLine($"Placed AztecPyramid, {collider}: area {pyramid.transform.Find(collider).gameObject.GetComponent<EffectArea>().m_type}");
}
