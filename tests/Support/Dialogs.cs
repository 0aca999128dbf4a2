using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace POS.Tests
{
    /// <summary>
    /// Answers the message boxes that the forms show, so that a test is not stopped by them, and
    /// keeps their texts for the test to check.
    /// </summary>
    public static class Dialogs
    {
        public static readonly List<string> Seen = new List<string>();

        /// <summary>The button that the next message boxes are answered with.</summary>
        public static DialogResult Answer = DialogResult.OK;

        [ThreadStatic]
        static System.Windows.Forms.Timer timer;

        /// <summary>Starts answering message boxes on this thread and forgets the texts seen so far.</summary>
        public static void Start(DialogResult answer = DialogResult.OK)
        {
            Seen.Clear();
            Answer = answer;
            if (timer != null)
            {
                return;
            }
            timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Seen.Add(text == null ? f.Text : (string)text.GetValue(f));
                    f.DialogResult = Answer;
                }
            };
            timer.Start();
        }

        /// <summary>The texts of the message boxes seen since Start, one per line.</summary>
        public static string Text
        {
            get { return string.Join(Environment.NewLine, Seen); }
        }
    }
}
