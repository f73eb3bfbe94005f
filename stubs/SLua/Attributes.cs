// Replacement for SLua's class attributes (SLua.CustomLuaClass, SLua.CustomExLuaClass). In SLua
// they mark classes for the binding generator; the bindings here are already written.
using System;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
    public class CustomLuaClassAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class CustomExLuaClassAttribute : Attribute { }
}
