/*
 * When BepInEx wakes the plug-in, it registers its build pieces first and then applies every
 * Harmony patch in the assembly, so the ZNetScene and ObjectDB wake hooks act on those pieces.
 */
namespace AztecPieces
{
    using AztecPieces.PieceManager;
    using BepInEx;
    using HarmonyLib;

    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class AztecPiecesPlugin : BaseUnityPlugin
    {
        internal const string ModName = "AztecPieces";
        internal const string ModVersion = "1.0.0";
        internal const string ModGUID = "AztecPieces";

        private void Awake()
        {
            Pieces.InitBuildPieces();
            Pieces.InitCobblePieces();
            new Harmony(ModGUID).PatchAll();
        }
    }
}
