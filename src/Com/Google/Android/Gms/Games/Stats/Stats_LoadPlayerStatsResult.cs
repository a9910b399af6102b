/*
 * Result of loading player stats: the status inherited from Result, plus the PlayerStats value
 * itself.
 */
using Com.Google.Android.Gms.Common.Api;
using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats {
	// Generated from com.google.android.gms.games.stats.Stats.LoadPlayerStatsResult
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{
		Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
	}
}
