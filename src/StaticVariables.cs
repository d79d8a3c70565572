/// <summary>
/// Two static flags, false by default, shared by any script that reads them.
/// </summary>
public static class StaticVariables
{
    public static bool sv_bisShownRate;
    public static bool sv_bisShownShare;
}
