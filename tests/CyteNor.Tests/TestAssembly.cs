using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

// The parts share static state (the application, cultures, WinForms): the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyteNor.Tests
{
    /// <summary>
    /// The program runs in a French office: the parts read numbers and dates, and some keep the
    /// separators of the first culture they meet, so the whole run takes the French culture.
    /// </summary>
    internal static class cTestCulture
    {
        [ModuleInitializer]
        internal static void SetFrenchCulture()
        {
            CultureInfo culture = new CultureInfo("fr-FR");
            CultureInfo.DefaultThreadCurrentCulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
