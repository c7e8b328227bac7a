using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Drives windows as a user would: answers the dialogs a job opens, clicks links and buttons.</summary>
    static class Ui
    {
        /// <summary>Calls answer on the next form that opens (a modal dialog or message box), once it is shown.</summary>
        public static void OnNextForm(Action<Form> answer)
        {
            HashSet<Form> open = new HashSet<Form>();
            foreach (Form f in Application.OpenForms)
                open.Add(f);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!open.Contains(f) && f.Visible)
                    {
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Presses the named button of a message box (btnOK, btnYes, btnNo …) and returns its text.</summary>
        public static string Answer(Form msgBox, string button)
        {
            string text = Find<Control>(msgBox, "lblText").Text;
            Press(msgBox, button);
            return text;
        }

        // Answers each message box in turn with the given button; returns their texts.
        public static string[] AnswerEach(params string[] buttons)
        {
            string[] texts = new string[buttons.Length];
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "MsgBox" && f.Visible && !answered.Contains(f));
                if (box == null)
                    return;
                answered.Add(box);
                if (answered.Count == buttons.Length)
                    timer.Dispose();
                texts[answered.Count - 1] = Ui.Answer(box, buttons[answered.Count - 1]);
            };
            timer.Start();
            return texts;
        }

        public static void Press(Control root, string button)
        {
            Find<Button>(root, button).PerformClick();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            if (found.Length == 0)
                throw new ArgumentException("no control " + name + " in " + root.Name);
            return (T)found[0];
        }

        public static void Click(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : null) });
        }

        /// <summary>Reads a private field of the object (a designer-made control, a dialog's state).</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Calls a private method, such as an event handler the designer wired.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }
    }
}
