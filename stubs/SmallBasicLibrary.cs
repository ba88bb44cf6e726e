// Stand-in for the Small Basic runtime library (Microsoft.SmallBasic.Library), which no registry
// serves: a small working version on the console, with only the members that Program.cs calls.
using System;
using System.Globalization;
using System.Threading;

namespace Microsoft.SmallBasic.Library {
#pragma warning disable CS0660, CS0661
    public struct Primitive {
        readonly string text;

        Primitive(string text) => this.text = text;

        public static implicit operator Primitive(string text) => new Primitive(text);

        public static implicit operator Primitive(double number) => new Primitive(number.ToString(CultureInfo.InvariantCulture));

        public static Primitive operator +(Primitive a, Primitive b) {
            if (a.IsNumber(out double x) && b.IsNumber(out double y)) {
                return x + y;
            }
            return a.text + b.text;
        }

        public static Primitive operator ==(Primitive a, Primitive b) {
            if (a.IsNumber(out double x) && b.IsNumber(out double y)) {
                return FromBoolean(x == y);
            }
            return FromBoolean(a.text == b.text);
        }

        public static Primitive operator !=(Primitive a, Primitive b) => FromBoolean(!ConvertToBoolean(a == b));

        public static Primitive op_Or(Primitive a, Primitive b) => FromBoolean(ConvertToBoolean(a) || ConvertToBoolean(b));

        public static bool ConvertToBoolean(Primitive p) => string.Equals(p.text, "True", StringComparison.OrdinalIgnoreCase);

        public override string ToString() => text;

        internal bool IsNumber(out double number) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);

        static Primitive FromBoolean(bool value) => value ? "True" : "False";
    }

    public static class TextWindow {
        public static Primitive Title {
            set => Console.Title = value.ToString();
        }

        public static Primitive ForegroundColor {
            set => Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true);
        }

        public static void Write(Primitive data) => Console.Write(data.ToString());

        public static void WriteLine(Primitive data) => Console.WriteLine(data.ToString());

        public static Primitive Read() => Console.ReadLine();

        public static void PauseIfVisible() {
            Console.WriteLine("Press any key to continue...");
            // With redirected input, as under the tests, no key is awaited and only the prompt is
            // printed.
            if (!Console.IsInputRedirected) {
                Console.ReadKey(true);
            }
        }
    }

    public static class Clock {
        public static Primitive Time => DateTime.Now.ToLongTimeString();
        public static Primitive Day => DateTime.Now.Day;
        public static Primitive Month => DateTime.Now.Month;
        public static Primitive Year => DateTime.Now.Year;
    }

    public static class Program {
        public static void Delay(Primitive milliseconds) {
            milliseconds.IsNumber(out double ms);
            Thread.Sleep(TimeSpan.FromMilliseconds(ms));
        }

        public static void End() {
            Internal.SmallBasicApplication.EndProgram();
            Environment.Exit(0);
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    public static class SmallBasicApplication {
        /// <summary>
        /// This body does nothing, while the library's version prepares its runtime before a
        /// compiled program starts.
        /// </summary>
        public static void BeginProgram() {
        }

        public static void EndProgram() => Console.ResetColor();
    }
}
