/*
 * Starts the built Program.dll through dotnet, feeds it lines on redirected standard input and
 * returns everything it printed with its exit code. Five wrong keys, including the empty line and
 * the lowercase key, must end the program with exit code 0 before any greeting. One wrong key
 * followed by the right one must greet the given name, keeping its Turkish letters intact, and
 * list the choices a to d.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

public class ProgramTests {
    static (string Output, int ExitCode) Run(params string[] lines) {
        // Without a byte-order mark, the first line the program reads carries no extra leading
        // character, so the key comparison sees only the typed text.
        var utf8 = new UTF8Encoding(false);
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Program.dll")) {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardInputEncoding = utf8,
            StandardOutputEncoding = utf8
        };
        using var process = Process.Start(start);
        // The trailing newline lets the last line be read as a complete line.
        process.StandardInput.Write(string.Join("\n", lines) + "\n");
        // Closing input means any read beyond the supplied lines gets end-of-input.
        process.StandardInput.Close();
        // A program still running after 20 seconds is killed, and whatever it printed is still
        // returned and checked.
        if (!process.WaitForExit(20000)) {
            process.Kill();
        }
        string output = process.StandardOutput.ReadToEnd();
        // Waiting again without a timeout lets output handling finish so the exit code can be
        // read.
        process.WaitForExit();
        return (output, process.ExitCode);
    }

    [Fact]
    public void WrongKeysAreRefusedAndFiveRefusalsEndTheProgram() {
        DateTime today = DateTime.Now;
        var (output, exitCode) = Run("", "wrong", "product_key_placeholder", "x", "y");
        Assert.Contains("JalreBex.Co Company V1.0'a Hoşgeldiniz!", output);
        Assert.Matches($@"/{today.Day}\.{today.Month}\.{today.Year}\r?\n", output);
        Assert.Equal(5, Regex.Matches(output, "ANAHTAR HATALI").Count);
        Assert.Contains("MAALESEF 5 DEFA HATALI GİRDİNİZ!PROGRAM SONLANDIRILIYOR...", output);
        Assert.DoesNotContain("Merhaba", output);
        Assert.Equal(0, exitCode);
    }

    [Fact]
    public void RightKeyGreetsByNameAndAsksForTheChoice() {
        var (output, exitCode) = Run("wrong", "PRODUCT_KEY_PLACEHOLDER", "Işıl Çağrı Öztürk", "a");
        Assert.Single(Regex.Matches(output, "ANAHTAR HATALI"));
        Assert.Contains("ANAHTAR BAŞARILI!", output);
        Assert.Contains("Merhaba Işıl Çağrı Öztürk!", output);
        Assert.Contains("a-USB Kişiselleştirme\nb-İnceleme Amaçlı\nc-Uygulamayı Geliştirmek\nd-FEEDBACK\n", output.Replace("\r", ""));
        Assert.Equal(0, exitCode);
    }
}
