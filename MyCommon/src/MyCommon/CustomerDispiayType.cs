/// <summary>
/// Defines five display kinds numbered 0 to 4, plus a parameterless void callback delegate.
/// </summary>
public enum CustomerDispiayType
{
    Clear = 0, Price = 1, Total = 2, Receive = 3, Change = 4
}

namespace MyCommon
{
    public delegate void DoHandler();
}
