using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenleNix.Tests
{
    /// <summary>Accès aux membres privés des formulaires, comme le ferait le concepteur.</summary>
    static class Outils
    {
        const BindingFlags Tous = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Champ<T>(object o, string nom)
        {
            return (T)o.GetType().GetField(nom, Tous).GetValue(o);
        }

        public static object Appel(object o, string nom, params object[] args)
        {
            try { return o.GetType().GetMethod(nom, Tous).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Exécute action dès que la boucle modale ouverte par l'appelant tourne.</summary>
        public static void Plus_Tard(Action action)
        {
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) => { t.Stop(); t.Dispose(); action(); };
            t.Start();
        }
    }
}
