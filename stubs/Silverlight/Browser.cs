// Stand-in for Silverlight's System.Windows.Browser (HtmlPage, HtmlWindow, ScriptableMemberAttribute):
// there is no hosting browser here, so the page's script functions are what a host registers in
// HtmlPage.Window.Functions, and scriptable objects are kept by name.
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
        public static Dictionary<string, object> ScriptableObjects { get; } = new Dictionary<string, object>();

        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            if (instance == null) throw new ArgumentNullException(nameof(instance));
            ScriptableObjects[scriptKey] = instance;
        }
    }

    /// <summary>The page's window: its global script functions.</summary>
    public class HtmlWindow
    {
        /// <summary>Global functions of the page, by name.</summary>
        public Dictionary<string, Func<object[], object>> Functions { get; } = new Dictionary<string, Func<object[], object>>();

        /// <summary>No script engine here: the code is traced and nothing is returned.</summary>
        public object Eval(string code)
        {
            Trace.WriteLine(code, "HtmlWindow.Eval");
            return null;
        }

        /// <summary>Calls a global function of the page; as in a browser, an unknown name throws.</summary>
        public object Invoke(string name, params object[] args)
        {
            Func<object[], object> function;
            if (!Functions.TryGetValue(name, out function))
                throw new InvalidOperationException("Failed to Invoke: " + name + ".");
            return function(args);
        }
    }
}
