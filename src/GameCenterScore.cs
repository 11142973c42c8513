/*
 * Builds a leaderboard score from a Hashtable whose timestamp is a string of milliseconds since
 * the Unix epoch and whose rank and value are boxed ints.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameCenterScore {
    public string category;
    public string formattedValue;
    public int value;
    public DateTime date;
    public string playerId;
    public int rank;

    public bool isFriend;
    public string alias;

    public GameCenterScore(Hashtable ht) {
        string timestampEpochString = ht["timestampEpochMillis"] as string;
        long timestampEpochMillis = long.Parse(timestampEpochString);
        
        DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // The bounds are the millisecond offsets of DateTime.MinValue and MaxValue from the epoch,
        // so a timestamp inside them can be turned into ticks without leaving DateTime's range.
        long minMillis = (DateTime.MinValue.Ticks - epoch.Ticks) / TimeSpan.TicksPerMillisecond;
        long maxMillis = (DateTime.MaxValue.Ticks - epoch.Ticks) / TimeSpan.TicksPerMillisecond;
        bool isValidDateTime = timestampEpochMillis >= minMillis && timestampEpochMillis <= maxMillis;
        // For example, "1000" becomes one second after the epoch in UTC; a value outside the range
        // gets a fixed fallback date instead of throwing.
        date = isValidDateTime ? epoch.AddTicks(timestampEpochMillis * TimeSpan.TicksPerMillisecond) : new DateTime(1975, 11, 10);
        
        playerId = ht["playerID"] as string;
        // These unboxing casts throw if the entries hold anything but an int.
        rank = (int)ht["rank"];
        value = (int)ht["value"];
        formattedValue = ht["formattedValue"] as string;
        category = ht["leaderboardID"] as string;
        isFriend = playerId.Substring(0, 2) == "G:";
    }
}
