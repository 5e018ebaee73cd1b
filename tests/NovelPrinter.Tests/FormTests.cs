using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NovelPrinter.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartShowsTheSettingFile()
        {
            using (var w = new Window())
            {
                Assert.Equal(Ui.Dir + "\\サンプル.txt", w.Control<TextBox>("FileNameTextField").Text);
                Assert.Equal("、。，．」』）］｝〕〉》】", w.Control<TextBox>("IndentedCharactersTextField").Text);
                Assert.Equal(2m, w.Control<NumericUpDown>("MarginTopBox").Value);
                Assert.Equal(1.5m, w.Control<NumericUpDown>("MarginLeftBox").Value);
                Assert.Equal(40m, w.Control<NumericUpDown>("MaxLettersPerLineBox").Value);
                Assert.Equal(34m, w.Control<NumericUpDown>("MaxLinesPerPageBox").Value);
                Assert.True(w.Control<CheckBox>("ViewTitleCheckBox").Checked);
                Assert.True(w.Control<CheckBox>("ViewPageNumberCheckBox").Checked);
                Assert.Equal("IPAMincho サイズ12", w.Control<Label>("FontLabel1").Text);
                Assert.Equal("IPAGothic サイズ12 太字", w.Control<Label>("FontLabel2").Text);
                Assert.Equal("IPAMincho サイズ6", w.Control<Label>("FontLabel3").Text);
                Assert.Equal("IPAGothic サイズ9", w.Control<Label>("FontLabel4").Text);
                Assert.Equal(new System.Drawing.Printing.PrinterSettings().PrinterName, w.Control<Label>("PrinterNameLabel").Text);
                Assert.False(w.Control<Button>("DeletePresetButton").Enabled);
            }
        }

        [Fact]
        public void EditedFieldsLandInTheSetting()
        {
            using (var w = new Window())
            {
                w.Control<TextBox>("FileNameTextField").Text = "/tmp/novel.txt";
                w.Control<TextBox>("IndentedCharactersTextField").Text = "。";
                w.Control<NumericUpDown>("MarginTopBox").Text = "2.5";
                w.Control<NumericUpDown>("MarginRightBox").Text = "3";
                w.Control<NumericUpDown>("MaxLettersPerLineBox").Text = "30";
                w.Control<NumericUpDown>("MaxLinesPerPageBox").Text = "12";
                Ui.Call(w.Control<CheckBox>("ViewTitleCheckBox"), "OnClick", EventArgs.Empty);
                Ui.Call(w.Control<CheckBox>("ViewPageNumberCheckBox"), "OnClick", EventArgs.Empty);

                Assert.Equal("/tmp/novel.txt", w.Setting.m_strFileName);
                Assert.Equal("。", w.Setting.m_strIndentedCharacters);
                Assert.Equal(2.5, w.Setting.m_dMarginTop);
                Assert.Equal(3, w.Setting.m_dMarginRight);
                Assert.Equal(30, w.Preset.m_nMaxLettersPerLine);
                Assert.Equal(12, w.Preset.m_nMaxLinesPerPage);
                Assert.False(w.Setting.m_bViewTitle);
                Assert.False(w.Setting.m_bViewPageNumber);

                // typed into the box's own text field, as a user does (Mono's Text setter mends it at once)
                var preview = w.Control<Button>("PreviewPrintButton");
                TextBox objTyped = Ui.Get<TextBox>(w.Control<NumericUpDown>("MarginLeftBox"), "txtView");
                objTyped.Text = "";
                Assert.False(preview.Enabled);
                objTyped.Text = "1";
                Assert.True(preview.Enabled);
                Assert.Equal(1, w.Setting.m_dMarginLeft);
            }
        }

        [Fact]
        public void ChoosingAPresetLoadsItsValuesAndFonts()
        {
            using (var w = new Window(Window.TwoPresets))
            {
                Assert.True(w.Control<Button>("DeletePresetButton").Enabled);
                w.Control<ComboBox>("SelectPresetBox").SelectedIndex = 1;

                Assert.Equal(1, w.Setting.m_nSelectedPresetIndex);
                Assert.Equal("20", w.Control<NumericUpDown>("MaxLettersPerLineBox").Text);
                Assert.Equal("10", w.Control<NumericUpDown>("MaxLinesPerPageBox").Text);
                Assert.Equal("IPAGothic サイズ16", w.Control<Label>("FontLabel1").Text);
                Assert.Equal("IPAMincho サイズ16 太字", w.Control<Label>("FontLabel2").Text);
                Assert.Equal("IPAGothic サイズ8", w.Control<Label>("FontLabel3").Text);
                Assert.Equal(16, w.Controller.m_aryObjFont[0].Size);
                // the first preset keeps its own values
                Assert.Equal(40, w.Setting.m_objSettingPresets[0].m_nMaxLettersPerLine);
            }
        }

        static Func<Form, bool> InputBoxAnswer(string strName, string strButton) => f =>
        {
            if (f.Text != "プリセット追加") return false;
            f.Controls.OfType<TextBox>().Single().Text = strName;
            Ui.Click(f, strButton);
            return true;
        };

        [Fact]
        public void AddingAPresetCopiesTheCurrentOneUnderANewName()
        {
            using (var w = new Window(Window.TwoPresets))
            {
                w.Control<ComboBox>("SelectPresetBox").SelectedIndex = 1;
                Ui.WithDialogs(() => w.Click("AddPresetButton"), InputBoxAnswer("縦長", "OK"));

                Assert.Equal(3, w.Setting.m_objSettingPresets.Count);
                Assert.Equal(2, w.Setting.m_nSelectedPresetIndex);
                Assert.Equal("縦長", w.Preset.m_strPresetName);
                Assert.Equal("縦長", w.Control<ComboBox>("SelectPresetBox").Text);
                Assert.Equal(20, w.Preset.m_nMaxLettersPerLine);
                Assert.Equal("IPAGothic,16,0,0", w.Preset.m_strFont);
                // a copy, not the same object
                w.Control<NumericUpDown>("MaxLettersPerLineBox").Text = "25";
                Assert.Equal(20, w.Setting.m_objSettingPresets[1].m_nMaxLettersPerLine);
            }
        }

        [Fact]
        public void AddingAPresetIsCancelledByAnEmptyNameAndRefusedForAnExistingOne()
        {
            using (var w = new Window())
            {
                Ui.WithDialogs(() => w.Click("AddPresetButton"), InputBoxAnswer("無視される", "キャンセル"));
                Assert.Single(w.Setting.m_objSettingPresets);

                string strMessage = null;
                var answered = Ui.WithDialogs(() => w.Click("AddPresetButton"), f =>
                {
                    if (!Ui.IsMessageBox(f)) return InputBoxAnswer("文庫", "OK")(f);
                    strMessage = Ui.Get<string>(f, "msgbox_text");
                    f.Close();
                    return true;
                });
                Assert.Equal(2, answered.Count);
                Assert.Equal("プリセットは既に存在します", strMessage);
                Assert.Single(w.Setting.m_objSettingPresets);
            }
        }

        [Fact]
        public void DeletingAPresetAsksFirstAndKeepsTheLastOne()
        {
            using (var w = new Window(Window.TwoPresets))
            {
                string strMessage = null;
                Func<Form, bool> Answer(DialogResult result) => f =>
                {
                    strMessage = Ui.Get<string>(f, "msgbox_text");
                    f.DialogResult = result;
                    return true;
                };

                Ui.WithDialogs(() => w.Click("DeletePresetButton"), Answer(DialogResult.Cancel));
                Assert.Equal("『文庫』 を削除します", strMessage);
                Assert.Equal(2, w.Setting.m_objSettingPresets.Count);

                Ui.WithDialogs(() => w.Click("DeletePresetButton"), Answer(DialogResult.OK));
                Assert.Equal("大活字", w.Setting.m_objSettingPresets.Single().m_strPresetName);
                Assert.Equal(0, w.Setting.m_nSelectedPresetIndex);
                Assert.Equal("大活字", w.Control<ComboBox>("SelectPresetBox").Text);
                Assert.Equal("20", w.Control<NumericUpDown>("MaxLettersPerLineBox").Text);
                Assert.False(w.Control<Button>("DeletePresetButton").Enabled);
            }
        }

        // Mono's font dialog selects its own first font on opening, so the answer picks name and size.
        static Func<Form, bool> FontDialogAnswer(string strName, string strSize) => f =>
        {
            FontDialog objDialog = Ui.Owner<FontDialog>(f);
            if (objDialog == null) return false;
            Ui.Get<ListBox>(objDialog, "fontListBox").SelectedItem = strName;
            Ui.Get<ListBox>(objDialog, "fontsizeListBox").SelectedItem = strSize;
            Ui.Get<Button>(objDialog, "okButton").PerformClick();
            return true;
        };

        [Fact]
        public void AChosenFontIsWrittenToThePresetAndShown()
        {
            using (var w = new Window())
            {
                Ui.WithDialogs(() => w.Click("SelectFont1Button"), FontDialogAnswer("IPAGothic", "20"));
                Assert.Equal("IPAGothic,20,0,0", w.Preset.m_strFont);
                Assert.Equal("IPAGothic サイズ20", w.Control<Label>("FontLabel1").Text);

                Ui.WithDialogs(() => w.Click("SelectFont4Button"), FontDialogAnswer("IPAMincho", "10"));
                Assert.Equal("IPAMincho,10,0,0", w.Setting.m_strHFFont);
                Assert.Equal("IPAMincho サイズ10", w.Control<Label>("FontLabel4").Text);
                Assert.Equal("IPAGothic,12,1,0", w.Preset.m_str2ndFont);
                Assert.Equal("IPAMincho,6,0,0", w.Preset.m_strRubyFont);
            }
        }

        [Fact]
        public void OpenFileButtonSetsTheChosenFile()
        {
            using (var w = new Window())
            {
                string strFile = Path.Combine(Ui.Dir, "サンプル.txt");
                Ui.WithDialogs(() => w.Click("OpenFileButton"), f =>
                {
                    OpenFileDialog objDialog = Ui.Owner<OpenFileDialog>(f);
                    if (objDialog == null) return false;
                    Ui.Get<ComboBox>(objDialog, "fileNameComboBox").Text = strFile;
                    Ui.Get<Button>(objDialog, "openSaveButton").PerformClick();
                    return true;
                });
                Assert.Equal(strFile, w.Setting.m_strFileName);
                Assert.Equal(strFile, w.Control<TextBox>("FileNameTextField").Text);
            }
        }

        static DragEventArgs Drag(params string[] aryFiles) =>
            new DragEventArgs(new DataObject(DataFormats.FileDrop, aryFiles), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);

        [Fact]
        public void DroppingOneExistingFileSetsTheFileName()
        {
            using (var w = new Window())
            {
                string strFile = Path.Combine(Ui.Dir, "サンプル.txt");
                DragEventArgs objArgs = Drag(strFile);
                Ui.Call(w.Form, "OnDragEnter", objArgs);
                Assert.Equal(DragDropEffects.Copy, objArgs.Effect);
                Ui.Call(w.Form, "OnDragDrop", objArgs);
                Assert.Equal(strFile, w.Setting.m_strFileName);
                Assert.Equal(strFile, w.Control<TextBox>("FileNameTextField").Text);

                foreach (DragEventArgs objRefused in new[] { Drag(strFile, Ui.SettingPath), Drag(strFile + ".missing") })
                {
                    Ui.Call(w.Form, "OnDragEnter", objRefused);
                    Assert.Equal(DragDropEffects.None, objRefused.Effect);
                }
            }
        }

        [Fact]
        public void ClosingTheWindowWritesTheSettingThatANewControllerReads()
        {
            using (var w = new Window(Window.TwoPresets))
            {
                w.Control<ComboBox>("SelectPresetBox").SelectedIndex = 1;
                w.Control<NumericUpDown>("MaxLettersPerLineBox").Text = "22";
                w.Control<NumericUpDown>("MarginBottomBox").Text = "3.5";
                Ui.Call(w.Control<CheckBox>("ViewPageNumberCheckBox"), "OnClick", EventArgs.Empty);
                w.Control<TextBox>("FileNameTextField").Text = "/tmp/novel.txt";
                w.Form.Close();

                Setting objRead = new NovelPrinterController().m_objSetting;
                Assert.Equal("/tmp/novel.txt", objRead.m_strFileName);
                Assert.Equal(3.5, objRead.m_dMarginBottom);
                Assert.False(objRead.m_bViewPageNumber);
                Assert.True(objRead.m_bViewTitle);
                Assert.Equal(1, objRead.m_nSelectedPresetIndex);
                Assert.Equal("IPAGothic,9,0,0", objRead.m_strHFFont);
                Assert.Equal(new[] { "文庫", "大活字" }, objRead.m_objSettingPresets.Select(p => p.m_strPresetName));
                Assert.Equal(new[] { 40, 22 }, objRead.m_objSettingPresets.Select(p => p.m_nMaxLettersPerLine));
                Assert.Equal("IPAGothic,16,0,0", objRead.m_objSettingPresets[1].m_strFont);
            }
        }
    }
}
