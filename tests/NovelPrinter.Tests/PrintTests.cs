using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace NovelPrinter.Tests
{
    public class PrintTests
    {
        /// <summary>Lays <paramref name="strText"/> out with the controller's own PrintPage handler
        /// on a preview controller and returns the controller after the last page, with the page count.</summary>
        static NovelPrinterController LayOut(string strText, int nLetters, int nLines, string strHanging, out int nPages)
        {
            var objController = new NovelPrinterController();
            SettingPreset objPreset = objController.m_objSetting.m_objSettingPresets[0];
            objPreset.m_nMaxLettersPerLine = nLetters;
            objPreset.m_nMaxLinesPerPage = nLines;
            objController.m_objSetting.m_strIndentedCharacters = strHanging;
            Ui.Set(objController, "m_strFileString", strText);
            Ui.Set(objController, "m_strTitle", "t");

            var objDocument = new PrintDocument { PrintController = new PreviewPrintController() };
            objDocument.PrintPage += (PrintPageEventHandler)Delegate.CreateDelegate(
                typeof(PrintPageEventHandler), objController, "m_objPrintDocument_Print");
            int nCount = 0;
            objDocument.PrintPage += (s, e) => nCount++;
            objDocument.Print();
            nPages = nCount;
            return objController;
        }

        [Theory]
        [InlineData("あいうえおかきく", 4, 2, "", 1)]         // two full lines fill one page
        [InlineData("あいうえおかきくけ", 4, 2, "", 2)]       // the ninth letter wraps onto a third line
        [InlineData("あ\nい\nう", 4, 2, "", 2)]              // a line break starts a new line
        [InlineData("abcdefgh", 4, 1, "", 1)]                // half-width letters count as half
        [InlineData("abcdefghi", 4, 1, "", 2)]
        [InlineData("あいうえ。", 4, 1, "。", 1)]            // a hanging character stays on its line
        [InlineData("あいうえ。", 4, 1, "", 2)]
        [InlineData("<ruby>あい<rt>ああああああ</rt></ruby>うえ", 4, 1, "", 1)]  // ruby text is not counted
        [InlineData("あ<np>い\nう", 4, 5, "", 2)]            // <np> ends the page after its line
        [InlineData("あ<np>\nい<np>\n", 4, 5, "", 2)]        // a tag near the end of the text is still read
        public void PagesFollowTheLayoutRules(string strText, int nLetters, int nLines, string strHanging, int nExpectedPages)
        {
            LayOut(strText, nLetters, nLines, strHanging, out int nPages);
            Assert.Equal(nExpectedPages, nPages);
        }

        [Fact]
        public void RubyAndFontTagsShapeTheLettersOfALine()
        {
            NovelPrinterController objController = LayOut("<ruby>あい<rt>かな</rt></ruby><font>う</font>え", 10, 1, "", out int nPages);
            List<Letter> objLetters = Ui.Get<List<Letter>>(objController, "m_objPrintLetters");
            Assert.Equal(new[] { "あ", "い", "う", "え" }, objLetters.Select(l => l.m_strLetter));
            Assert.Equal(new[] { 0, 0, 1, 0 }, objLetters.Select(l => l.m_nFontIndex));
            Ruby objRuby = Ui.Get<List<Ruby>>(objController, "m_objRuby").Single();
            Assert.Equal("かな", objRuby.m_strRuby);
            Assert.Equal(0, objRuby.m_dStartIndex);
            Assert.Equal(2, objRuby.m_dEndIndex);
        }

        static bool IsSecondPreview(Window w, Form f) => f == Ui.Get<PrintPreviewDialog>(w.Controller, "m_objPrintPreviewDialog2");

        [Fact]
        public void PreviewButtonLaysTheShiftJisTextOutToItsEnd()
        {
            using (var w = new Window())
            {
                string strFile = Path.Combine(Path.GetTempPath(), "夜の話.txt");
                File.WriteAllText(strFile, "一頁目<np>\n二頁目の<ruby>本文<rt>ほんぶん</rt></ruby>", Encoding.GetEncoding("Shift_JIS"));
                w.Control<TextBox>("FileNameTextField").Text = strFile;

                // the preview shown holds both pages (its page counters double under Mono: HOST.md)
                int nPages = 0;
                var answered = Ui.WithDialogs(() => w.Click("PreviewPrintButton"), f =>
                {
                    if (!IsSecondPreview(w, f)) return false;
                    PreviewPageInfo[] aryPages = Ui.Get<PreviewPageInfo[]>(Ui.Get<PrintPreviewControl>(f, "print_preview"), "page_infos");
                    if (aryPages == null) return false;
                    nPages = aryPages.Length;
                    f.Close();
                    return true;
                });
                Assert.Single(answered);
                Assert.Equal("夜の話", Ui.Get<string>(w.Controller, "m_strTitle"));
                Assert.Equal(2, nPages);
            }
        }

        [Fact]
        public void AMissingFileShowsItsErrorAndNoPreview()
        {
            using (var w = new Window())
            {
                string strMissing = Path.Combine(Path.GetTempPath(), "無い.txt");
                w.Control<TextBox>("FileNameTextField").Text = strMissing;
                string strMessage = null;
                var answered = Ui.WithDialogs(() => w.Click("PreviewPrintButton"), f =>
                {
                    if (Ui.IsMessageBox(f)) strMessage = Ui.Get<string>(f, "msgbox_text");
                    f.Close();
                    return true;
                });
                Assert.True(Ui.IsMessageBox(answered.Single()));
                Assert.Contains("無い.txt", strMessage);
            }
        }

        [Fact]
        public void AChosenPrinterIsShownAndUsedForPrinting()
        {
            // stubs/printer.sh PDF2 (run by .ci/run) adds the second queue
            using (var w = new Window())
            {
                Ui.WithDialogs(() => w.Click("SelectPrinterButton"), f =>
                {
                    PrintDialog objDialog = Ui.Owner<PrintDialog>(f);
                    if (objDialog == null) return false;
                    Ui.Get<ComboBox>(objDialog, "printer_combo").SelectedItem = "PDF2";
                    Ui.Get<Button>(objDialog, "accept_button").PerformClick();
                    return true;
                });
                Assert.Equal("PDF2", w.Control<Label>("PrinterNameLabel").Text);

                string strPrinter = null;
                Ui.WithDialogs(() => w.Click("PreviewPrintButton"), f =>
                {
                    if (!IsSecondPreview(w, f)) return false;
                    strPrinter = ((PrintPreviewDialog)f).Document.PrinterSettings.PrinterName;
                    f.Close();
                    return true;
                });
                Assert.Equal("PDF2", strPrinter);
            }
        }
    }
}
