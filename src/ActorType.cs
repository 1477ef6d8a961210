/// <summary>
/// Lists the kinds of actor that can be placed in an area, from static targets, shields and bombs
/// to traps, barrels, plants, totems and the exit, with None among them.
/// </summary>
public enum ActorType
{
	//Generic actor types
	Static,
	StaticDoubleHit,
	Shield,
	ShieldBomb,
	ShieldProjectile,
	Bomb,
	BombTranslate,
    BombOrbit,
	BombOnChain,
	FireWall,
	Crate,
	Wall,
	Mage,
	Projectile,
	Cannon,
	TreasureChest,
	TrapDoor,
	CoinCollector,
	ExploadableBarrel,
	SmashableBarrel,
	TileSlide,
	FlipTile,
	PressurePad,
	Exit,
	Splat,
	VenusFlyTrap,
	ExplodingPlant,
	ShakingCactus,
    TotemBlockSpiked,
    TotemPilla,
	None,
	ShieldBombProjectile,
    Baboon,
}
