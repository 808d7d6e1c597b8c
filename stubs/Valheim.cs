// Stand-in for the game Valheim, which can't be had here: only the members of its classes that the plug-in
// and the example call, in the global namespace as in the game, plus MainScene.Load(), which starts a main
// scene holding the game's own prefabs that the plug-in names. Nothing is drawn, played or spawned.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Piece : MonoBehaviour
{
    public enum PieceCategory { Misc, Building, Furniture }

    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount;
        public bool m_recover;
    }

    public string m_name = "";
    public PieceCategory m_category;
    public CraftingStation m_craftingStation;
    public Requirement[] m_resources = new Requirement[0];
    public EffectList m_placeEffect = new EffectList();
}

public class WearNTear : MonoBehaviour
{
    public EffectList m_hitEffect = new EffectList();
    public EffectList m_destroyedEffect = new EffectList();
}

public class EffectList
{
    public class EffectData
    {
        public GameObject m_prefab;
    }

    public EffectData[] m_effectPrefabs = new EffectData[0];
}

public class EffectArea : MonoBehaviour
{
    [Flags]
    public enum Type { PlayerBase = 1 }

    public Type m_type;
}

public class CraftingStation : MonoBehaviour { }

public class PieceTable : MonoBehaviour
{
    public List<GameObject> m_pieces = new List<GameObject>();
}

public class ItemDrop : MonoBehaviour
{
    public class ItemData
    {
        public class SharedData
        {
            public PieceTable m_buildPieces;
        }

        public SharedData m_shared = new SharedData();
    }

    public ItemData m_itemData = new ItemData();
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;

    public List<GameObject> m_items = new List<GameObject>();

    private void Awake() => instance = this;

    public GameObject GetItemPrefab(string name) => m_items.FirstOrDefault(item => item.name == name);
}

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;

    public List<GameObject> m_prefabs = new List<GameObject>();
    private readonly Dictionary<int, GameObject> m_namedPrefabs = new Dictionary<int, GameObject>();

    private void Awake()
    {
        instance = this;
        foreach (GameObject prefab in m_prefabs) m_namedPrefabs[prefab.name.GetStableHashCode()] = prefab;
    }

    public GameObject GetPrefab(string name) => m_namedPrefabs.TryGetValue(name.GetStableHashCode(), out GameObject prefab) ? prefab : null;
}

/// <summary>The game's texts, in English only.</summary>
public class Localization
{
    private readonly Dictionary<string, string> m_words = new Dictionary<string, string>();

    public static Localization instance { get; } = new Localization();

    public void AddWord(string key, string value) => m_words[key] = value;

    /// <summary>The word for a "$key" token, else the text as it is.</summary>
    public string Localize(string text) => text.StartsWith("$") && m_words.TryGetValue(text.Substring(1), out string word) ? word : text;
}

public static class StringExtensionMethods
{
    /// <summary>A hash that stays the same across runs and machines (FNV-1a over the characters).</summary>
    public static int GetStableHashCode(this string text)
    {
        unchecked
        {
            int hash = (int)2166136261;
            foreach (char character in text) hash = (hash ^ character) * 16777619;
            return hash;
        }
    }
}

/// <summary>The game's main scene. Its prefabs are the game's assets, made once; each Load starts the scene anew.</summary>
public static class MainScene
{
    private static readonly List<GameObject> items = new[] { "Stone", "Wood", "Hammer" }.Select(name => Asset(name, typeof(ItemDrop))).ToList();

    private static readonly List<GameObject> prefabs = items
        .Concat(new[] { "piece_workbench", "piece_stonecutter" }.Select(name => Asset(name, typeof(CraftingStation))))
        .Concat(new[] { "vfx_Place_stone_wall_2x1", "sfx_build_hammer_stone", "vfx_RockHit", "sfx_rock_hit", "sfx_rock_destroyed" }.Select(name => Asset(name)))
        .ToList();

    static MainScene()
    {
        items[2].GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces = Asset("_HammerPieceTable", typeof(PieceTable)).GetComponent<PieceTable>();
        new Material(new Shader { name = "Custom/Piece" }) { name = "RoofShingles" };
    }

    public static void Load()
    {
        GameObject main = new GameObject("_GameMain");
        main.SetActive(false);
        main.AddComponent<ZNetScene>().m_prefabs = new List<GameObject>(prefabs);
        main.AddComponent<ObjectDB>().m_items = new List<GameObject>(items);
        main.SetActive(true);
    }

    private static GameObject Asset(string name, params Type[] components)
    {
        GameObject asset = new GameObject(name) { isAsset = true };
        foreach (Type component in components) asset.AddComponent(component);
        return asset;
    }
}
