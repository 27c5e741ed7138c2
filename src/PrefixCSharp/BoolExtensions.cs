/*
 * Adds a bool extension, Toggle, that returns the negated value.
 */
namespace BlazorApp.PrefixCSharp;
public static class BoolExtensions
{
    public static bool Toggle(this bool value) => !value;
}
