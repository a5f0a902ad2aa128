/// <summary>
/// Six outcomes from 0 to 5; an unset value reads as isNull.
/// </summary>
public enum LoginResultCode
{
    isNull = 0,
    lengthError = 1,
    typeError = 2,
    typeRight = 3,
    accountOrPasswordError = 4,
    empty = 5,
}
