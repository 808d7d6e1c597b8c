/*
 * Turns prefabs from asset bundles embedded in the plug-in's DLL into hammer build pieces. Making
 * a BuildPiece loads its prefab and appends it to a shared static list, whose order later sets the
 * menu order. Two Harmony postfixes then read that list. After ZNetScene wakes, they register each
 * prefab with the scene by name. After ObjectDB wakes, they apply each piece's category, station
 * and costs and append it to the Hammer's piece table. The ObjectDB step looks up crafting
 * stations through ZNetScene.instance, so the scene must have woken first.
 */
namespace AztecPieces.PieceManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using BepInEx;
    using BepInEx.Bootstrap;
    using BepInEx.Configuration;
    using HarmonyLib;
    using UnityEngine;

    public enum BuildPieceCategory { Misc, Building, Furniture }

    public enum CraftingTable { Workbench, StoneCutter }

    /// <summary>
    /// A piece from an asset bundle embedded in the plug-in. Its settings are applied when the game's
    /// ObjectDB wakes, and it joins the Hammer's build menu in the order the pieces were made.
    /// </summary>
    [HarmonyPatch]
    public class BuildPiece
    {
        /// <summary>When true, a piece's category, station and costs are entries of the plug-in's config file.</summary>
        public static bool ConfigurationEnabled = true;

        /// <summary>
        /// Shared by every plug-in piece, in construction order, and never cleared, so the
        /// postfixes see every piece made so far.
        /// </summary>
        private static readonly List<BuildPiece> registeredPieces = new List<BuildPiece>();
        /// <summary>
        /// Keyed by bundle file name, so later pieces from the same file reuse the loaded bundle.
        /// </summary>
        private static readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();
        private static readonly Dictionary<CraftingTable, string> stationPrefabs = new Dictionary<CraftingTable, string>
        {
            [CraftingTable.Workbench] = "piece_workbench",
            [CraftingTable.StoneCutter] = "piece_stonecutter",
        };

        public readonly GameObject Prefab;
        public readonly PieceName Name;
        public readonly PieceCosts RequiredItems = new PieceCosts();
        public readonly PieceSetting<BuildPieceCategory> Category = new PieceSetting<BuildPieceCategory>();
        public readonly PieceSetting<CraftingTable> Crafting = new PieceSetting<CraftingTable>();

        /// <summary>Unity loads a bundle only once, so each bundle file is read the first time it is named.</summary>
        public BuildPiece(string assetBundleFileName, string prefabName, string folderName)
        {
            if (!bundles.TryGetValue(assetBundleFileName, out AssetBundle bundle))
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                // Single throws unless exactly one embedded resource ends with "folder.file"; for
                // example folderName "assets" and file "aztec" match a resource ending
                // "assets.aztec".
                string resource = assembly.GetManifestResourceNames().Single(name => name.EndsWith($"{folderName}.{assetBundleFileName}"));
                bundles[assetBundleFileName] = bundle = AssetBundle.LoadFromStream(assembly.GetManifestResourceStream(resource));
            }
            Prefab = bundle.LoadAsset<GameObject>(prefabName);
            Name = new PieceName(Prefab);
            registeredPieces.Add(this);
        }

        /// <summary>
        /// ZNetScene.Awake has already filled its name table from m_prefabs when this runs, so each
        /// prefab goes into both. With only m_prefabs, GetPrefab would not find it.
        /// </summary>
        [HarmonyPatch(typeof(ZNetScene), "Awake"), HarmonyPostfix]
        private static void AddToScene(ZNetScene __instance, Dictionary<int, GameObject> ___m_namedPrefabs)
        {
            foreach (BuildPiece piece in registeredPieces)
            {
                __instance.m_prefabs.Add(piece.Prefab);
                // Keyed by the same stable hash of the name that GetPrefab computes, so a lookup
                // by the prefab's name finds it.
                ___m_namedPrefabs[piece.Prefab.name.GetStableHashCode()] = piece.Prefab;
            }
        }

        [HarmonyPatch(typeof(ObjectDB), "Awake"), HarmonyPostfix]
        private static void AddToHammer(ObjectDB __instance)
        {
            List<GameObject> hammerPieces = __instance.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces.m_pieces;
            foreach (BuildPiece piece in registeredPieces)
            {
                piece.ApplySettings(__instance);
                // ObjectDB wakes again on every scene load, but the Hammer's piece list is the
                // same shared asset, so without this check each load would append the pieces
                // again.
                if (!hammerPieces.Contains(piece.Prefab)) hammerPieces.Add(piece.Prefab);
            }
        }

        private void ApplySettings(ObjectDB objectDB)
        {
            // The values set in code are the defaults. With configuration on, Bind returns the
            // value saved in the file under the prefab's section, else that default.
            BuildPieceCategory category = Category.Value;
            CraftingTable table = Crafting.Value;
            string costs = RequiredItems.ToString();
            if (ConfigurationEnabled)
            {
                ConfigFile config = Chainloader.ManagerObject.GetComponents<BaseUnityPlugin>().First(plugin => plugin.GetType().Assembly == typeof(BuildPiece).Assembly).Config;
                category = config.Bind(Prefab.name, "Category", category).Value;
                table = config.Bind(Prefab.name, "Crafting Station", table).Value;
                costs = config.Bind(Prefab.name, "Crafting Costs", costs).Value;
            }

            Piece piece = Prefab.GetComponent<Piece>();
            // Converts by member name, so each BuildPieceCategory needs a game category of the
            // same name; for example Furniture becomes Piece.PieceCategory.Furniture, and an
            // unmatched name throws.
            piece.m_category = (Piece.PieceCategory)Enum.Parse(typeof(Piece.PieceCategory), category.ToString());
            piece.m_craftingStation = ZNetScene.instance.GetPrefab(stationPrefabs[table]).GetComponent<CraftingStation>();
            List<Piece.Requirement> requirements = new List<Piece.Requirement>();
            // "Stone:5:True,Wood:2:False" gives two entries, each split into item, amount and
            // recover flag. An empty string gives no entries, and the piece costs nothing.
            foreach (string[] cost in costs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(cost => cost.Split(':')))
            {
                // An item the game lacks is logged and skipped rather than failing the whole
                // piece.
                ItemDrop item = objectDB.GetItemPrefab(cost[0])?.GetComponent<ItemDrop>();
                if (item == null) Debug.LogWarning($"{Prefab.name}: the game has no item {cost[0]}, so it is left out of the costs.");
                else requirements.Add(new Piece.Requirement { m_resItem = item, m_amount = int.Parse(cost[1]), m_recover = bool.Parse(cost[2]) });
            }
            // Replaces the costs outright on every ObjectDB wake, so the current settings win each
            // time.
            piece.m_resources = requirements.ToArray();
        }
    }

    /// <summary>The piece's name: a "$" token made from the prefab name, shown in the game's language.</summary>
    public class PieceName
    {
        private readonly GameObject prefab;

        public PieceName(GameObject prefab) => this.prefab = prefab;

        public void English(string text)
        {
            // For prefab "AztecAltar" the name becomes "$AztecAltar". The word is stored without
            // the "$", which Localize strips before its lookup, so it shows "Aztec Altar".
            prefab.GetComponent<Piece>().m_name = "$" + prefab.name;
            Localization.instance.AddWord(prefab.name, text);
        }
    }

    /// <summary>The cost lines, kept as "item:amount:recover" joined by ',', the form the config shows.</summary>
    public class PieceCosts
    {
        private readonly List<string> costs = new List<string>();

        /// <summary>
        /// bool formats as "True" or "False", which bool.Parse in ApplySettings reads back.
        /// </summary>
        public void Add(string item, int amount, bool recover) => costs.Add($"{item}:{amount}:{recover}");

        public override string ToString() => string.Join(",", costs);
    }

    /// <summary>
    /// Until Set is called, Value is default(T), the first enum member: Misc for the category and
    /// Workbench for the station.
    /// </summary>
    public class PieceSetting<T>
    {
        public T Value { get; private set; }

        public void Set(T value) => Value = value;
    }
}
