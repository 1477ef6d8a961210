/*
 * One leaderboard row: posiiton, id, name, score and an avatar texture.
 */
using UnityEngine;

public struct LeaderBoardData
{
	public int posiiton;
	public string id;
	public string name;
	public int score;
	public Texture2D avatar;
}
