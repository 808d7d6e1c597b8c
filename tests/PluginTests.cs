/*
 * Checks what the plug-in leaves in a loaded main scene. The checks cover the Hammer's menu order
 * and each piece's name, cost, category and station. They also cover the game's stone effects, the
 * shader and material swaps, and the base areas of a placed pyramid. Every test reads the same
 * plug-in instance and the static instances of the last scene load, which is why the tests run one
 * at a time.
 */
using System;
using System.Linq;
using BepInEx;
using BepInEx.Bootstrap;
using UnityEngine;
using Xunit;

// The plug-in is loaded once per process, as BepInEx does; the tests share it and its scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
    private static readonly BaseUnityPlugin Plugin;

    /// <summary>
    /// A static constructor runs once per process, so the plug-in DLLs beside the test assembly are
    /// loaded and woken only once.
    /// </summary>
    static PluginTests()
    {
        Chainloader.Start(AppContext.BaseDirectory);
        MainScene.Load();
        Plugin = Chainloader.ManagerObject.GetComponent<BaseUnityPlugin>();
    }

    private static GameObject[] Hammer() =>
        ObjectDB.instance.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces.m_pieces.ToArray();

    private static Piece Piece(string prefabName) => ZNetScene.instance.GetPrefab(prefabName).GetComponent<Piece>();

    private static void AssertPiece(string prefabName, string name, string item, int amount, bool recover, Piece.PieceCategory category, string station)
    {
        Piece piece = Piece(prefabName);
        Assert.Equal(name, Localization.instance.Localize(piece.m_name));
        Piece.Requirement cost = Assert.Single(piece.m_resources);
        Assert.Equal((item, amount, recover), (cost.m_resItem.gameObject.name, cost.m_amount, cost.m_recover));
        Assert.Equal(category, piece.m_category);
        Assert.Equal(station, piece.m_craftingStation.gameObject.name);
    }

    [Fact]
    public void TheTempleSetAndTheCobbleFloorsReachTheHammerInCallOrderOnce()
    {
        // Loads the scene a second time so ObjectDB wakes again; the menu must still list each
        // piece once.
        MainScene.Load();
        string[] names = Hammer().Select(prefab => prefab.name).ToArray();
        // Both counts are 74 only if no name repeats.
        Assert.Equal(74, names.Distinct().Count());
        Assert.Equal(74, names.Length);
        Assert.Equal(new[] { "AztecAltar", "AztecArchSmall1" }, names.Take(2));
        // Skipping 69 of 74 leaves the last five: the temple set's last piece followed by the four
        // cobble floors.
        Assert.Equal(new[] { "AztecRoof1", "CobbleFloor1", "CobbleFloor2", "CobbleFloor3", "CobbleFloor4" }, names.Skip(69));

        AssertPiece("AztecAltar", "Aztec Altar", "Stone", 5, true, global::Piece.PieceCategory.Building, "piece_stonecutter");
        AssertPiece("AztecColumnBase1", "Aztec Column 1", "Stone", 5, true, global::Piece.PieceCategory.Building, "piece_stonecutter");
        AssertPiece("AztecColumn1", "Aztec Column 1", "Stone", 5, true, global::Piece.PieceCategory.Building, "piece_stonecutter");
        // Both show the same English text, yet their "$" tokens must stay distinct.
        Assert.NotEqual(Piece("AztecColumnBase1").m_name, Piece("AztecColumn1").m_name);
        AssertPiece("AztecStatue10", "Aztec Statue 10", "Stone", 5, true, global::Piece.PieceCategory.Building, "piece_stonecutter");
        AssertPiece("AztecWell", "Aztec Well", "Stone", 5, true, global::Piece.PieceCategory.Misc, "piece_stonecutter");
        AssertPiece("AztecRoof1", "Aztec Roof 1", "Wood", 5, true, global::Piece.PieceCategory.Building, "piece_workbench");
        AssertPiece("CobbleFloor4", "Cobble Floor 4", "Stone", 5, true, global::Piece.PieceCategory.Misc, "piece_stonecutter");
        // No config entries were bound, so the costs and settings checked above are the values set
        // in code.
        Assert.Equal(0, Plugin.Config.Count);
    }

    [Fact]
    public void EveryPieceGetsTheScenesStoneEffects()
    {
        // A name appears only where the effect prefab is the scene's own object under that name;
        // any other object yields null and fails the comparison.
        string[] Effects(EffectList effects) => effects.m_effectPrefabs.Select(effect => effect.m_prefab).Select(prefab => ZNetScene.instance.GetPrefab(prefab.name) == prefab ? prefab.name : null).ToArray();
        Assert.All(Hammer(), prefab =>
        {
            Assert.Equal(new[] { "vfx_Place_stone_wall_2x1", "sfx_build_hammer_stone" }, Effects(prefab.GetComponent<Piece>().m_placeEffect));
            Assert.Equal(new[] { "vfx_RockHit", "sfx_rock_hit" }, Effects(prefab.GetComponent<WearNTear>().m_hitEffect));
            Assert.Equal(new[] { "vfx_RockHit", "sfx_rock_destroyed" }, Effects(prefab.GetComponent<WearNTear>().m_destroyedEffect));
        });
    }

    [Fact]
    public void OnlyTheRegisteredPiecesGetTheGamesShaderAndMaterial()
    {
        Material Material(string prefabName) => ZNetScene.instance.GetPrefab(prefabName).GetComponent<Renderer>().sharedMaterials.Single();
        Assert.All(new[] { "AztecCircleWallDeco", "AztecSerpentWallDeco", "AztecFloorLarge", "AztecFloor1", "AztecStair" },
            prefabName => Assert.Same(Shader.Find("Custom/Piece"), Material(prefabName).shader));
        // The altar is not registered for a swap, so it keeps the bundle's own shader.
        Assert.Equal("Standard", Material("AztecAltar").shader.name);
        // Same, not Equal: the renderer must hold the game's loaded RoofShingles object itself.
        Assert.Same(Resources.FindObjectsOfTypeAll<Material>().Single(material => material.name == "RoofShingles"), Material("AztecRoof1"));
    }

    [Fact]
    public void EachPlacedPyramidMarksItsCollidersAsThePlayersBase()
    {
        GameObject prefab = ZNetScene.instance.GetPrefab("AztecPyramid");
        // Instantiating wakes the copy's ZoneEffects, which adds the areas. The prefab asset is
        // never woken, so it must stay without any.
        GameObject placed = UnityEngine.Object.Instantiate(prefab);
        Assert.All(new[] { "new/collider", "worn/collider", "broken/collider" }, collider =>
        {
            Assert.Equal(EffectArea.Type.PlayerBase, Assert.Single(placed.transform.Find(collider).gameObject.GetComponents<EffectArea>()).m_type);
            Assert.Empty(prefab.transform.Find(collider).gameObject.GetComponents<EffectArea>());
        });
    }
}
