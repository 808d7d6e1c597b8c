namespace AztecPieces.PieceManager
{
    using System.Collections.Generic;
    using System.Linq;
    using HarmonyLib;
    using UnityEngine;

    /// <summary>
    /// Swaps shaders and marked materials of the registered objects for the game's own, once the
    /// game's materials and shaders are loaded. Objects not registered keep theirs.
    /// </summary>
    [HarmonyPatch(typeof(ZNetScene), "Awake")]
    public static class MaterialReplacer
    {
        public enum ShaderType { PieceShader }

        private static readonly Dictionary<ShaderType, string> shaderNames = new Dictionary<ShaderType, string> { [ShaderType.PieceShader] = "Custom/Piece" };
        private static readonly List<(GameObject gameObject, ShaderType shaderType)> shaderSwaps = new List<(GameObject, ShaderType)>();
        private static readonly List<(GameObject gameObject, bool useMockMarker)> materialSwaps = new List<(GameObject, bool)>();

        public static void RegisterGameObjectForShaderSwap(GameObject gameObject, ShaderType shaderType) => shaderSwaps.Add((gameObject, shaderType));

        /// <summary>Materials named with the marker ("JVLmock_" when the flag is set, else "_REPLACE_") become the game's material of the name after it.</summary>
        public static void RegisterGameObjectForMatSwap(GameObject gameObject, bool useMockMarker) => materialSwaps.Add((gameObject, useMockMarker));

        private static void Postfix()
        {
            foreach ((GameObject gameObject, ShaderType shaderType) in shaderSwaps)
            {
                Shader shader = Shader.Find(shaderNames[shaderType]);
                foreach (Material material in gameObject.GetComponentsInChildren<Renderer>().SelectMany(renderer => renderer.sharedMaterials)) material.shader = shader;
            }

            Material[] gameMaterials = Resources.FindObjectsOfTypeAll<Material>();
            foreach ((GameObject gameObject, bool useMockMarker) in materialSwaps)
            {
                string marker = useMockMarker ? "JVLmock_" : "_REPLACE_";
                foreach (Renderer renderer in gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.sharedMaterials = renderer.sharedMaterials.Select(material => !material.name.StartsWith(marker) ? material
                        : gameMaterials.FirstOrDefault(gameMaterial => gameMaterial.name == material.name.Substring(marker.Length)) ?? material).ToArray();
                }
            }
        }
    }
}
