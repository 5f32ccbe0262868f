/*
 * Doubles the mecha's build area when a save loads and writes back half of it when saving. Start
 * runs PatchAll, which applies both nested patches; the export prefix passes the live value to its
 * postfix through __state.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace DSPMechaConfig
{
    [BepInPlugin(GUID, NAME, VERSION)]
    [BepInProcess(GAME_PROCESS)]
    public class Plugin : BaseUnityPlugin
    {
        public const string GUID = "modder.plugin.mechaconfig";
        public const string NAME = "DSPMechaConfig";
        public const string VERSION = "1.01";
        public const string GAME_VERSION = "0.6.15.5706";
        public const string GAME_PROCESS = "DSPGAME.exe";

        private void Start()
        {
            Harmony harmony = new Harmony(GUID);
            harmony.PatchAll();
            Logger.LogInfo("current version: " + VERSION);
            Logger.LogInfo("for game version: " + GAME_VERSION);
            Logger.LogInfo("current game version: " + GameConfig.gameVersion.ToFullString());
        }

        [HarmonyPatch(typeof(Mecha), "Import")]
        private class ImportPatch
        {
            private static void Postfix(Mecha __instance)
            {
                // A loaded 100 becomes 200; a loaded 60 becomes 120 and is then raised to the 160
                // floor.
                __instance.buildArea *= 2;
                if (__instance.buildArea < 160)
                {
                    __instance.buildArea = 160f;
                }
                Debug.Log("机器人建造范围：" + __instance.buildArea);
            }
        }

        [HarmonyPatch(typeof(Mecha), "Export")]
        private class ExportPatch
        {
            private static void Prefix(Mecha __instance, out float __state)
            {
                __state = __instance.buildArea;
                // A live 200 is written as 100; a live 140 halves to 70 and is raised to 80, so
                // saved values never fall below 80.
                __instance.buildArea /= 2;
                if (__instance.buildArea < 80)
                {
                    __instance.buildArea = 80f;
                }
                Debug.Log("机器人建造范围：" + __instance.buildArea);
            }

            private static void Postfix(Mecha __instance, float __state)
            {
                // Puts back the in-game value once the halved one has been written.
                __instance.buildArea = __state;
            }
        }

    }
}
