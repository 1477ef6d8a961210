/*
 * Defines string identifiers for in-game achievements and maps each one to a Google Play
 * achievement ID. The constants are both the values callers pass around and the case labels of
 * ConvertAchievementTypeForGooglePlay, so an identifier and its Google Play ID are linked only
 * through that switch. Adding an achievement needs a new constant and a matching case. Without the
 * case, the conversion returns null for it.
 */
using UnityEngine;
using System.Collections.Generic;

public static class AchievementTypes
{
    /// <summary>
    /// These are area milestones at 10, 25, 50 and 75, plus the pirate unlocks; each value repeats
    /// the milestone number in its name.
    /// </summary>
    public const string CLEAR_AREAS_10 = "Clear10Areas";
    public const string CLEAR_AREAS_25 = "Clear25Areas";
    public const string CLEAR_AREAS_50 = "Clear50Areas";
    public const string CLEAR_AREAS_75 = "Clear75Areas";
    public const string UNLOCK_PIRATE = "UnlockPirate";
    public const string UNLOCK_ALL_PIRATES = "UnlockAllPirates";

    /// <summary>
    /// These identify power-up use. Their Google Play IDs do not echo the constant names: the score
    /// bonus one maps to an ID ending in USE_DOUBLE_COINS, and the mystery box and area skip IDs
    /// drop the POWER_UP part.
    /// </summary>
    public const string USE_CUTLASS_POWER_UP = "UseCutlassPowerUp";
    public const string USE_MYSTERY_BOX_POWER_UP = "UseMysteryBoxPowerUp";
    public const string USE_SCORE_BONUS_POWER_UP = "UseScoreBonusPowerUp";
    public const string USE_AREA_SKIP_POWER_UP = "UseAreaSkipPowerUp";

    /// <summary>
    /// These are full-upgrade identifiers, one per upgradeable item; each maps to an ID built from
    /// its constant name.
    /// </summary>
    public const string FULLY_UPGRADE_COIN_HOOK = "FullyUpgradeCoinHook";
    public const string FULLY_UPGRADE_DOUBLE_MULTIPLIER = "FullyUpgradeDoubleMultiplier";
    public const string FULLY_UPGRADE_ROCK_HAMMER = "FullyUpgradeRockHammer";
    public const string FULLY_UPGRADE_ONE_HIT = "FullyUpgradeOneHit";
    public const string FULLY_UPGRADE_CANNON_GUN = "FullyUpgradeCannonGun";
    public const string FULLY_UPGRADE_COIN_RUSH = "FullyUpgradeCoinRush";

    /// <summary>
    /// These are coin collection tiers at 1000, 10000 and 100000.
    /// </summary>
    public const string COLLECT_COINS_1000 = "CollectCoins1000"; 
    public const string COLLECT_COINS_10000 = "CollectCoins10000";
    public const string COLLECT_COINS_100000 = "CollectCoins100000";

    /// <summary>
    /// These are destructible object tiers, each tagged 250 in both name and value.
    /// </summary>
    public const string CRATE_250 = "Crate250";
    public const string SMASHABLE_BARREL_250 = "SmashableBarrel250";
    public const string EXPLOADABLE_BARREL_250 = "ExploadableBarrel250";
    public const string SHAKING_CACTUS_250 = "ShakingCactus250";
    public const string BOOM_FRUIT_250 = "BoomFruit250";
    public const string LAVA_BOMBS_250 = "LavaBombs250";

    /// <summary>
    /// These are enemy tiers tagged 500. Here the values are shorter than the constant names:
    /// STATIC_DOUBLE_CHIPS_500 holds "Chimps500" and SHIELD_BOMB_GORILLA_500 holds
    /// "LavaGorilla500". Any stored or compared string is the value, while the Google Play IDs
    /// follow the constant names.
    /// </summary>
    public const string STATIC_LEMURS_500 = "Lemurs500";
    public const string STATIC_DOUBLE_CHIPS_500 = "Chimps500";
    public const string PROJECTILE_ORANGUTANS_500 = "Orangutans500";
    public const string SHIELD_GORILLA_500 = "WoodenGorilla500";
    public const string SHIELD_BOMB_GORILLA_500 = "LavaGorilla500";
    public const string COIN_COLLECTOR_500 = "CoinCollector500";
    public const string TRAPDOOR_BABOON_500 = "Baboon500";
    public const string MAGE_WITCH_DOCTOR_500 = "WitchDoctor500";

    private static Dictionary<string, int> achievementToGoogleMap;

