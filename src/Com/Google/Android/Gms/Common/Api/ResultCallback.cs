/*
 * Callback that receives a result, constrained to Result types so the result's status is always
 * available.
 */
using Com.Google.Android.Gms.Common.Api;
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api {
	// Generated from com.google.android.gms.common.api.ResultCallback
	public interface ResultCallback<R> where R : Com.Google.Android.Gms.Common.Api.Result
	{
		void onResult(R arg_Result_1);
	}
}
