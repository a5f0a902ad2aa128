/// <summary>
/// Holds integer error codes as compile-time constants, each formed by adding its name's number to
/// 9000000, for example ErrorCode105 is 9000105.
/// </summary>
public class ErrorCodes
{
    public const int ErrorCode100 = 9000100;

    public const int ErrorCode101 = 9000101;

    public const int ErrorCode102 = 9000102;

    public const int ErrorCode103 = 9000103;

    public const int ErrorCode104 = 9000104;

    public const int ErrorCode105 = 9000105;

    public const int ErrorCode108 = 9000108;

    public const int ErrorCode109 = 9000109;

    public const int ErrorCode110 = 9000110;
}
