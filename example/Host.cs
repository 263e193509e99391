// The IT9000 host's part and no more: it loads the plug-in, shows its window and carries out the
// lines typed on standard input (data, action NAME [params], lang NAME, quit).
using System;
using System.Threading;
using System.Windows.Forms;
using IT9000InterfaceDll;

static class Host
{
    [STAThread]
    static int Main(string[] args)
    {
        // Address defaults to 1 and language to "English" when no arguments are given; int.Parse
        // throws on a non-numeric first argument before any plug-in is created.
        int address = args.Length > 0 ? int.Parse(args[0]) : 1;
        string language = args.Length > 1 ? args[1] : "English";
        object plugin = new IT8615.IT8615();
        IIT9000Plugin plug = (IIT9000Plugin)plugin;
        // The same address is passed as the first and last argument; a null window makes Main
        // return exit code 1 without starting the message loop.
        Form form = plug.Initialize(address, true, address);
        if (form == null)
        {
            Console.Error.WriteLine("The plug-in gave no window.");
            return 1;
        }
        plug.UpdateUILanguage(language);
        plug.UpdatePlug();
        // The reader never touches the form's controls itself. Each trimmed line goes to Run on
        // the UI thread through Invoke, which blocks until Run returns, so commands execute one at
        // a time in input order.
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string command = line.Trim();
                form.Invoke((MethodInvoker)(() => Run(plugin, command)));
            }
        });
        // As a background thread it does not keep the process alive after Application.Run returns.
        reader.IsBackground = true;
        // Starting the reader on Shown guarantees that the form's handle exists before the first
        // Invoke is made.
        form.Shown += (sender, e) => reader.Start();
        Application.Run(form);
        return 0;
    }

    static void Run(object plugin, string command)
    {
        // At most three parts are kept, so the rest of the line stays one parameter string; for
        // example "action Go 1 2" gives "action", "Go" and "1 2".
        string[] words = command.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "data":
                IIT9000Data data = (IIT9000Data)plugin;
                foreach (CDataField field in data.GetDataNameList())
                {
                    object value = null;
                    data.GetData(field.DataName, ref value);
                    Console.WriteLine(field.DataName + " = " + value);
                }
                break;
            case "action":
                if (words.Length > 1) ((IIT9000Action)plugin).ExceuteAction(words[1], words.Length > 2 ? words[2] : "");
                break;
            case "lang":
                if (words.Length > 1) ((IIT9000Plugin)plugin).UpdateUILanguage(words[1]);
                break;
            case "quit":
                ((IIT9000Plugin)plugin).DisposePlug();
                // Exit ends the message loop after DisposePlug, so Application.Run returns and
                // Main returns 0.
                Application.Exit();
                break;
            default:
                Console.WriteLine("Unknown command: " + command);
                break;
        }
    }
}
