/*
 * Registers the mod's build pieces with the PieceManager library. Each block loads one prefab by
 * name from the "assets" folder of the "aztecbuildbundle" asset bundle. It then gives the piece an
 * English display name, a material cost, a build-menu category and a crafting station, and appends
 * the prefab to EffectManager's static PrefabsToSet list. A few prefabs are also registered with
 * MaterialReplacer for a shader or material swap, and the pyramid prefab gets ZoneEffects
 * components on three collider children. Only InitBuildPieces sets
 * BuildPiece.ConfigurationEnabled, so the cobble pieces see that setting only if InitBuildPieces
 * has already run.
 */
namespace AztecPieces.PieceManager
{
    using UnityEngine;
    using BepInEx;
    using PieceManager;
    using AztecPieces.SpecialEffects;

    /// <summary>
    /// Has no fields of its own. Both methods work only by calling PieceManager's BuildPiece API
    /// and the static members of EffectManager and MaterialReplacer. Running either method a second
    /// time repeats every one of those calls, including every list append.
    /// </summary>
    public static class Pieces
    { 

        /// <summary>
        /// Builds the Aztec pieces in one pass, one block per prefab. Each block runs the same
        /// steps in the same order: construct from the bundle, set the name, cost, category and
        /// station, then queue the prefab with EffectManager. Extra steps for particular prefabs
        /// sit next to the EffectManager call. Every piece except AztecRoof1 costs 5 Stone at the
        /// stone cutter.
        /// </summary>
        public static void InitBuildPieces()
        {
            // This setting is static, so it applies to the BuildPiece type as a whole rather than
            // to one piece. It is assigned once, ahead of every piece in this method, and
            // InitCobblePieces depends on this assignment instead of making its own.
            BuildPiece.ConfigurationEnabled = false;

            // Add Custom Pieces
            BuildPiece AztecAltar = new BuildPiece("aztecbuildbundle", "AztecAltar", "assets");
            // Only the English text is supplied here. This string is display text, while the
            // prefab name passed to the constructor is the key that finds the asset. The two need
            // not match: AztecBuilding1, for example, is shown as Aztec Temple.
            AztecAltar.Name.English("Aztec Altar");
            // Sets a cost of 5 Stone. The third argument is PieceManager's recover flag for this
            // requirement, and it is true for every requirement in this file.
            AztecAltar.RequiredItems.Add("Stone", 5,true);
            // The category chooses the build-menu tab. This file uses only Building, Furniture and
            // Misc. The category is picked block by block, so pieces with similar names can land
            // in different tabs.
            AztecAltar.Category.Set(BuildPieceCategory.Building);
            // Ties the piece to the stone cutter. The station and the cost are set separately, so
            // changing one does not change the other. AztecRoof1 is the only piece in this file
            // that uses the workbench instead.
            AztecAltar.Crafting.Set(CraftingTable.StoneCutter);
            // Passes the prefab, not the BuildPiece wrapper, to a shared static list in
            // EffectManager. The list is only ever appended to here, so each run of this method
            // adds one more entry per piece.
            EffectManager.PrefabsToSet.Add(AztecAltar.Prefab);

            // The constructor takes the bundle file name, the prefab name inside it and the folder
            // the bundle is read from. Every piece in this file uses the same bundle and folder,
            // so only the middle string changes from block to block. Three small arches and a tall
            // arch follow, all Building pieces with only the common steps.
            BuildPiece AztecArchSmall1 = new BuildPiece("aztecbuildbundle", "AztecArchSmall1", "assets");
            AztecArchSmall1.Name.English("Aztec Arch Small 1");
            AztecArchSmall1.RequiredItems.Add("Stone", 5, true);
            AztecArchSmall1.Category.Set(BuildPieceCategory.Building);
            AztecArchSmall1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecArchSmall1.Prefab);

            BuildPiece AztecArchSmall2 = new BuildPiece("aztecbuildbundle", "AztecArchSmall2", "assets");
            AztecArchSmall2.Name.English("Aztec Arch Small 2");
            AztecArchSmall2.RequiredItems.Add("Stone", 5, true);
            AztecArchSmall2.Category.Set(BuildPieceCategory.Building);
            AztecArchSmall2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecArchSmall2.Prefab);

