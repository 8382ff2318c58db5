using System;
using System.Linq;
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

        /// <summary>Clique, dans les boîtes de message qui vont s'ouvrir l'une après l'autre, le
        /// bouton de ce texte (un bouton par boîte).</summary>
        public static void Repondre(params string[] boutons)
        {
            Form derniere = null;
            int n = 0;
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form boite = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm" && x != derniere);
                if (boite == null) return;
                derniere = boite;
                if (++n == boutons.Length) { t.Stop(); t.Dispose(); }
                boite.Controls.OfType<Button>().First(b => b.Text == boutons[n - 1]).PerformClick();
            };
            t.Start();
        }
    }
}
