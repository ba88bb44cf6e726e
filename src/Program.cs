/// <summary>
/// Runs a product-key check in the Small Basic text window. It prints a greeting with the current
/// clock values, then loops asking for a key. A matching key leads to a name prompt and a menu
/// whose answer is read, after which the loop ends. Each mismatch prints an error and raises a
/// failure counter, which is tested at the top of every pass, so the program ends on the pass after
/// the fifth failure.
/// </summary>
class Program {
    static void Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.TextWindow.Title = "JalreBex.Co Company V1.0 Beta";
        // Counts rejected keys; only the mismatch path increments it, and it is never reset.
        Microsoft.SmallBasic.Library.Primitive wrongKeys = 0;
        // The clock values are read once at startup, so the header shows the start time rather
        // than a live clock.
        Microsoft.SmallBasic.Library.Primitive time = Microsoft.SmallBasic.Library.Clock.Time;
        Microsoft.SmallBasic.Library.Primitive day = Microsoft.SmallBasic.Library.Clock.Day;
        Microsoft.SmallBasic.Library.Primitive month = Microsoft.SmallBasic.Library.Clock.Month;
        Microsoft.SmallBasic.Library.Primitive year = Microsoft.SmallBasic.Library.Clock.Year;
        Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "YELLOW";
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("JalreBex.Co Company V1.0'a Hoşgeldiniz!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine(time + "/" + day + "." + month + "." + year);
        while (true) {
            // Checked before prompting: after five rejections (counter 0 to 5) the sixth prompt is
            // never shown. Program.End stops the program here after a five-second delay, so the
            // pause and EndProgram below are not reached on this path.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(wrongKeys == 5)) {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("--------------------------------------");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("MAALESEF 5 DEFA HATALI GİRDİNİZ!PROGRAM SONLANDIRILIYOR...");
                Microsoft.SmallBasic.Library.Program.Delay(5000);
                Microsoft.SmallBasic.Library.Program.End();
            }
            Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "GREEN";
            Microsoft.SmallBasic.Library.TextWindow.Write("Lütfen Size Verilen Ürün Anahtarını Giriniz:");
            // Read returns the whole entered line as a Primitive.
            Microsoft.SmallBasic.Library.Primitive key = Microsoft.SmallBasic.Library.TextWindow.Read();
            // The whole entered line must equal this one fixed key; the input is not trimmed or
            // otherwise altered before the comparison.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(key == "PRODUCT_KEY_PLACEHOLDER")) {
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "YELLOW";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("ANAHTAR BAŞARILI!<ANAHTARI SAKLAMANIZ ÖNERİLİR!>");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Tekrardan Hoşgeldiniz!");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("---------------------------------");
                Microsoft.SmallBasic.Library.TextWindow.Write("Size Adınızla Hitap Etmek İsteriz:");
                Microsoft.SmallBasic.Library.Primitive ad = Microsoft.SmallBasic.Library.TextWindow.Read();
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Merhaba " + ad + "!");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
                Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "CYAN";
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("Bu Uygulamayı Hangi Amaç İçin İndirdiniz?");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("a-USB Kişiselleştirme");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("b-İnceleme Amaçlı");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("c-Uygulamayı Geliştirmek");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine("d-FEEDBACK");
                Microsoft.SmallBasic.Library.TextWindow.Write("Lütfen Birini Seçiniz:");
                Microsoft.SmallBasic.Library.Primitive istek = Microsoft.SmallBasic.Library.TextWindow.Read();
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(istek == "a", istek == "USB Kişiselleştirme"))) {
                }
                // Any accepted key leaves the loop, whatever the menu answer was.
                break;
            }
            // Reached only on a mismatch, because the success branch always breaks out first.
            Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "RED";
            Microsoft.SmallBasic.Library.TextWindow.WriteLine("ANAHTAR HATALI,LÜTFEN TEKRAR DENEYİN!");
            wrongKeys += 1;
        }
        // After a successful run, waits for a key press if the text window is visible, then the
        // closing call runs.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
