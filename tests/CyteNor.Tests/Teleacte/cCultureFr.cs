using System;
using System.Globalization;
using System.Threading;

namespace CyteNor.Tests.Teleacte
{
    /// <summary>
    /// Runs each test in the French culture of the office, as the program does (amounts with a
    /// decimal comma, dates read day first).
    /// </summary>
    public abstract class cCultureFr : IDisposable
    {
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

        protected cCultureFr()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
        }
    }
}
