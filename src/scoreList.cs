/*
 * Holds one leaderboard entry (user, score, picture) and orders entries by score.
 */
using System;
using UnityEngine;
public class scoreList: IComparable<scoreList> 
{
	public string userId
	{get; set;}
	public string userName
	{get; set;}
	public int score
	{get; set;}
	public string pictureUrl
	{get; set;}
	
	public Texture2D pictureImage
	{get; set;}
	
	public int CompareTo(scoreList other)
	{
		if (other == null) {
			return 1;
		}
		
		// The result is positive when this score is higher, for example 10 against 7 gives 3, so
		// sorting is ascending.
		return this.score - other.score;
	}
}