            BuildPiece AztecArchSmall3 = new BuildPiece("aztecbuildbundle", "AztecArchSmall3", "assets");
            AztecArchSmall3.Name.English("Aztec Arch Small 3");
            AztecArchSmall3.RequiredItems.Add("Stone", 5, true);
            AztecArchSmall3.Category.Set(BuildPieceCategory.Building);
            AztecArchSmall3.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecArchSmall3.Prefab);

            BuildPiece AztecArchTall = new BuildPiece("aztecbuildbundle", "AztecArchTall", "assets");
            AztecArchTall.Name.English("Aztec Arch Tall");
            AztecArchTall.RequiredItems.Add("Stone", 5, true);
            AztecArchTall.Category.Set(BuildPieceCategory.Building);
            AztecArchTall.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecArchTall.Prefab);

            // The two wall decorations open the Furniture group and are the first pieces also sent
            // to MaterialReplacer. The circle decoration's display name, Aztec Wall Deco 1, does
            // not echo its prefab name.
            BuildPiece AztecCircleWallDeco = new BuildPiece("aztecbuildbundle", "AztecCircleWallDeco", "assets");
            AztecCircleWallDeco.Name.English("Aztec Wall Deco 1");
            AztecCircleWallDeco.RequiredItems.Add("Stone", 5, true);
            AztecCircleWallDeco.Category.Set(BuildPieceCategory.Furniture);
            AztecCircleWallDeco.Crafting.Set(CraftingTable.StoneCutter);
            // Registers the prefab object with MaterialReplacer under ShaderType.PieceShader. In
            // these two decoration blocks the registration comes before the EffectManager call,
            // while the floor and stair blocks further down make it after.
            MaterialReplacer.RegisterGameObjectForShaderSwap(AztecCircleWallDeco.Prefab, MaterialReplacer.ShaderType.PieceShader);
            EffectManager.PrefabsToSet.Add(AztecCircleWallDeco.Prefab);

            BuildPiece AztecSerpentWallDeco = new BuildPiece("aztecbuildbundle", "AztecSerpentWallDeco", "assets");
            AztecSerpentWallDeco.Name.English("Aztec Serpent Wall Deco");
            AztecSerpentWallDeco.RequiredItems.Add("Stone", 5, true);
            AztecSerpentWallDeco.Category.Set(BuildPieceCategory.Furniture);
            AztecSerpentWallDeco.Crafting.Set(CraftingTable.StoneCutter);
            MaterialReplacer.RegisterGameObjectForShaderSwap(AztecSerpentWallDeco.Prefab, MaterialReplacer.ShaderType.PieceShader);
            EffectManager.PrefabsToSet.Add(AztecSerpentWallDeco.Prefab);

            // Furniture like the decorations above, but with no MaterialReplacer registration.
            BuildPiece AztecBrazier = new BuildPiece("aztecbuildbundle", "AztecBrazier", "assets");
            AztecBrazier.Name.English("Aztec Brazier");
            AztecBrazier.RequiredItems.Add("Stone", 5, true);
            AztecBrazier.Category.Set(BuildPieceCategory.Furniture);
            AztecBrazier.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecBrazier.Prefab);

            // Beam, serpent end and sconce go back to Building, so the category does not follow
            // the order of the blocks in this method.
            BuildPiece AztecBeam1 = new BuildPiece("aztecbuildbundle", "AztecBeam1", "assets");
            AztecBeam1.Name.English("Aztec Beam 1");
            AztecBeam1.RequiredItems.Add("Stone", 5, true);
            AztecBeam1.Category.Set(BuildPieceCategory.Building);
            AztecBeam1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecBeam1.Prefab);

            BuildPiece AztecSerpentEnd = new BuildPiece("aztecbuildbundle", "AztecSerpentEnd", "assets");
            AztecSerpentEnd.Name.English("Aztec Serpent Deco");
            AztecSerpentEnd.RequiredItems.Add("Stone", 5, true);
            AztecSerpentEnd.Category.Set(BuildPieceCategory.Building);
            AztecSerpentEnd.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecSerpentEnd.Prefab);

            BuildPiece AztecSconce = new BuildPiece("aztecbuildbundle", "AztecSconce", "assets");
            AztecSconce.Name.English("Aztec Sconce");
            AztecSconce.RequiredItems.Add("Stone", 5, true);
            AztecSconce.Category.Set(BuildPieceCategory.Building);
            AztecSconce.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecSconce.Prefab);

            // Nine column-base prefabs, AztecColumnBase1 to AztecColumnBase9, each shown as Aztec
            // Column N with the same N. Adding another means copying a whole block and changing
            // the prefab string, the variable and the display name together.
            BuildPiece AztecColumnBase1 = new BuildPiece("aztecbuildbundle", "AztecColumnBase1", "assets");
            AztecColumnBase1.Name.English("Aztec Column 1");
            AztecColumnBase1.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase1.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase1.Prefab);

            BuildPiece AztecColumnBase2 = new BuildPiece("aztecbuildbundle", "AztecColumnBase2", "assets");
            AztecColumnBase2.Name.English("Aztec Column 2");
            AztecColumnBase2.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase2.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase2.Prefab);

            BuildPiece AztecColumnBase3 = new BuildPiece("aztecbuildbundle", "AztecColumnBase3", "assets");
            AztecColumnBase3.Name.English("Aztec Column 3");
            AztecColumnBase3.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase3.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase3.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase3.Prefab);

            BuildPiece AztecColumnBase4 = new BuildPiece("aztecbuildbundle", "AztecColumnBase4", "assets");
            AztecColumnBase4.Name.English("Aztec Column 4");
            AztecColumnBase4.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase4.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase4.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase4.Prefab);

            BuildPiece AztecColumnBase5 = new BuildPiece("aztecbuildbundle", "AztecColumnBase5", "assets");
            AztecColumnBase5.Name.English("Aztec Column 5");
            AztecColumnBase5.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase5.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase5.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase5.Prefab);

            BuildPiece AztecColumnBase6 = new BuildPiece("aztecbuildbundle", "AztecColumnBase6", "assets");
            AztecColumnBase6.Name.English("Aztec Column 6");
            AztecColumnBase6.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase6.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase6.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase6.Prefab);

            BuildPiece AztecColumnBase7 = new BuildPiece("aztecbuildbundle", "AztecColumnBase7", "assets");
            AztecColumnBase7.Name.English("Aztec Column 7");
            AztecColumnBase7.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase7.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase7.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase7.Prefab);

            BuildPiece AztecColumnBase8 = new BuildPiece("aztecbuildbundle", "AztecColumnBase8", "assets");
            AztecColumnBase8.Name.English("Aztec Column 8");
            AztecColumnBase8.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase8.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase8.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase8.Prefab);

            BuildPiece AztecColumnBase9 = new BuildPiece("aztecbuildbundle", "AztecColumnBase9", "assets");
            AztecColumnBase9.Name.English("Aztec Column 9");
            AztecColumnBase9.RequiredItems.Add("Stone", 5, true);
            AztecColumnBase9.Category.Set(BuildPieceCategory.Building);
            AztecColumnBase9.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnBase9.Prefab);

            // The display names here leave out the Column part of the prefab name, showing just
            // Aztec Capitellum and the number.
            BuildPiece AztecColumnCapitellum1 = new BuildPiece("aztecbuildbundle", "AztecColumnCapitellum1", "assets");
            AztecColumnCapitellum1.Name.English("Aztec Capitellum 1");
            AztecColumnCapitellum1.RequiredItems.Add("Stone", 5, true);
            AztecColumnCapitellum1.Category.Set(BuildPieceCategory.Building);
            AztecColumnCapitellum1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnCapitellum1.Prefab);

            BuildPiece AztecColumnCapitellum2 = new BuildPiece("aztecbuildbundle", "AztecColumnCapitellum2", "assets");
            AztecColumnCapitellum2.Name.English("Aztec Capitellum 2");
            AztecColumnCapitellum2.RequiredItems.Add("Stone", 5, true);
            AztecColumnCapitellum2.Category.Set(BuildPieceCategory.Building);
            AztecColumnCapitellum2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumnCapitellum2.Prefab);

            // Straight and corner cornices are separate prefabs from the same bundle, and both are
            // Building pieces.
            BuildPiece AztecCornice1 = new BuildPiece("aztecbuildbundle", "AztecCornice1", "assets");
            AztecCornice1.Name.English("Aztec Cornice 1");
            AztecCornice1.RequiredItems.Add("Stone", 5, true);
            AztecCornice1.Category.Set(BuildPieceCategory.Building);
            AztecCornice1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecCornice1.Prefab);

            BuildPiece AztecCorniceCorner1 = new BuildPiece("aztecbuildbundle", "AztecCorniceCorner1", "assets");
            AztecCorniceCorner1.Name.English("Aztec Cornice Corner 1");
            AztecCorniceCorner1.RequiredItems.Add("Stone", 5, true);
            AztecCorniceCorner1.Category.Set(BuildPieceCategory.Building);
            AztecCorniceCorner1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecCorniceCorner1.Prefab);

            // Six detail prefabs, all Furniture. The number in the prefab name and the number in
            // the display name run together from 1 to 6.
            BuildPiece AztecDetail1 = new BuildPiece("aztecbuildbundle", "AztecDetail1", "assets");
            AztecDetail1.Name.English("Aztec Detail 1");
            AztecDetail1.RequiredItems.Add("Stone", 5, true);
            AztecDetail1.Category.Set(BuildPieceCategory.Furniture);
            AztecDetail1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecDetail1.Prefab);

            BuildPiece AztecDetail2 = new BuildPiece("aztecbuildbundle", "AztecDetail2", "assets");
            AztecDetail2.Name.English("Aztec Detail 2");
            AztecDetail2.RequiredItems.Add("Stone", 5, true);
            AztecDetail2.Category.Set(BuildPieceCategory.Furniture);
            AztecDetail2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecDetail2.Prefab);

            BuildPiece AztecDetail3 = new BuildPiece("aztecbuildbundle", "AztecDetail3", "assets");
            AztecDetail3.Name.English("Aztec Detail 3");
            AztecDetail3.RequiredItems.Add("Stone", 5, true);
            AztecDetail3.Category.Set(BuildPieceCategory.Furniture);
            AztecDetail3.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecDetail3.Prefab);

            BuildPiece AztecDetail4 = new BuildPiece("aztecbuildbundle", "AztecDetail4", "assets");
            AztecDetail4.Name.English("Aztec Detail 4");
            AztecDetail4.RequiredItems.Add("Stone", 5, true);
            AztecDetail4.Category.Set(BuildPieceCategory.Furniture);
            AztecDetail4.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecDetail4.Prefab);

            BuildPiece AztecDetail5 = new BuildPiece("aztecbuildbundle", "AztecDetail5", "assets");
            AztecDetail5.Name.English("Aztec Detail 5");
            AztecDetail5.RequiredItems.Add("Stone", 5, true);
            AztecDetail5.Category.Set(BuildPieceCategory.Furniture);
            AztecDetail5.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecDetail5.Prefab);

            BuildPiece AztecDetail6 = new BuildPiece("aztecbuildbundle", "AztecDetail6", "assets");
            AztecDetail6.Name.English("Aztec Detail 6");
            AztecDetail6.RequiredItems.Add("Stone", 5, true);
            AztecDetail6.Category.Set(BuildPieceCategory.Furniture);
            AztecDetail6.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecDetail6.Prefab);

            // The two masks and AztecMaya keep the Furniture category and need no extra
            // registration.
            BuildPiece AztecMask1 = new BuildPiece("aztecbuildbundle", "AztecMask1", "assets");
            AztecMask1.Name.English("Aztec Mask 1");
            AztecMask1.RequiredItems.Add("Stone", 5, true);
            AztecMask1.Category.Set(BuildPieceCategory.Furniture);
            AztecMask1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecMask1.Prefab);

            BuildPiece AztecMask2 = new BuildPiece("aztecbuildbundle", "AztecMask2", "assets");
            AztecMask2.Name.English("Aztec Mask 2");
            AztecMask2.RequiredItems.Add("Stone", 5, true);
            AztecMask2.Category.Set(BuildPieceCategory.Furniture);
            AztecMask2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecMask2.Prefab);

            BuildPiece AztecMaya = new BuildPiece("aztecbuildbundle", "AztecMaya", "assets");
            AztecMaya.Name.English("Aztec Maya");
            AztecMaya.RequiredItems.Add("Stone", 5, true);
            AztecMaya.Category.Set(BuildPieceCategory.Furniture);
            AztecMaya.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecMaya.Prefab);
            
            // The pyramid is the only prefab here that gets components added in code. The common
            // steps run first, then ZoneEffects is attached under three child colliders.
            BuildPiece AztecPyramid = new BuildPiece("aztecbuildbundle", "AztecPyramid", "assets");
            AztecPyramid.Name.English("Aztec Pyramid");
            AztecPyramid.RequiredItems.Add("Stone", 5, true);
            AztecPyramid.Category.Set(BuildPieceCategory.Furniture);
            AztecPyramid.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecPyramid.Prefab);
            // transform.Find takes a slash-separated path relative to the prefab root, so
            // "new/collider" means the child named collider under the child named new. If either
            // name is missing, Find returns null and the .gameObject access throws. That stops the
            // rest of this method, and every piece after this one is never created.
            AztecPyramid.Prefab.transform.Find("new/collider").gameObject.AddComponent<ZoneEffects>();
            // Each of the new, worn and broken children gets its own ZoneEffects. A component
            // added to one child is not shared with its siblings. Components added to the prefab
            // asset are copied into every instance Unity creates from it.
            AztecPyramid.Prefab.transform.Find("worn/collider").gameObject.AddComponent<ZoneEffects>();
            AztecPyramid.Prefab.transform.Find("broken/collider").gameObject.AddComponent<ZoneEffects>();

            // AztecWall1 to AztecWall4 are Furniture, while AztecWall5 to AztecWall9 further down
            // are Building, so the number in a wall's name does not tell you its tab.
            BuildPiece AztecWall1 = new BuildPiece("aztecbuildbundle", "AztecWall1", "assets");
            AztecWall1.Name.English("Aztec Wall 1");
            AztecWall1.RequiredItems.Add("Stone", 5, true);
            AztecWall1.Category.Set(BuildPieceCategory.Furniture);
            AztecWall1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall1.Prefab);

            BuildPiece AztecWall2 = new BuildPiece("aztecbuildbundle", "AztecWall2", "assets");
            AztecWall2.Name.English("Aztec Wall 2");
            AztecWall2.RequiredItems.Add("Stone", 5, true);
            AztecWall2.Category.Set(BuildPieceCategory.Furniture);
            AztecWall2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall2.Prefab);

            BuildPiece AztecWall3 = new BuildPiece("aztecbuildbundle", "AztecWall3", "assets");
            AztecWall3.Name.English("Aztec Wall 3");
            AztecWall3.RequiredItems.Add("Stone", 5, true);
            AztecWall3.Category.Set(BuildPieceCategory.Furniture);
            AztecWall3.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall3.Prefab);

            BuildPiece AztecWall4 = new BuildPiece("aztecbuildbundle", "AztecWall4", "assets");
            AztecWall4.Name.English("Aztec Wall 4");
            AztecWall4.RequiredItems.Add("Stone", 5, true);
            AztecWall4.Category.Set(BuildPieceCategory.Furniture);
            AztecWall4.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall4.Prefab);

            // The strings AztecBuilding1 and AztecBuilding2 are the asset lookup keys, not the
            // temple names shown to players. Changing the display text therefore needs no change
            // to the bundle.
            BuildPiece AztecBuilding1 = new BuildPiece("aztecbuildbundle", "AztecBuilding1", "assets");
            AztecBuilding1.Name.English("Aztec Temple");
            AztecBuilding1.RequiredItems.Add("Stone", 5, true);
            AztecBuilding1.Category.Set(BuildPieceCategory.Furniture);
            AztecBuilding1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecBuilding1.Prefab);

            BuildPiece AztecBuilding2 = new BuildPiece("aztecbuildbundle", "AztecBuilding2", "assets");
            AztecBuilding2.Name.English("Aztec Temple 2");
            AztecBuilding2.RequiredItems.Add("Stone", 5, true);
            AztecBuilding2.Category.Set(BuildPieceCategory.Furniture);
            AztecBuilding2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecBuilding2.Prefab);

            // The pole prefabs are shown with Beam display names and are placed under Furniture,
            // whereas AztecBeam1 above is a Building piece.
            BuildPiece AztecPole1 = new BuildPiece("aztecbuildbundle", "AztecPole1", "assets");
            AztecPole1.Name.English("Aztec Beam 1");
            AztecPole1.RequiredItems.Add("Stone", 5, true);
            AztecPole1.Category.Set(BuildPieceCategory.Furniture);
            AztecPole1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecPole1.Prefab);

            BuildPiece AztecPole2 = new BuildPiece("aztecbuildbundle", "AztecPole2", "assets");
            AztecPole2.Name.English("Aztec Beam 2");
            AztecPole2.RequiredItems.Add("Stone", 5, true);
            AztecPole2.Category.Set(BuildPieceCategory.Furniture);
            AztecPole2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecPole2.Prefab);

            // Ten statue prefabs follow in numeric order. Statues 1 to 9 share identical blocks
            // apart from their names and are Furniture, while AztecStatue10 at the end of the run
            // is set to Building.
            BuildPiece AztecStatue1 = new BuildPiece("aztecbuildbundle", "AztecStatue1", "assets");
            AztecStatue1.Name.English("Aztec Statue 1");
            AztecStatue1.RequiredItems.Add("Stone", 5, true);
            AztecStatue1.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue1.Prefab);

            BuildPiece AztecStatue2 = new BuildPiece("aztecbuildbundle", "AztecStatue2", "assets");
            AztecStatue2.Name.English("Aztec Statue 2");
            AztecStatue2.RequiredItems.Add("Stone", 5, true);
            AztecStatue2.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue2.Prefab);

            BuildPiece AztecStatue3 = new BuildPiece("aztecbuildbundle", "AztecStatue3", "assets");
            AztecStatue3.Name.English("Aztec Statue 3");
            AztecStatue3.RequiredItems.Add("Stone", 5, true);
            AztecStatue3.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue3.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue3.Prefab);

            BuildPiece AztecStatue4 = new BuildPiece("aztecbuildbundle", "AztecStatue4", "assets");
            AztecStatue4.Name.English("Aztec Statue 4");
            AztecStatue4.RequiredItems.Add("Stone", 5, true);
            AztecStatue4.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue4.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue4.Prefab);

            BuildPiece AztecStatue5 = new BuildPiece("aztecbuildbundle", "AztecStatue5", "assets");
            AztecStatue5.Name.English("Aztec Statue 5");
            AztecStatue5.RequiredItems.Add("Stone", 5, true);
            AztecStatue5.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue5.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue5.Prefab);

            BuildPiece AztecStatue6 = new BuildPiece("aztecbuildbundle", "AztecStatue6", "assets");
            AztecStatue6.Name.English("Aztec Statue 6");
            AztecStatue6.RequiredItems.Add("Stone", 5, true);
            AztecStatue6.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue6.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue6.Prefab);

            BuildPiece AztecStatue7 = new BuildPiece("aztecbuildbundle", "AztecStatue7", "assets");
            AztecStatue7.Name.English("Aztec Statue 7");
            AztecStatue7.RequiredItems.Add("Stone", 5, true);
            AztecStatue7.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue7.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue7.Prefab);

            BuildPiece AztecStatue8 = new BuildPiece("aztecbuildbundle", "AztecStatue8", "assets");
            AztecStatue8.Name.English("Aztec Statue 8");
            AztecStatue8.RequiredItems.Add("Stone", 5, true);
            AztecStatue8.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue8.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue8.Prefab);

            BuildPiece AztecStatue9 = new BuildPiece("aztecbuildbundle", "AztecStatue9", "assets");
            AztecStatue9.Name.English("Aztec Statue 9");
            AztecStatue9.RequiredItems.Add("Stone", 5, true);
            AztecStatue9.Category.Set(BuildPieceCategory.Furniture);
            AztecStatue9.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue9.Prefab);

            BuildPiece AztecStatue10 = new BuildPiece("aztecbuildbundle", "AztecStatue10", "assets");
            AztecStatue10.Name.English("Aztec Statue 10");
            AztecStatue10.RequiredItems.Add("Stone", 5, true);
            // Statue 10 is the only statue put under Building.
            AztecStatue10.Category.Set(BuildPieceCategory.Building);
            AztecStatue10.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecStatue10.Prefab);

            // Walls 5 to 9 form the Building half of the wall set. Their blocks match walls 1 to 4
            // except for the category.
            BuildPiece AztecWall5 = new BuildPiece("aztecbuildbundle", "AztecWall5", "assets");
            AztecWall5.Name.English("Aztec Wall 5");
            AztecWall5.RequiredItems.Add("Stone", 5,true);
            AztecWall5.Category.Set(BuildPieceCategory.Building);
            AztecWall5.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall5.Prefab);

            BuildPiece AztecWall6 = new BuildPiece("aztecbuildbundle", "AztecWall6", "assets");
            AztecWall6.Name.English("Aztec Wall 6");
            AztecWall6.RequiredItems.Add("Stone", 5, true);
            AztecWall6.Category.Set(BuildPieceCategory.Building);
            AztecWall6.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall6.Prefab);

            BuildPiece AztecWall7 = new BuildPiece("aztecbuildbundle", "AztecWall7", "assets");
            AztecWall7.Name.English("Aztec Wall 7");
            AztecWall7.RequiredItems.Add("Stone", 5, true);
            AztecWall7.Category.Set(BuildPieceCategory.Building);
            AztecWall7.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall7.Prefab);

            BuildPiece AztecWall8 = new BuildPiece("aztecbuildbundle", "AztecWall8", "assets");
            AztecWall8.Name.English("Aztec Wall 8");
            AztecWall8.RequiredItems.Add("Stone", 5, true);
            AztecWall8.Category.Set(BuildPieceCategory.Building);
            AztecWall8.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall8.Prefab);

            // The prefab is AztecWall9, but its display name is Aztec Wall Beam, the only wall
            // shown without a number.
            BuildPiece AztecWall9 = new BuildPiece("aztecbuildbundle", "AztecWall9", "assets");
            AztecWall9.Name.English("Aztec Wall Beam");
            AztecWall9.RequiredItems.Add("Stone", 5, true);
            AztecWall9.Category.Set(BuildPieceCategory.Building);
            AztecWall9.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWall9.Prefab);

            // The well is the only piece in this method placed under Misc.
            BuildPiece AztecWell = new BuildPiece("aztecbuildbundle", "AztecWell", "assets");
            AztecWell.Name.English("Aztec Well");
            AztecWell.RequiredItems.Add("Stone", 5, true);
            AztecWell.Category.Set(BuildPieceCategory.Misc);
            AztecWell.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecWell.Prefab);

            // Eight columns, AztecColumn1 to AztecColumn8, all Building. Their prefab strings
            // differ from the AztecColumnBase ones, and that string alone selects which asset
            // loads from the bundle.
            BuildPiece AztecColumn1 = new BuildPiece("aztecbuildbundle", "AztecColumn1", "assets");
            AztecColumn1.Name.English("Aztec Column 1");
            AztecColumn1.RequiredItems.Add("Stone", 5, true);
            AztecColumn1.Category.Set(BuildPieceCategory.Building);
            AztecColumn1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn1.Prefab);

            BuildPiece AztecColumn2 = new BuildPiece("aztecbuildbundle", "AztecColumn2", "assets");
            AztecColumn2.Name.English("Aztec Column 2");
            AztecColumn2.RequiredItems.Add("Stone", 5, true);
            AztecColumn2.Category.Set(BuildPieceCategory.Building);
            AztecColumn2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn2.Prefab);

            BuildPiece AztecColumn3 = new BuildPiece("aztecbuildbundle", "AztecColumn3", "assets");
            AztecColumn3.Name.English("Aztec Column 3");
            AztecColumn3.RequiredItems.Add("Stone", 5, true);
            AztecColumn3.Category.Set(BuildPieceCategory.Building);
            AztecColumn3.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn3.Prefab);

            BuildPiece AztecColumn4 = new BuildPiece("aztecbuildbundle", "AztecColumn4", "assets");
            AztecColumn4.Name.English("Aztec Column 4");
            AztecColumn4.RequiredItems.Add("Stone", 5, true);
            AztecColumn4.Category.Set(BuildPieceCategory.Building);
            AztecColumn4.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn4.Prefab);

            BuildPiece AztecColumn5 = new BuildPiece("aztecbuildbundle", "AztecColumn5", "assets");
            AztecColumn5.Name.English("Aztec Column 5");
            AztecColumn5.RequiredItems.Add("Stone", 5, true);
            AztecColumn5.Category.Set(BuildPieceCategory.Building);
            AztecColumn5.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn5.Prefab);

            BuildPiece AztecColumn6 = new BuildPiece("aztecbuildbundle", "AztecColumn6", "assets");
            AztecColumn6.Name.English("Aztec Column 6");
            AztecColumn6.RequiredItems.Add("Stone", 5, true);
            AztecColumn6.Category.Set(BuildPieceCategory.Building);
            AztecColumn6.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn6.Prefab);

            BuildPiece AztecColumn7 = new BuildPiece("aztecbuildbundle", "AztecColumn7", "assets");
            AztecColumn7.Name.English("Aztec Column 7");
            AztecColumn7.RequiredItems.Add("Stone", 5, true);
            AztecColumn7.Category.Set(BuildPieceCategory.Building);
            AztecColumn7.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn7.Prefab);

            BuildPiece AztecColumn8 = new BuildPiece("aztecbuildbundle", "AztecColumn8", "assets");
            AztecColumn8.Name.English("Aztec Column 8");
            AztecColumn8.RequiredItems.Add("Stone", 5, true);
            AztecColumn8.Category.Set(BuildPieceCategory.Building);
            AztecColumn8.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecColumn8.Prefab);

            // The two floors and the stair make their PieceShader registration after the
            // EffectManager call rather than before it.
            BuildPiece AztecFloorLarge = new BuildPiece("aztecbuildbundle", "AztecFloorLarge", "assets");
            AztecFloorLarge.Name.English("Aztec Floor");
            AztecFloorLarge.RequiredItems.Add("Stone", 5, true);
            AztecFloorLarge.Category.Set(BuildPieceCategory.Building);
            AztecFloorLarge.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecFloorLarge.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(AztecFloorLarge.Prefab, MaterialReplacer.ShaderType.PieceShader);

            // AztecFloor1 is shown as Aztec Floor 2x2 and AztecFloorLarge simply as Aztec Floor.
            // No size value is set in code; the size appears only in the display text.
            BuildPiece AztecFloor1 = new BuildPiece("aztecbuildbundle", "AztecFloor1", "assets");
            AztecFloor1.Name.English("Aztec Floor 2x2");
            AztecFloor1.RequiredItems.Add("Stone", 5, true);
            AztecFloor1.Category.Set(BuildPieceCategory.Building);
            AztecFloor1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(AztecFloor1.Prefab);
            // Passes the same Prefab object queued with EffectManager just above, so both static
            // registries hold a reference to one object.
            MaterialReplacer.RegisterGameObjectForShaderSwap(AztecFloor1.Prefab, MaterialReplacer.ShaderType.PieceShader);

            // The local is named aztecstair in lower case, but the asset lookup uses only the
            // string argument AztecStair. The variable name has no effect on which prefab loads.
            BuildPiece aztecstair = new BuildPiece("aztecbuildbundle", "AztecStair", "assets");
            aztecstair.Name.English("Aztec Stair");
            aztecstair.RequiredItems.Add("Stone", 5, true);
            aztecstair.Category.Set(BuildPieceCategory.Building);
            aztecstair.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(aztecstair.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(aztecstair.Prefab, MaterialReplacer.ShaderType.PieceShader);

            // The roof is the last piece and the odd one out. It costs Wood, is tied to the
            // workbench, and uses MaterialReplacer's material swap instead of the shader swap.
            BuildPiece AztecRoof1 = new BuildPiece("aztecbuildbundle", "AztecRoof1", "assets");
            AztecRoof1.Name.English("Aztec Roof 1");
            AztecRoof1.RequiredItems.Add("Wood", 5, true);
            AztecRoof1.Category.Set(BuildPieceCategory.Building);
            AztecRoof1.Crafting.Set(CraftingTable.Workbench);
            EffectManager.PrefabsToSet.Add(AztecRoof1.Prefab);
            // RegisterGameObjectForMatSwap takes the prefab and a bool, passed as false here. This
            // is the only call to it in this file.
            MaterialReplacer.RegisterGameObjectForMatSwap(AztecRoof1.Prefab, false);
        }

        /// <summary>
        /// Registers four cobble floor pieces from the same bundle with the same steps as above,
        /// but with no shader or material swap. It never sets ConfigurationEnabled, so it inherits
        /// whatever value that static holds when it runs.
        /// </summary>
        public static void InitCobblePieces()
        {
            BuildPiece CobbleFloor1 = new BuildPiece("aztecbuildbundle", "CobbleFloor1", "assets");
            CobbleFloor1.Name.English("Cobble Floor 1");
            CobbleFloor1.RequiredItems.Add("Stone", 5, true);
            CobbleFloor1.Category.Set(BuildPieceCategory.Building);
            CobbleFloor1.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(CobbleFloor1.Prefab);

            // Cobble floors 2 and 3 repeat the first cobble block exactly apart from their names.
            BuildPiece CobbleFloor2 = new BuildPiece("aztecbuildbundle", "CobbleFloor2", "assets");
            CobbleFloor2.Name.English("Cobble Floor 2");
            CobbleFloor2.RequiredItems.Add("Stone", 5, true);
            CobbleFloor2.Category.Set(BuildPieceCategory.Building);
            CobbleFloor2.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(CobbleFloor2.Prefab);

            BuildPiece CobbleFloor3 = new BuildPiece("aztecbuildbundle", "CobbleFloor3", "assets");
            CobbleFloor3.Name.English("Cobble Floor 3");
            CobbleFloor3.RequiredItems.Add("Stone", 5, true);
            CobbleFloor3.Category.Set(BuildPieceCategory.Building);
            CobbleFloor3.Crafting.Set(CraftingTable.StoneCutter);
            EffectManager.PrefabsToSet.Add(CobbleFloor3.Prefab);

            BuildPiece CobbleFloor4 = new BuildPiece("aztecbuildbundle", "CobbleFloor4", "assets");
            CobbleFloor4.Name.English("Cobble Floor 4");
            CobbleFloor4.RequiredItems.Add("Stone", 5, true);
            // CobbleFloor4 is the only cobble floor under Misc; the other three are Building.
            CobbleFloor4.Category.Set(BuildPieceCategory.Misc);
            CobbleFloor4.Crafting.Set(CraftingTable.StoneCutter);
            // The cobble prefabs go into the same PrefabsToSet list as the Aztec pieces, so when
            // both methods run the list holds prefabs from both.
            EffectManager.PrefabsToSet.Add(CobbleFloor4.Prefab);
        }
    }
}
