using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace POS.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does: fills their controls and clicks their buttons,
    /// so that the handlers run through the events that the designer parts wire.
    /// </summary>
    public static class Ui
    {
        /// <summary>The control of that name on the form, however deep.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            Control c = root.Controls.Find(name, true).FirstOrDefault();
            Assert.True(c != null, root.Name + " has no control " + name);
            return (T)c;
        }

        /// <summary>A field of the form that is not a control (a menu or toolbar item, a value it keeps).</summary>
        public static T Field<T>(object owner, string name)
        {
            FieldInfo f = owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True(f != null, owner.GetType().Name + " has no field " + name);
            return (T)f.GetValue(owner);
        }

        public static void Set(Control root, string name, string text)
        {
            Find<Control>(root, name).Text = text;
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Shows a form and lets its Load run.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The form of that type that the program opened, or null.</summary>
        public static T Open<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>The text of the help balloon the form's ToolTip last showed (Mono keeps it on its tip window).</summary>
        public static string Tip(Form form, string toolTip = "tooltip")
        {
            ToolTip tip = Field<ToolTip>(form, toolTip);
            return ((Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tip)).Text;
        }

        /// <summary>Presses a key on a control, the way the keyboard raises KeyDown on it.</summary>
        public static void Key(Control control, Keys key)
        {
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            onKeyDown.Invoke(control, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }
    }
}
