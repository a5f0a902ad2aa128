/*
 * Bridge whose login, verification and interstitial calls deliver results through callbacks
 * instead of return values.
 */
using System;

public interface ISdkBridge
{
	void Login(Action<LoginType> callback);

	void Logout();

	void VerifyIdentity(Action<VerificationState, string, string, Action<bool>> callback);

	void RefreshSession();

	void ShowInterstitial(Action callback);
}
