namespace REX.Common;

public static class REXVersion
{
    /// <summary>
    /// A const is compiled into each caller, so a new value needs those callers rebuilt.
    /// </summary>
    public // Do not localize code !!!
    const string DedicatedVersionName = "2022";
}
