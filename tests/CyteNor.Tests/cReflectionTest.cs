using System;
using System.Reflection;

namespace CyteNor.Tests
{
    /// <summary>
    /// Base of the tests that reach the designer fields and the handlers of a class.
    /// </summary>
    public abstract class cReflectionTest
    {
        protected static T Get<T>(object pTarget, string pStrName)
        {
            for (Type t = pTarget.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(pStrName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(pTarget);
            }
            throw new MissingFieldException(pStrName);
        }

        /// <summary>
        /// Runs a non-public method, as the event it handles would.
        /// </summary>
        protected static object Call(object pTarget, string pStrName, params object[] pArgs)
        {
            for (Type t = pTarget.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == pStrName && m.GetParameters().Length == pArgs.Length)
                    {
                        try { return m.Invoke(pTarget, pArgs); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    }
                }
            }
            throw new MissingMethodException(pStrName);
        }
    }
}
