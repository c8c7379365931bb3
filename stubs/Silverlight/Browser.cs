// Stand-in for Silverlight's System.Windows.Browser (HtmlPage, HtmlWindow, ScriptableMemberAttribute):
// there is no hosting browser here, so script calls are traced, and scriptable objects are kept by name.
using System.Collections.Generic;
using System.Diagnostics;

namespace System.Windows.Browser
{
    /// <summary>Marks a member the hosting page's script may call.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class ScriptableMemberAttribute : Attribute { }

    /// <summary>The hosting page.</summary>
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();

        /// <summary>Objects exposed to the page's script, by the name the script uses.</summary>
        private static readonly Dictionary<string, object> scriptableObjects = new Dictionary<string, object>();

        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            if (instance == null) throw new ArgumentNullException(nameof(instance));
            scriptableObjects[scriptKey] = instance;
        }
    }

    /// <summary>The page's window: its global script functions.</summary>
    public class HtmlWindow
    {
        /// <summary>No script engine here: the code is traced and nothing is returned.</summary>
        public object Eval(string code)
        {
            Trace.WriteLine(code, "HtmlWindow.Eval");
            return null;
        }

        /// <summary>No page functions here: the call is traced and nothing is returned.</summary>
        public object Invoke(string name, params object[] args)
        {
            Trace.WriteLine(name, "HtmlWindow.Invoke");
            return null;
        }
    }
}
