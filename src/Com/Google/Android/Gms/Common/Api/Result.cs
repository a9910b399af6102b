/*
 * Mirrors a Java result interface; its only member returns the operation status.
 */
using Com.Google.Android.Gms.Common.Api;
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api {
	// Generated from com.google.android.gms.common.api.Result
	public interface Result {
		Com.Google.Android.Gms.Common.Api.Status getStatus();
	}
}
