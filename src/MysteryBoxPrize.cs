/*
 * A mystery box prize: a MysteryBoxType plus one field for each of its three kinds.
 */
using UnityEngine;

public struct MysteryBoxPrize
{
	public MysteryBoxType type;
	public MysteryBoxRegularType regular;
	public MysteryBoxPremiumType premium;
	public MysteryBoxGrandPrizeType grandPrize;
}
