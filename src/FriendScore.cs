/*
 * Pairs a friend's name with a score and orders entries by score, lowest first, when sorted.
 */
using System;

public class FriendScore : IComparable {

	public string friendName;
	public int score;
	public bool shown;

	public FriendScore (string n, int v) {

		friendName = n;
		score = v;
		shown = false;

	}

	public int CompareTo (object obj) {

		FriendScore other = obj as FriendScore;
		// Equal scores return zero, so their relative order after sorting is not fixed.
		return score.CompareTo (other.score);
	}

}
