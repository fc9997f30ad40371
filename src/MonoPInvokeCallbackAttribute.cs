// Custom attribute for methods that IL2CPP will call directly from native code.

using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    /// <summary>
    /// The type argument is ignored; the attribute only marks methods and stores nothing.
    /// </summary>
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
