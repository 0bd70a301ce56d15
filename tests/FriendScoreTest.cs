/*
 * Sorts by ascending score: scores 30, 10 and 20 give Bob, Cid, Ann, which is not the alphabetical
 * order.
 */
using System.Collections.Generic;
using Xunit;

public class FriendScoreTest {
	[Fact]
	public void aListSortsByScore() {
		List<FriendScore> scores = new List<FriendScore> { new FriendScore("Ann", 30), new FriendScore("Bob", 10), new FriendScore("Cid", 20) };
		scores.Sort();
		Assert.Equal(new[] { "Bob", "Cid", "Ann" }, scores.ConvertAll(s => s.friendName));
	}
}
