/// <summary>
/// Verification state passed to ISdkBridge.VerifyIdentity callbacks: Closed or Verification.
/// </summary>
public enum VerificationState
{
	Closed,
	Verification
}