    /// <summary>
    /// Takes an identifier value, not a constant name, and returns the matching Google Play ID
    /// through an exact, case-sensitive string switch. For example, "Crate250" matches CRATE_250
    /// and returns "YOUR_ACHIEVEMENT_ID_CRATE_250", while "crate250" matches no case.
    /// </summary>
    public static string ConvertAchievementTypeForGooglePlay(string achievementTypes)
    {
        switch (achievementTypes)
        {
            case CLEAR_AREAS_10:
                return "YOUR_ACHIEVEMENT_ID_CLEAR_AREAS_10";

            case CLEAR_AREAS_25:
                return "YOUR_ACHIEVEMENT_ID_CLEAR_AREAS_25";

            case CLEAR_AREAS_50:
                return "YOUR_ACHIEVEMENT_ID_CLEAR_AREAS_50";

            case CLEAR_AREAS_75:
                return "YOUR_ACHIEVEMENT_ID_CLEAR_AREAS_75";

            case UNLOCK_PIRATE:
                return "YOUR_ACHIEVEMENT_ID_UNLOCK_PIRATE";

            case UNLOCK_ALL_PIRATES:
                return "YOUR_ACHIEVEMENT_ID_UNLOCK_ALL_PIRATES";

            case USE_CUTLASS_POWER_UP:
                return "YOUR_ACHIEVEMENT_ID_USE_CUTLASS_POWER_UP";

            case USE_MYSTERY_BOX_POWER_UP:
                return "YOUR_ACHIEVEMENT_ID_USE_MYSTERY_BOX";

            case USE_SCORE_BONUS_POWER_UP:
                return "YOUR_ACHIEVEMENT_ID_USE_DOUBLE_COINS";

            case USE_AREA_SKIP_POWER_UP:
                return "YOUR_ACHIEVEMENT_ID_USE_AREA_SKIP";

            case FULLY_UPGRADE_COIN_HOOK:
                return "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_COIN_HOOK";

            case FULLY_UPGRADE_DOUBLE_MULTIPLIER:
                return "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_DOUBLE_MULTIPLIER";

            case FULLY_UPGRADE_ROCK_HAMMER:
                return "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_ROCK_HAMMER";

            case FULLY_UPGRADE_ONE_HIT:
                return "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_ONE_HIT";

            case FULLY_UPGRADE_CANNON_GUN:
                return "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_CANNON_GUN";

            case FULLY_UPGRADE_COIN_RUSH:
                return "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_COIN_RUSH";

            case COLLECT_COINS_1000:
                return "YOUR_ACHIEVEMENT_ID_COLLECT_COINS_1000";

            case COLLECT_COINS_10000:
                return "YOUR_ACHIEVEMENT_ID_COLLECT_COINS_10000";

            case COLLECT_COINS_100000:
                return "YOUR_ACHIEVEMENT_ID_COLLECT_COINS_100000";

            case CRATE_250:
                return "YOUR_ACHIEVEMENT_ID_CRATE_250";

            case SMASHABLE_BARREL_250:
                return "YOUR_ACHIEVEMENT_ID_SMASHABLE_BARREL_250";

            case EXPLOADABLE_BARREL_250:
                return "YOUR_ACHIEVEMENT_ID_EXPLOADABLE_BARREL_250";

            case SHAKING_CACTUS_250:
                return "YOUR_ACHIEVEMENT_ID_SHAKING_CACTUS_250";

            case BOOM_FRUIT_250:
                return "YOUR_ACHIEVEMENT_ID_BOOM_FRUIT_250";

            case LAVA_BOMBS_250:
                return "YOUR_ACHIEVEMENT_ID_LAVA_BOMBS_250";

            case STATIC_LEMURS_500:
                return "YOUR_ACHIEVEMENT_ID_STATIC_LEMURS_500";

            case STATIC_DOUBLE_CHIPS_500:
                return "YOUR_ACHIEVEMENT_ID_STATIC_DOUBLE_CHIPS_500";

            case PROJECTILE_ORANGUTANS_500:
                return "YOUR_ACHIEVEMENT_ID_PROJECTILE_ORANGUTANS_500";

            case SHIELD_GORILLA_500:
                return "YOUR_ACHIEVEMENT_ID_SHIELD_GORILLA_500";

            case SHIELD_BOMB_GORILLA_500:
                return "YOUR_ACHIEVEMENT_ID_SHIELD_BOMB_GORILLA_500";

            case COIN_COLLECTOR_500:
                return "YOUR_ACHIEVEMENT_ID_COIN_COLLECTOR_500";

            case TRAPDOOR_BABOON_500:
                return "YOUR_ACHIEVEMENT_ID_TRAPDOOR_BABOON_500";

            case MAGE_WITCH_DOCTOR_500:
                return "YOUR_ACHIEVEMENT_ID_MAGE_WITCH_DOCTOR_500";
        }

        // This is reached by any string with no case, including null, because a switch on a null
        // string matches no case label; callers must handle the null result.
        return null;
    }
}
