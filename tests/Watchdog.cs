using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    /// <summary>
    /// Closes a dialog or message box that stays open for a minute, and writes which: a job's own
    /// dialogs are answered within seconds, and one that no test answers (a question shown late, or
    /// twice) would hold the job's thread, and the whole run with it, for ever.
    /// </summary>
    static class Watchdog
    {
        [ModuleInitializer]
        internal static void Start()
        {
            var seen = new Dictionary<Form, DateTime>();
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(5000);
                    Form[] open;
                    try { open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.IsHandleCreated).ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (var gone in seen.Keys.Except(open).ToList())
                        seen.Remove(gone);
                    foreach (var form in open)
                    {
                        if (!seen.ContainsKey(form))
                            seen[form] = DateTime.Now;
                        else if (DateTime.Now - seen[form] > TimeSpan.FromMinutes(1))
                        {
                            Console.WriteLine("Watchdog: closing " + form.GetType().FullName + " \"" + form.Text + "\", open for a minute");
                            seen.Remove(form);
                            form.BeginInvoke(new Action(form.Dispose));
                        }
                    }
                }
            }) { IsBackground = true, Name = "Watchdog" }.Start();
        }
    }
}
