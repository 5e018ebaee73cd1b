/*
 * A settings window that mirrors one shared settings object held by NovelPrinterController,
 * reading and writing its fields directly. UpdateFields copies settings into the controls, and
 * Field_Changed copies control values back and rebuilds the fonts. The bInitialize flag stops that
 * write-back while controls are being filled. Margins, file name, indent characters and
 * header/footer flags are global, but the letters-per-line and lines-per-page counts belong to the
 * preset at m_nSelectedPresetIndex. Adding or deleting a preset edits the preset list and then
 * rebuilds the drop-down, whose selection change reloads fonts and fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace NovelPrinter
{
    public partial class NovelPrinterForm : Form
    {
        /// <summary>
        /// Holds the settings, the four fonts and the printer-selection document that this form
        /// displays and edits.
        /// </summary>
        private NovelPrinterController m_objNovelPrinterController;

        public NovelPrinterForm()
        {
            try
            {
                // Controls must exist before the handlers below are attached and before the fields
                // are filled.
                InitializeComponent();

                m_objNovelPrinterController = new NovelPrinterController();

                this.FormClosing += NovelPrinterForm_Closing;

                // drag and drop controll
                this.AllowDrop = true;
                this.DragEnter += NovelPrinterForm_DragEnter;
                this.DragDrop += NovelPrinterForm_DragDrop;

                OpenFileButton.Click += OpenFileButton_Click;
                SelectFont1Button.Click += SelectFontButton_Click;
                SelectFont2Button.Click += SelectFontButton_Click;
                SelectFont3Button.Click += SelectFontButton_Click;
                SelectFont4Button.Click += SelectFontButton_Click;
                PreviewPrintButton.Click += PreviewPrintButton_Click;
                SelectPrinterButton.Click += SelectPrinterButton_Click;
                AddPresetButton.Click += AddPresetButton_Click;
                DeletePresetButton.Click += DeletePresetButton_Click;

                //Document Setting
                FileNameTextField.TextChanged += Field_Changed;
                IndentedCharactersTextField.TextChanged += Field_Changed;
                MaxLettersPerLineBox.TextChanged += Field_Changed;
                MaxLinesPerPageBox.TextChanged += Field_Changed;
                MarginTopBox.TextChanged += Field_Changed;
                MarginBottomBox.TextChanged += Field_Changed;
                MarginLeftBox.TextChanged += Field_Changed;
                MarginRightBox.TextChanged += Field_Changed;
                ViewTitleCheckBox.CheckStateChanged += Field_Changed;
                ViewPageNumberCheckBox.CheckStateChanged += Field_Changed;
                // Mono はドロップダウンリストの選択変更で TextChanged を起こさないため、選択変更で受ける
                SelectPresetBox.SelectedIndexChanged += SelectPresetBox_Changed;

                // Fills the preset list first, because UpdateFields indexes the preset list with
                // m_nSelectedPresetIndex.
                CreatePresetDropDown();

                UpdateFields();
            }
            catch(Exception objException)
            {
                // Any failure during setup is shown to the user, and the form then closes itself.
                MessageBox.Show(objException.Message);
                // ハンドル作成前に閉じるとフォームが破棄され Application.Run で落ちるので、読み込み時に閉じる
                this.Load += delegate { Close(); };
            }
        }

        private void NovelPrinterForm_Closing(object sender, EventArgs e)
        {
            // Settings are saved on every close, so edits made in the form persist without an
            // explicit save step.
            m_objNovelPrinterController.WriteSetting();
        }

        private void NovelPrinterForm_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts the drop only when it is exactly one existing file. With two files, the
            // second pass through the loop reaches the i > 0 check and returns, so the effect
            // stays None.
            if(e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] arrFileName = (string[])e.Data.GetData(DataFormats.FileDrop);
                for(int i = 0; i < arrFileName.Count(); ++i)
                {
                    if(System.IO.File.Exists(arrFileName[i]) == false)
                    {
                        //ファイルでない場合はクリックを受け付けない
                        return;
                    }

                    if (i > 0)
                    {
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void NovelPrinterForm_DragDrop(object sender, DragEventArgs e)
        {
            var arrFileName = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the path is stored; UpdateFields then writes it into the text box, which raises
            // Field_Changed.
            m_objNovelPrinterController.m_objSetting.m_strFileName = arrFileName[0];

            UpdateFields();
        }
        private void OpenFileButton_Click(object sender, EventArgs e)
        {
            m_objNovelPrinterController.ViewOpenFileDialog();

            UpdateFields();
        }

        /// <summary>
        /// True while settings are being pushed into controls, so Field_Changed does not write
        /// half-updated control values back. It starts true so the first fill in the constructor is
        /// skipped, and UpdateFields clears it when done.
        /// </summary>
        private Boolean bInitialize = true;
        private void SelectPresetBox_Changed(object sender, EventArgs e)
        {
            // Ignores selection changes whose text names no preset, such as the empty selection
            // left after CreatePresetDropDown clears the items.
            Boolean bIncludePreset = false;
            //プリセットに含まれているか確認する
            for (int i = 0; i < m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Count(); ++i)
            {
                if (SelectPresetBox.Text == m_objNovelPrinterController.m_objSetting.m_objSettingPresets[i].m_strPresetName)
                {
                    bIncludePreset = true;

                    break;
                }
            }

            if (bIncludePreset == false)
            {
                return;
            }

            m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex = SelectPresetBox.SelectedIndex;
            // Without this reset, filling MaxLettersPerLineBox with the new preset's value would
            // fire Field_Changed. That would store the old preset's still-displayed lines-per-page
            // count into the newly selected preset.
            bInitialize = true;
            m_objNovelPrinterController.setFont();
            UpdateFields();
        }

        private void AddPresetButton_Click(object sender, EventArgs e)
        {
            // InputBox returns an empty string when the user cancels, so cancel and empty input
            // are handled alike.
            string strPresetName = Interaction.InputBox("追加するプリセットの名前を入力してください", "プリセット追加", "新しいプリセット");

            if (strPresetName == "")
            {
                //文字が入力されていない場合はキャンセル
                return;
            }

            // Names are kept unique, which lets SelectPresetBox_Changed identify a preset by its
            // text.
            Boolean bIncludePreset = false;

            //すでに存在しているかクエリ処理を行う
            for (int i = 0; i < m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Count(); ++i)
            {
                //同じものが存在していたら
                if (strPresetName == m_objNovelPrinterController.m_objSetting.m_objSettingPresets[i].m_strPresetName)
                {
                    bIncludePreset = true;

                    break;
                }
            }

            if (bIncludePreset == true)
            {
                //存在している場合は
                MessageBox.Show("プリセットは既に存在します");

                return;
            }

            //なかったら
            //ディープコピーを実行
            SettingPreset objCopySettingPreset = (SettingPreset)m_objNovelPrinterController.m_objSetting.m_objSettingPresets[m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex].Clone();

            m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Add(objCopySettingPreset);

            // The new preset is last in the list. With three presets, for example, it lands at
            // index 3, which becomes the selection.
            int nIndex = m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Count() - 1;
            m_objNovelPrinterController.m_objSetting.m_objSettingPresets[nIndex].m_strPresetName = strPresetName;

            //可視化しているプリセットを新しいものに変換する
            m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex = nIndex;

            // Rebuilding sets SelectedIndex, which triggers SelectPresetBox_Changed to reload
            // fonts and fields for the new preset.
            CreatePresetDropDown();
        }

        private void DeletePresetButton_Click(object sender, EventArgs e)
        {
            //現在の選択プリセットを削除する
            int nIndex = m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex;
            // UpdateFields disables this button when only one preset remains, so the list is not
            // emptied from here.
            SettingPreset objSettingPreset = m_objNovelPrinterController.m_objSetting.m_objSettingPresets[nIndex];


            if (MessageBox.Show("『" + objSettingPreset.m_strPresetName + "』 を削除します", "プリセット削除", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                //削除しない場合は返す
                return;
            }

            m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Remove(objSettingPreset);

            // Clamps the selection when the last item was removed. Deleting index 2 of three
            // leaves two presets, so the selection becomes 1. Deleting a middle preset keeps the
            // index, which then points at the preset that followed it.
            if(nIndex >= m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Count())
            {
                m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex = m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Count() - 1;
            }

            CreatePresetDropDown();
        }

        private void CreatePresetDropDown()
        {
            SelectPresetBox.Items.Clear();
            // DropDownList style prevents free typing, so Text always matches one of the listed
            // preset names.
            SelectPresetBox.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Count(); ++i)
            {
                SelectPresetBox.Items.Add(m_objNovelPrinterController.m_objSetting.m_objSettingPresets[i].m_strPresetName);
            }

            // After Items.Clear, assigning the index raises SelectedIndexChanged, which routes
            // through SelectPresetBox_Changed.
            SelectPresetBox.SelectedIndex = m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex;
        }
        private void SelectPrinterButton_Click(object sender, EventArgs e)
        {
            m_objNovelPrinterController.ViewSelectPrinterDialog();

            UpdateFields();
        }


        private void Field_Changed(object sender, EventArgs e)
        {
            //すべてのテキストボックスをキャッシュしていく。
            try
            {
                // Every control is reread on any single change, so the settings always match the
                // whole form at once.
                if (bInitialize == false)
                {
                    m_objNovelPrinterController.m_objSetting.m_strFileName = FileNameTextField.Text;
                    m_objNovelPrinterController.m_objSetting.m_strIndentedCharacters = IndentedCharactersTextField.Text;
                    // Parse failures from partly typed text jump to the catch block. No fields are
                    // rolled back; printing is blocked only until the text parses again.
                    m_objNovelPrinterController.m_objSetting.m_dMarginTop = Double.Parse(MarginTopBox.Text);
                    m_objNovelPrinterController.m_objSetting.m_dMarginBottom = Double.Parse(MarginBottomBox.Text);
                    m_objNovelPrinterController.m_objSetting.m_dMarginLeft = Double.Parse(MarginLeftBox.Text);
                    m_objNovelPrinterController.m_objSetting.m_dMarginRight = Double.Parse(MarginRightBox.Text);

                    m_objNovelPrinterController.m_objSetting.m_bViewTitle = ViewTitleCheckBox.Checked;
                    m_objNovelPrinterController.m_objSetting.m_bViewPageNumber = ViewPageNumberCheckBox.Checked;

                    // Line and page counts go into the selected preset, while the values above are
                    // shared by all presets.
                    m_objNovelPrinterController.m_objSetting.m_objSettingPresets[m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex].m_nMaxLettersPerLine = Int32.Parse(MaxLettersPerLineBox.Text);
                    m_objNovelPrinterController.m_objSetting.m_objSettingPresets[m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex].m_nMaxLinesPerPage = Int32.Parse(MaxLinesPerPageBox.Text);

                    // Fonts are rebuilt after each change because they depend on the line and page
                    // counts just stored.
                    m_objNovelPrinterController.CreateFontSetting();
                }

                // Reached even while bInitialize is true, so a successful refill re-enables the
                // preview button.
                PreviewPrintButton.Enabled = true;
            }
            catch
            {
                PreviewPrintButton.Enabled = false;
            }
        }

        private void UpdateFields()
        {
            // Each assignment that changes a control's value raises Field_Changed. While
            // bInitialize is true those calls only re-enable the preview button.
            FileNameTextField.Text = m_objNovelPrinterController.m_objSetting.m_strFileName;
            IndentedCharactersTextField.Text = m_objNovelPrinterController.m_objSetting.m_strIndentedCharacters;
            MarginTopBox.Text = m_objNovelPrinterController.m_objSetting.m_dMarginTop.ToString();
            MarginBottomBox.Text = m_objNovelPrinterController.m_objSetting.m_dMarginBottom.ToString();
            MarginLeftBox.Text = m_objNovelPrinterController.m_objSetting.m_dMarginLeft.ToString();
            MarginRightBox.Text = m_objNovelPrinterController.m_objSetting.m_dMarginRight.ToString();

            ViewTitleCheckBox.Checked = m_objNovelPrinterController.m_objSetting.m_bViewTitle;
            ViewPageNumberCheckBox.Checked = m_objNovelPrinterController.m_objSetting.m_bViewPageNumber;
            MaxLettersPerLineBox.Text = m_objNovelPrinterController.m_objSetting.m_objSettingPresets[m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex].m_nMaxLettersPerLine.ToString(); 
            MaxLinesPerPageBox.Text = m_objNovelPrinterController.m_objSetting.m_objSettingPresets[m_objNovelPrinterController.m_objSetting.m_nSelectedPresetIndex].m_nMaxLinesPerPage.ToString();

            // Deletion is allowed only while more than one preset exists.
            if (m_objNovelPrinterController.m_objSetting.m_objSettingPresets.Count() > 1)
            {
                DeletePresetButton.Enabled = true;
            }
            else
            {
                DeletePresetButton.Enabled = false;
            }

            //ボタンに注釈が付いている
            FontLabel1.Text = CreateFontString(0);
            FontLabel2.Text = CreateFontString(1);
            FontLabel3.Text = CreateFontString(2);
            FontLabel4.Text = CreateFontString(3);

            // Shows the printer chosen through ViewSelectPrinterDialog, read from the controller's
            // print document.
            PrinterNameLabel.Text = m_objNovelPrinterController.m_objPrintDocumentForSelectPrinter.PrinterSettings.PrinterName;

            bInitialize = false;
        }

        private void SelectFontButton_Click(object sender, EventArgs e)
        {
            int nFontIndex = 0;

            var bFontSizeCall = true;
            // Maps the clicked button to a font slot from 0 to 3, matching FontLabel1 to
            // FontLabel4 and CreateFontString's indexes. An unknown name falls back to slot 0.
            switch (((Button)sender).Name)
            {
                case "SelectFont1Button":
                    nFontIndex = 0;
                    break;
                case "SelectFont2Button":
                    nFontIndex = 1;
                    break;
                case "SelectFont3Button":
                    nFontIndex = 2;
                    break;
                case "SelectFont4Button":
                    nFontIndex = 3;
                    // Slot 3 is the header/footer font, which is passed false so the dialog call
                    // skips the size handling used for the other fonts.
                    bFontSizeCall = false; //フッタフォントの場合はサイズを呼ばない。
                    break;
                default:

                    break;
            }

            m_objNovelPrinterController.ViewSelectFontDialog(nFontIndex, bFontSizeCall);

            UpdateFields();
        }

        /// <summary>
        /// Builds the label text from a font's name and size, plus style words when set. For a bold
        /// 10.5-point font, the name is followed by " サイズ10.5 太字".
        /// </summary>
        private string CreateFontString(int nFontIndex)
        {
            String strFont = "";
            strFont += m_objNovelPrinterController.m_aryObjFont[nFontIndex].Name;

            strFont += " サイズ" + m_objNovelPrinterController.m_aryObjFont[nFontIndex].Size.ToString();

            if (m_objNovelPrinterController.m_aryObjFont[nFontIndex].Bold)
            {
                strFont += " 太字";
            }
            if (m_objNovelPrinterController.m_aryObjFont[nFontIndex].Italic)
            {
                strFont += " 斜体";
            }

            return strFont;
        }

        private void PreviewPrintButton_Click(object sender, EventArgs e)
        {
            // Printing and preview use whatever the controller holds, which Field_Changed keeps in
            // step with the form.
            m_objNovelPrinterController.PrintText();
        }

        private void NovelPrinterForm_Load(object sender, EventArgs e)
        {

        }
    }
}
