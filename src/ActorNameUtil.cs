/*
 * Turns an ActorType into its display name by passing a fixed key to Localization.instance.Get, so
 * the Localization instance must exist before the first call. The switch covers 33 enum members
 * and builds no keys at runtime.
 */
using UnityEngine;

public static class ActorNameUtil
{
    public static string GetActorName(ActorType type)
    {
        // Keys follow the pattern ActorName plus the enum member name, so TrapDoor looks up
        // "ActorNameTrapDoor". A new enum member needs a case here and a key that Localization can
        // resolve.
        switch (type)
        {
            case ActorType.Baboon:
            return Localization.instance.Get("ActorNameBaboon");

            case ActorType.Bomb:
            return Localization.instance.Get("ActorNameBomb");

            case ActorType.BombOnChain:
                return Localization.instance.Get("ActorNameBombOnChain");

            case ActorType.BombOrbit:
                return Localization.instance.Get("ActorNameBombOrbit");

            case ActorType.BombTranslate:
                return Localization.instance.Get("ActorNameBombTranslate");

            // This is the one exception to that pattern: Cannon looks up "ActorNameBombCannon",
            // not "ActorNameCannon".
            case ActorType.Cannon:
            return Localization.instance.Get("ActorNameBombCannon");

            case ActorType.CoinCollector:
            return Localization.instance.Get("ActorNameCoinCollector");

            case ActorType.Crate:        
            return Localization.instance.Get("ActorNameCrate");

            case ActorType.Exit:
            return Localization.instance.Get("ActorNameExit");

            case ActorType.ExploadableBarrel:
            return Localization.instance.Get("ActorNameExploadableBarrel");

            case ActorType.ExplodingPlant:
            return Localization.instance.Get("ActorNameExplodingPlant");

            case ActorType.FireWall:
            return Localization.instance.Get("ActorNameFireWall");

            case ActorType.FlipTile:
            return Localization.instance.Get("ActorNameFlipTile");

            case ActorType.Mage:
            return Localization.instance.Get("ActorNameMage");

            // None is given a localized name too, rather than an empty string.
            case ActorType.None:
            return Localization.instance.Get("ActorNameNone");

            case ActorType.PressurePad:
            return Localization.instance.Get("ActorNamePressurePad");

            case ActorType.Projectile:
            return Localization.instance.Get("ActorNameProjectile");

            case ActorType.ShakingCactus:
            return Localization.instance.Get("ActorNameShakingCactus");

            case ActorType.Shield:
            return Localization.instance.Get("ActorNameShield");

            case ActorType.ShieldBomb:
            return Localization.instance.Get("ActorNameShieldBomb");

            case ActorType.ShieldBombProjectile:
            return Localization.instance.Get("ActorNameShieldBombProjectile");

            case ActorType.ShieldProjectile:
            return Localization.instance.Get("ActorNameShieldProjectile");

            case ActorType.SmashableBarrel:
            return Localization.instance.Get("ActorNameSmashableBarrel");

            case ActorType.Splat:
            return Localization.instance.Get("ActorNameSplat");

            case ActorType.Static:
            return Localization.instance.Get("ActorNameStatic");

            case ActorType.StaticDoubleHit:
            return Localization.instance.Get("ActorNameStaticDoubleHit");

            case ActorType.TileSlide:
            return Localization.instance.Get("ActorNameTileSlide");

            case ActorType.TotemBlockSpiked:
            return Localization.instance.Get("ActorNameTotemBlockSpiked");

            case ActorType.TotemPilla:
            return Localization.instance.Get("ActorNameTotemPilla");

            case ActorType.TrapDoor:
            return Localization.instance.Get("ActorNameTrapDoor");

            case ActorType.TreasureChest:
            return Localization.instance.Get("ActorNameTreasureChest");

            case ActorType.VenusFlyTrap:
            return Localization.instance.Get("ActorNameVenusFlyTrap");

            case ActorType.Wall:
            return Localization.instance.Get("ActorNameWall");
        }

        // A value with no case returns an empty string, not null. Callers can display the result
        // without a null check, but they cannot tell a missing case from an empty name.
        return string.Empty;
    }
}
