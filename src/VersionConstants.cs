/*
 * Holds the components version string as a constant, without documentation warnings.
 */
#pragma warning disable CS1591

internal class VersionConstants
{
    public const string ComponentsVersion = "15.12-SNAPSHOT";
}
