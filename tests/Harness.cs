/*
 * Gives each test a live plug-in window. The static constructor puts the language file where the
 * form looks for it. The constructor then starts a 50 ms timer that closes message boxes,
 * initializes the plug-in through the host interface, switches it to English and shows the form.
 * When online, it resets the instrument and presses Online. Tests reach private fields and
 * handlers by reflection, talk to the instrument with Query and Write, and must pump messages so
 * timers and the form's own work can run. Dispose releases the plug-in before the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IT8615;
using IT9000InterfaceDll;
using Xunit;

namespace IT8615Tests
{
    /// <summary>
    /// Loads the plug-in the way the host does, against the simulated load, and drives its window
    /// through the form's own handlers. Message boxes are closed and their text kept in Messages.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        /// <summary>
        /// Instrument address that every static Query and Write uses; a Harness built at another
        /// address still queries this one.
        /// </summary>
        public const int Address = 1;
        /// <summary>
        /// These flags do not reach private fields or methods declared on base classes, so Get, Set
        /// and Call only find those that the runtime type itself declares.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly IT8615.IT8615 Plugin = new IT8615.IT8615();
        public readonly Form Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Being a Forms timer, it fires only while messages are pumped, so a test must call Pump
        /// or PumpUntil after any action that shows a box.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

        /// <summary>
        /// The form reads Config/Language.xml beside the program that runs it, here the test host.
        /// </summary>
        static Harness()
        {
            // Application.StartupPath is the test host's folder, not the test assembly's, so the
            // file is copied there from the assembly's base directory, overwriting any earlier
            // copy.
            string config = Path.Combine(Application.StartupPath, "Config");
            Directory.CreateDirectory(config);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Language.xml"), Path.Combine(config, "Language.xml"), true);
        }

        public Harness(int address = Address, bool online = true)
        {
            closer.Interval = 50;
            closer.Tick += (s, e) =>
            {
                // The open-form list is copied first because closing a box changes
                // Application.OpenForms during the loop; a box is recognised only by its type
                // name.
                foreach (Form open in new List<Form>(OpenForms()))
                    if (open.GetType().Name.Contains("MessageBox"))
                    {
                        Messages.Add(MessageText(open));
                        open.Close();
                    }
            };
            closer.Start();
            // The same address is passed twice. If no form comes back, the assert reports the box
            // texts caught so far as the reason.
            Form = ((IIT9000Plugin)Plugin).Initialize(address, true, address);
            Assert.True(Form != null, string.Join(";", Messages));
            ((IIT9000Plugin)Plugin).UpdateUILanguage("English");
            // The form is shown and pumped before any click so its load handling and timers have
            // run.
            Form.Show();
            Pump(100);
            if (online)
            {
                // Input off, short off and protection cleared before going online, so each test
                // starts from the same instrument state whatever the previous test left.
                Write("INP 0");
                Write("INP:SHOR 0");
                Write("PROT:CLE");
                // A successful Online enables btnOffLine; any box shown at this point fails the
                // test.
                Click("btnOnLine_Click");
                Assert.True(Get<DevComponents.DotNetBar.ButtonItem>("btnOffLine").Enabled);
                Assert.Empty(Messages);
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>
        /// The kept text is the caption, then '|' and the private msgbox_text field when the box
        /// type has one: a box titled T with body B gives "T|B".
        /// </summary>
        static string MessageText(Form box)
        {
            StringBuilder text = new StringBuilder(box.Text);
            FieldInfo field = box.GetType().GetField("msgbox_text", All);
            if (field != null) text.Append('|').Append(field.GetValue(box));
            return text.ToString();
        }

        public T Get<T>(string name) => Get<T>(Form, name);

        /// <summary>
        /// Fails the test with the field name when the runtime type has no such field; the value is
        /// cast to T, so a wrong T throws InvalidCastException.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, All);
            Assert.True(field != null, "no field " + name);
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// Unlike Get, this does not assert that the field exists.
        /// </summary>
        public static void Set(object owner, string name, object value) => owner.GetType().GetField(name, All).SetValue(owner, value);

        public object Call(string method, params object[] args) => Call(Form, method, args);

        /// <summary>
        /// Invoke wraps a handler's exception in TargetInvocationException; rethrowing the inner
        /// one lets a test see the handler's own exception type.
        /// </summary>
        public static object Call(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, All);
            Assert.True(info != null, "no method " + method);
            try { return info.Invoke(owner, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs an event handler of the form as its control would.</summary>
        public void Click(string handler, object sender = null) => Call(handler, sender ?? Form, EventArgs.Empty);

        /// <summary>
        /// Keeps the message loop running for at least the given time, sleeping 10 ms between
        /// DoEvents calls, so timers, BeginInvoke calls and updates from worker threads get
        /// processed.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps, then checks the condition, until it holds or time runs out. It checks once more
        /// at the end, so a condition that turns true at the deadline still counts.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>Asks the instrument directly, as the form would.</summary>
        public static string Query(string command)
        {
            // The reply is written into an 8 KB buffer whose unused tail stays zero; trailing NULs
            // and surrounding whitespace are trimmed. A read result other than 1 fails the test.
            byte[] reply = new byte[8192];
            Assert.Equal(1, IteVirtualLayerClass.IteDC_ReadCmd(Address, command, reply));
            return Encoding.ASCII.GetString(reply).TrimEnd('\0').Trim();
        }

        /// <summary>
        /// Invariant culture, because the instrument answers with a decimal point whatever the test
        /// thread's culture.
        /// </summary>
        public static double QueryNumber(string command) => double.Parse(Query(command), System.Globalization.CultureInfo.InvariantCulture);

        public static void Write(string command) => Assert.Equal(1, IteVirtualLayerClass.IteDC_WriteCmd(Address, command));

        /// <summary>
        /// Asks for a named value through the data interface, as the host would; the result stays
        /// null if GetData does not set it.
        /// </summary>
        public object Data(string name)
        {
            object value = null;
            ((IIT9000Data)Plugin).GetData(name, ref value);
            return value;
        }

        /// <summary>
        /// The plug-in is disposed first, and messages are pumped for 50 ms so its shutdown can run
        /// and any box it shows is closed before the closer stops.
        /// </summary>
        public void Dispose()
        {
            ((IIT9000Plugin)Plugin).DisposePlug();
            Pump(50);
            closer.Stop();
            Form.Dispose();
        }
    }
}
