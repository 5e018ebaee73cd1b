/*
 * Lays out a Shift_JIS text file as vertical, right-to-left Japanese pages and prints it through
 * two print-preview dialogs. Settings come from an XML file next to the executable and hold
 * presets for letters per line, lines per page and fonts. PrintText loads the text and starts the
 * first preview, which only counts pages. Its EndPrint handler stores the page total and closes
 * that preview, and the close handler then opens the second preview, where page numbers show the
 * correct total. During each page event, markup such as `<ruby>`, `<rt>`, `<np>` and `<font>` is
 * parsed into Letter and Ruby lists, one line at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace NovelPrinter
{
    /// <summary>
    /// 印刷文字列
    /// </summary>
    class Letter
    {
        /// <summary>
        /// One printed character and the font it uses. Index 0 is the main font and 1 is the second
        /// font used inside `&lt;font&gt;` tags; AddLetter chooses between them.
        /// </summary>
        public string m_strLetter = null;
        public int m_nFontIndex = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Letter(string strLetter, int nFontIndex)
        {
            m_strLetter = strLetter;
            m_nFontIndex = nFontIndex;
        }
    }

    /// <summary>
    /// ルビ
    /// </summary>
    class Ruby
    {
        /// <summary>
        /// Start and end are measured in letter units of the current line, where a full-width
        /// character counts 1 and a half-width one counts 0.5. That is why they are doubles. For
        /// example, two full-width base characters after one half-width character give start 0.5
        /// and end 2.5.
        /// </summary>
        public double m_dStartIndex = 0;
        public double m_dEndIndex = 0;
        public string m_strRuby = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Ruby(double dStartIndex, double dEndIndex, string strRuby)
        {
            m_dStartIndex = dStartIndex;
            m_dEndIndex = dEndIndex;
            m_strRuby = strRuby;
        }
    }

    /// <summary>
    /// 主処理クラス
    /// </summary>
    class NovelPrinterController
    {

        /// <summary>
        /// Both names are resolved against the executable's folder. The sample file is only used
        /// when neither the settings nor the command line name a file.
        /// </summary>
        public const string m_cstrDefaultFileName = "サンプル.txt";
        public const string m_cstrSettingFileName = "setting.xml";

        // パス
        public string m_strBasePath = Path.GetDirectoryName(Application.ExecutablePath);

        // 設定ファイル
        private string m_strSettingFileName;
        /// <summary>
        /// Holds every preset. m_nSelectedPresetIndex picks the preset whose line and letter limits
        /// and fonts drive the layout.
        /// </summary>
        public Setting m_objSetting = null;     // 設定
        private string m_strFileString = null;  // 対象ファイルの内容
        /// <summary>
        /// Four fonts built by setFont: 0 is the main text, 1 is text inside `&lt;font&gt;` tags, 2
        /// is ruby and 3 is the title and page number.
        /// </summary>
        public Font[] m_aryObjFont = null;      // フォント設定

        // 印刷中データ
        private int m_nPrintingPosition = 0;                     // 印刷位置
        /// <summary>
        /// Rebuilt for every line by the page handler and consumed by PrintLine. Its Letter objects
        /// index into m_aryObjFont.
        /// </summary>
        private List<Letter> m_objPrintLetters = null;           // 一行分の印刷文字列
        private string m_strTitle = null;                        // 印刷ファイルのタイトル名
        /// <summary>
        /// m_nPageCount is only reset in PrintText, so it counts the pages of the first preview
        /// pass; EndPrint copies it into m_nTotalPageNumber for the "( n / total )" footer.
        /// m_nPageNumber is reset at each EndPrint, so every rendering restarts at page 1.
        /// </summary>
        private int m_nPageCount = 0;                            // 印刷ページ数カウント
        private int m_nTotalPageNumber = 0;                      // 印刷総ページ数
        private int m_nPageNumber = 0;                           // 印刷ページ数
        /// <summary>
        /// Width of the current line so far in letter units, with half-width characters adding 0.5.
        /// Ruby start and end positions are snapshots of this value.
        /// </summary>
        private double m_dLettersCount = 0;                      // 印刷文字数
        private List<Ruby> m_objRuby = null;                    // ルビリスト
        /// <summary>
        /// These three flags and the two indices carry parser state between AnalyzeTag calls. While
        /// m_bRtTag is set, reading characters are skipped instead of being printed, and
        /// m_nRubyStartIndex marks where the reading text begins in the file string.
        /// </summary>
        private bool m_bRubyTag = false;                         // ルビタグ中か否か
        private bool m_bRtTag = false;                           // rtタグかいなか
        private double m_dRubyBaseStartIndex = 0;                // ルビ対象の、印刷開始インデックス
        private int m_nRubyStartIndex = 0;                       // ルビの開始インデックス
        /// <summary>
        /// Set by `&lt;np&gt;`; the page loop stops after the line that contained it.
        /// </summary>
        private bool m_bNpTag = false;                            // 改ページ
        /// <summary>
        /// Stays set across lines and pages until `&lt;/font&gt;` is read, so a font run may span
        /// line breaks.
        /// </summary>
        private bool m_bFontTag = false;                          // 特定フォントを利用するか否か

        public PrintDocument m_objPrintDocumentForSelectPrinter = null;  // プリンタ選択用 印刷オブジェクト
        PrintPreviewDialog m_objPrintPreviewDialog = null;               // 印刷文字数設定用 プリントプレビューダイアログ
        /// <summary>
        /// Both dialogs share one PrintDocument: the first pass finds the page count and the second
        /// shows the final pages.
        /// </summary>
        PrintPreviewDialog m_objPrintPreviewDialog2 = null;              // 印刷プレビュー用　プリントプレビューダイアログ
        /// <summary>
        /// True only during the first preview, so EndPrint closes that dialog exactly once and
        /// later print runs leave the page total alone.
        /// </summary>
        private Boolean m_bClosePreview = false;                              // プレビュー用を閉じるかのフラグ
        StringFormat m_objStringFormat = null;                           // 印刷フォーマット



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NovelPrinterController()
        {
            // The settings file must exist here: ReadSetting opens it without a fallback. Every
            // other member depends on m_objSetting.
            m_strSettingFileName = m_strBasePath + "\\" + m_cstrSettingFileName;

            // 設定読み込み
            ReadSetting();

            //コマンドライン引数から開くファイル名を取得
            string[] args = System.Environment.GetCommandLineArgs();
            // The first command-line argument overrides the file name from the settings.
            // GetCommandLineArgs puts the executable itself at index 0.
            if(args.Count() >1)
            {
                m_objSetting.m_strFileName = args[1];
            }

            // 設定ファイルに印刷対象ファイル名の指定がない場合は初期値（ファイル名は、実行ファイルのパスを改変して設定する）
            // アプリケーションのフォルダに最初から置いてあるサンプル.txtを読み込む感じ
            if (m_objSetting.m_strFileName == "")
            {
                // An empty file name in the settings falls back to the sample file beside the
                // executable.
                m_objSetting.m_strFileName = m_strBasePath + "\\" + m_cstrDefaultFileName;
            }

            //フォント設定
            setFont();

            //プリンター情報用印刷オブジェクト作成
            m_objPrintDocumentForSelectPrinter = new PrintDocument();
            // This document is only used to carry the printer chosen in ViewSelectPrinterDialog;
            // PrintText copies its PrinterSettings.
            m_objPrintDocumentForSelectPrinter.DefaultPageSettings.Landscape = true; //印刷方向を横向きに⇒縦向きに
        }


        /// <summary>
        /// 設定を読み込みメンバに格納する
        /// </summary>
        private void ReadSetting()
        {
            // 印刷設定をセットする
            XmlSerializer objSerializer = new XmlSerializer(typeof(Setting));
            // XmlSerializer fills every Setting field except the preset list, which is rebuilt by
            // hand below.
            FileStream objXMLFile = new FileStream(m_strSettingFileName, FileMode.Open);
            m_objSetting = (Setting)objSerializer.Deserialize(objXMLFile);
            objXMLFile.Close();

            // Settingの中のリスト「m_objSettingPresets」をSettingクラスで加工して利用すると、
            // 何故か読み込めずにError 70: 現在の宛先では書込みアクセスが拒否されています。が出る
            // Linq使って要素数取っても0件のはずなのでリストを作り直す
            StreamReader sr = new StreamReader(m_strSettingFileName);
            // The same file is read a second time as raw XML, to rebuild m_objSettingPresets from
            // the element names.
            string xmlString = sr.ReadToEnd();
            sr.Close();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            XmlNode nodeMain = xmlDoc.FirstChild;
            // FirstChild is the XML declaration written by XmlSerializer, so the root Setting
            // element is its next sibling.
            nodeMain = nodeMain.NextSibling;
            // The deserialized list is replaced, so the presets come only from the manual walk
            // below.
            m_objSetting.m_objSettingPresets = new List<SettingPreset>();

            for (int i = 0; i < nodeMain.ChildNodes.Count; i++)
            {
                if (nodeMain.ChildNodes[i].LocalName == "m_objSettingPresets")
                {
                    XmlNode nodePresetsList = nodeMain.ChildNodes[i];

                    for (int j = 0; j < nodePresetsList.ChildNodes.Count; j++)
                    {
                        if (nodePresetsList.ChildNodes[j].LocalName == "SettingPreset")
                        {
                            // Index j addresses the preset just added; this holds while each child
                            // of the list element is a SettingPreset element.
                            m_objSetting.m_objSettingPresets.Add(new SettingPreset());

                            XmlNode nodePreset = nodePresetsList.ChildNodes[j];

                            for (int k = 0; k < nodePreset.ChildNodes.Count; k++)
                            {
                                switch (nodePreset.ChildNodes[k].LocalName)
                                {
                                    case "m_strPresetName":
                                        m_objSetting.m_objSettingPresets[j].m_strPresetName = nodePreset.ChildNodes[k].InnerText;
                                        break;
                                    case "m_nMaxLettersPerLine":
                                        // int.Parse throws on non-numeric text, and nothing here
                                        // catches it. Elements with unknown names are ignored by
                                        // the switch.
                                        m_objSetting.m_objSettingPresets[j].m_nMaxLettersPerLine = int.Parse(nodePreset.ChildNodes[k].InnerText);
                                        break;
                                    case "m_nMaxLinesPerPage":
                                        m_objSetting.m_objSettingPresets[j].m_nMaxLinesPerPage = int.Parse(nodePreset.ChildNodes[k].InnerText);
                                        break;
                                    case "m_strFont":
                                        m_objSetting.m_objSettingPresets[j].m_strFont = nodePreset.ChildNodes[k].InnerText;
                                        break;
                                    case "m_str2ndFont":
                                        m_objSetting.m_objSettingPresets[j].m_str2ndFont = nodePreset.ChildNodes[k].InnerText;
                                        break;
                                    case "m_strRubyFont":
                                        m_objSetting.m_objSettingPresets[j].m_strRubyFont = nodePreset.ChildNodes[k].InnerText;
                                        break;
                                }
                            }
                        }
                    }
                }
            }


        }


        /// <summary>
        /// 現在の設定をファイルに書き込む
        /// </summary>
        public void WriteSetting()
        {
            XmlSerializer objSerializer = new XmlSerializer(typeof(Setting));
            // FileMode.Create truncates an existing file, so the whole Setting object, including
            // font strings changed by CreateFontSetting, replaces the earlier contents.
            FileStream objXMLFile = new FileStream(m_strSettingFileName, FileMode.Create);
            objSerializer.Serialize(objXMLFile, m_objSetting);
            objXMLFile.Close();
        }

        //======================================================
        // ファイル選択ダイアログ+ファイル中身表示
        //======================================================
        /// <summary>
        /// ファイル開くダイアログを表示する
        /// </summary>
        public void ViewOpenFileDialog()
        {
            // OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            ofd.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*";
            ofd.FilterIndex = 0;
            ofd.Title = "開くファイルを選択してください";
            ofd.RestoreDirectory = true;

            // ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the name is stored; the file is read when PrintText runs. Cancelling leaves
                // the previous name.
                m_objSetting.m_strFileName = ofd.FileName;
            }

        }

        //======================================================
        // printer情報設定
        //======================================================
        /// <summary>
        /// プリンタ選択ダイアログを表示する
        /// </summary>
        public void ViewSelectPrinterDialog()
        {

            PrintDialog objDialog = new PrintDialog();
            objDialog.Document = m_objPrintDocumentForSelectPrinter;
            // The dialog edits the document's PrinterSettings in place, so the result needs no
            // handling; PrintText later copies those settings.
            objDialog.ShowDialog();
        }

        /// <summary>
        /// フォント設定ダイアログを表示する
        /// </summary>
        /// <param name="nTargetFontIndex">どのフォントを変更するか</param>
        /// <param name="bVertical">縦書きフォントを選択させるか</param>
        public void ViewSelectFontDialog(int nTargetFontIndex, bool bVertical)
        {
            FontDialog objFontDialog = new FontDialog();

            // nTargetFontIndex follows the m_aryObjFont layout: 0 main, 1 second, 2 ruby, 3 header
            // and footer.
            objFontDialog.Font = m_aryObjFont[nTargetFontIndex];    // 印刷中のフォント指定
            objFontDialog.FontMustExist = true;                     // 実在しないフォント名又はスタイル名が指定された場合にエラー

            objFontDialog.ShowColor = false;                  // 色を表示
            objFontDialog.ShowEffects = false;                // 打ち消し線、下線、色のオプションを表示  Trueで赤く太文字に。
            objFontDialog.FixedPitchOnly = true;              // [固定ピッチフォントのみ]または[比例フォントのみ]を選択
            objFontDialog.AllowVerticalFonts = bVertical;     // ユーザーが縦向きフォントを指定できるように設定
            objFontDialog.AllowScriptChange = false;          // ユーザーが[文字集合]ボックスで[スクリプトも使う]を選択したり、別のスクリプトを選択することができる。

            // On OK the chosen font replaces the slot and is written back as preset strings right
            // away; it reaches the disk only when WriteSetting is called.
            if (objFontDialog.ShowDialog() != DialogResult.Cancel)
            {
                m_aryObjFont[nTargetFontIndex] = objFontDialog.Font;
                // 選んだフォントを現在のプリセットに反映する
                CreateFontSetting();
            }

        }


        /// <summary>
        /// ダイアログで入力した文字からフォント設定をする
        /// </summary>
        public void setFont()
        {

            try
            {
                // Fonts are built in array order, so if one string fails, that slot and every
                // later slot stay null until the catch block fills them.
                m_aryObjFont = new Font[4];
                m_aryObjFont[0] = SetFontSub(m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_strFont);
                m_aryObjFont[1] = SetFontSub(m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_str2ndFont);
                m_aryObjFont[2] = SetFontSub(m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_strRubyFont);
                m_aryObjFont[3] = SetFontSub(m_objSetting.m_strHFFont);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);

                // 読めなかったフォントは既定のフォントにする（空のままだと表示や印刷で落ちる）
                for (int i = 0; i < m_aryObjFont.Length; i++)
                {
                    // Example: if the ruby font string is malformed, slots 2 and 3 fall back to
                    // Control.DefaultFont while slots 0 and 1 keep their parsed fonts.
                    if (m_aryObjFont[i] == null) m_aryObjFont[i] = Control.DefaultFont;
                }
            }

        }

        /// <summary>
        /// フォント設定のサブメソッド
        /// </summary>
        /// <param name="strFont">文字列でフォントを受け取る</param>
        /// <returns></returns>
        private Font SetFontSub(String strFont)
        {
            Font objFont;
            string[] aryFontDetail;
            // Expects "name,size,bold,italic", where bold and italic are "1" or something else.
            // For example, "Name,12,1,0" gives a 12-point bold font. With fewer than four parts
            // the index access throws, and setFont catches that.
            aryFontDetail = strFont.Split(',');

            // The combined case must be tested first; otherwise a bold-and-italic font would match
            // the bold-only branch.
            if (aryFontDetail[2] == "1" && aryFontDetail[3] == "1")
            {
                objFont = new Font(aryFontDetail[0], float.Parse(aryFontDetail[1]), FontStyle.Bold | FontStyle.Italic);
            }
            else if (aryFontDetail[2] == "1")
            {
                objFont = new Font(aryFontDetail[0], float.Parse(aryFontDetail[1]), FontStyle.Bold);
            }
            else if (aryFontDetail[3] == "1")
            {
                objFont = new Font(aryFontDetail[0], float.Parse(aryFontDetail[1]), FontStyle.Italic);
            }
            else
            {
                objFont = new Font(aryFontDetail[0], float.Parse(aryFontDetail[1]));
            }

            return objFont;
        }


        /// <summary>
        /// フォント変更ダイアログで入力した値で、フォント設定を現在のプリセットに適用する
        /// </summary>
        public void CreateFontSetting()
        {
            // Builds the inverse of SetFontSub's format for each of the four fonts, so a font
            // written here can be read back by setFont.
            string[] aryFontString = new string[m_aryObjFont.Length];

            for (int i = 0; i < m_aryObjFont.Length; i++)
            {
                int nBold = 0;
                if (m_aryObjFont[i].Bold) nBold = 1;

                int nItalic = 0;
                if (m_aryObjFont[i].Italic) nItalic = 1;

                // A 10.5-point bold, non-italic font becomes "Name,10.5,1,0".
                aryFontString[i] =
                    m_aryObjFont[i].Name + ","
                    + m_aryObjFont[i].Size + ","
                    + nBold + ","
                    + nItalic
                    ;

            }

            // Only the selected preset receives the first three fonts; the header font is shared
            // by all presets.
            m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_strFont = aryFontString[0];
            m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_str2ndFont = aryFontString[1];
            m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_strRubyFont = aryFontString[2];
            m_objSetting.m_strHFFont = aryFontString[3];

        }


        /// <summary>
        /// 指定したファイルを印刷する
        /// </summary>
        public void PrintText()
        {
            try
            {

                // 印刷するファイルを読み込む
                var objStreamReader = new System.IO.StreamReader(m_objSetting.m_strFileName, System.Text.Encoding.GetEncoding("Shift_JIS"));
                // The file is decoded as Shift_JIS; other encodings are not detected.
                m_strFileString = objStreamReader.ReadToEnd();
                objStreamReader.Close();

                // ファイル名を取得（印刷時のタイトルとして扱う）
                m_strTitle = Path.GetFileNameWithoutExtension(m_objSetting.m_strFileName);

                //開くファイルの改行コードをWindows標準に置き換え
                m_strFileString = m_strFileString.Replace("\r\n", "\n");
                // The replacements run in this order so that "\r\n" becomes a single "\n" rather
                // than two. Afterwards the page loop only has to test for '\n'.
                m_strFileString = m_strFileString.Replace("\r", "\n");

                // 印刷オブジェクトを作成
                PrintDocument objPrintDocument = new PrintDocument();
                // Copies the printer picked in the printer dialog; margins and orientation are
                // then set on this document's own defaults.
                objPrintDocument.PrinterSettings = m_objPrintDocumentForSelectPrinter.PrinterSettings;
                objPrintDocument.DefaultPageSettings.Landscape = true;  //印刷方向を横向きに⇒縦向きに

                // 用紙の余白設定  cm単位で指定した余白を0.01インチ単位の値に
                objPrintDocument.DefaultPageSettings.Margins.Top = (int)(m_objSetting.m_dMarginTop * 0.4 * 100);
                // Each margin is multiplied by 0.4 × 100, treating 0.4 as roughly the inches in a
                // centimetre, to get hundredths of an inch. For example, 2 cm becomes 80.
                objPrintDocument.DefaultPageSettings.Margins.Bottom = (int)(m_objSetting.m_dMarginBottom * 0.4 * 100);
                objPrintDocument.DefaultPageSettings.Margins.Left = (int)(m_objSetting.m_dMarginLeft * 0.4 * 100);
                objPrintDocument.DefaultPageSettings.Margins.Right = (int)(m_objSetting.m_dMarginRight * 0.4 * 100);
                // Each page is produced by m_objPrintDocument_Print, which continues from the
                // parse position left by the previous page.
                objPrintDocument.PrintPage += new PrintPageEventHandler(this.m_objPrintDocument_Print); //印刷本実装用

                //「文字数/行の値設定用」プリントプレビューダイアログのダイアログ作成
                m_objPrintPreviewDialog = new PrintPreviewDialog();

                //「印刷プレビュー用」
                m_objPrintPreviewDialog2 = new PrintPreviewDialog();

                //作ったオブジェクトのプリントプレビューダイアログで開くよう設定
                m_objPrintPreviewDialog.Document = objPrintDocument;        // 【1度目】 プレビュー画面で行数設定あったら、そこで文字数/頁を設定し直す用（プレビューだけ 印刷も出来る）
                // Both previews render the same document, so every rendering has to start from
                // reset positions.
                m_objPrintPreviewDialog2.Document = objPrintDocument;       // 【2度目】 印刷プレビュー用　最終的な設定で印刷可能　ボタンも最終的に一つだけに　更新ボタン非表示

                //「文字数/行の値設定用」プリントプレビューダイアログを閉じた時
                m_objPrintPreviewDialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(m_objPrintPreviewDialog_Closed);

                //印刷が終了したときのイベントを定義
                objPrintDocument.EndPrint += new PrintEventHandler(this.m_objPrintDocument_EndPrint);

                // クラスのメンバ変数を初期化（1つの処理で利用するたリセットしておかないと、1回目と2回目以降で挙動が変わってしまう）
                m_nPrintingPosition = 0;
                // Without these resets, a second PrintText call would resume parsing at the old
                // position and keep counting pages from the earlier run.
                m_nPageCount = 0;
                m_nPageNumber = 0;

                //プリントプレビュー初期表示？時に、最初のページの印刷文字数が指定した文字数と違ならない事があるので、プリントプレビューダイアログは表示したままプリントプレビューダイアログの終了を待つ
                m_bClosePreview = true;

                //プリントプレビュー
                m_objPrintPreviewDialog.ShowDialog();

            }
            catch (Exception e)
            {
                // エラーが出たら画面に表示
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 印刷終了時の処理
        /// </summary>
        private void m_objPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Resetting here lets the next rendering of the same document, such as the second
                // preview or the real print, start from the first character and page 1.
                m_nPrintingPosition = 0;
                m_nPageNumber = 0;
                if (m_bClosePreview)
                {
                    // Only the first pass runs this block. Its page count becomes the total shown
                    // in footers, and closing the dialog triggers m_objPrintPreviewDialog_Closed.
                    m_nTotalPageNumber = m_nPageCount;
                    m_objPrintPreviewDialog.Hide();
                    m_objPrintPreviewDialog.Close();
                    m_bClosePreview = false;
                }
            }
            catch
            {
                MessageBox.Show("プリントプレビューに失敗しました");
            }
        }
        /// <summary>
        /// 文字数/行の値設定用のプリントプレビューダイアログ終了時の動作
        /// </summary>
        private void m_objPrintPreviewDialog_Closed(object sender, FormClosedEventArgs e)
        {
            m_objPrintPreviewDialog2.WindowState = FormWindowState.Maximized;
            //最小化されていたらこれでは動作しない　何度か実行すると使える
            // Mono は共有の印刷オブジェクトに1度目のプレビュー用コントローラを残すので、外してから表示する
            m_objPrintPreviewDialog2.Document.PrintController = null;
            // The second preview re-renders from the start and uses the total counted during the
            // first pass.
            m_objPrintPreviewDialog2.ShowDialog();
            m_objPrintPreviewDialog2.Activate();
        }

        /// <summary>
        /// 印刷オブジェクトの印刷時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objPrintDocument_Print(object sender, PrintPageEventArgs e)
        {

            // 前のページの印刷フォーマットを解放する
            if (m_objStringFormat != null) m_objStringFormat.Dispose();
            // A fresh format is needed for every page, because the end of the previous page
            // switched the flags to horizontal NoWrap for the header and footer.
            m_objStringFormat = new StringFormat();
            // Vertical text with columns running right to left, as in Japanese novels.
            m_objStringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical; //縦書き、右から左へ


            // 印刷位置


            double x = e.MarginBounds.Right;                                                    // 改行の時以外で、変わっていかないやつ


            // x starts at the right margin and moves left by one column width per line, so the
            // first line is the rightmost column.
            m_bNpTag = false;
            // Each pass collects one column. The loop also ends early after a line that contained
            // `<np>`.
            for (int nLinesCount = 0; nLinesCount < m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLinesPerPage; nLinesCount++)
            {
                // Per-line state is cleared here. m_bFontTag is not cleared, so a `<font>` run
                // continues into the next line.
                m_dLettersCount = 0;
                m_bRubyTag = false;
                m_bRtTag = false;
                m_objPrintLetters = new List<Letter>();
                m_objRuby = new List<Ruby>();

                while (true)
                {
                    // Wraps once the line reaches the letter limit, unless a ruby group is open.
                    // The next character stays on the full line when it is listed in
                    // m_strIndentedCharacters or is a newline, so a line can exceed the limit.
                    // Example: with a limit of 20 and '。' in that list, a '。' arriving at count 20
                    // is still added to this line.
                    if ((m_dLettersCount >= m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLettersPerLine && m_bRubyTag == false)
                        && m_nPrintingPosition < m_strFileString.Length
                        && (!HasString(m_objSetting.m_strIndentedCharacters, m_strFileString[m_nPrintingPosition].ToString()) && m_strFileString[m_nPrintingPosition] != '\n')
                        )
                    {
                        // 行端で折り返しが発生している場合で、ルビ中でない場合は、処理を行頭に戻す
                        // 処理の途中で字下げ対象文字に出会ったら字下げを行う
                        break;
                    }

                    // The increment skips the newline. At the end of the text it also pushes the
                    // position past the length, and every later line on the page breaks here and
                    // prints empty.
                    if (m_nPrintingPosition >= m_strFileString.Length || (m_strFileString[m_nPrintingPosition] == '\n' && m_bRubyTag == false))
                    {
                        m_nPrintingPosition++;
                        // 印刷する向こがファイル末端になったら、残りの行は空行とする
                        // ファイルの現在位置が改行の場合のみ、改行文字を1文字進める（\r\nの文字コードを考慮）
                        break;
                    }

                    // 対象文字がルビタグでないならば印刷文字列を追加し、次のループへ
                    if (m_strFileString[m_nPrintingPosition] != '<')
                    {
                        // Characters between `<rt>` and `</rt>` are consumed without being added,
                        // because they are printed separately as ruby from the recorded start
                        // index.
                        if (m_bRtTag == false) AddLetter(m_strFileString[m_nPrintingPosition].ToString());
                        m_nPrintingPosition++;
                    }
                    // ルビタグならば、タグ文字列を追加 + 変数変更
                    else
                    {
                        // AnalyzeTag always moves the position forward, either past a tag or past
                        // a single '<', so the loop cannot stall.
                        AnalyzeTag();
                    }
                }

                // 一行印刷
                PrintLine(x, e);
                // Must run after PrintLine and before the next line begins, because both read
                // m_dLettersCount and the lists built for this line.
                PrintRubyLine(x, e);

                // x向こうに一行移動する
                x -= (e.MarginBounds.Right - e.MarginBounds.Left) / m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLinesPerPage;

                // 改ページで抜けてきたら印刷を終了する
                if (m_bNpTag == true)
                {
                    // Clearing the flag keeps the next page from stopping after its first line.
                    m_bNpTag = false;
                    break;
                }
            }



            //タイトルと頁数は横書きにしたいので、ヘッダ・フッタ部分の変更・初期化処理
            m_objStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            // Measures the header font height so that the title sits one line plus 10 units above
            // the top margin.
            double y_height = e.Graphics.MeasureString("あ", m_aryObjFont[3]).Height;       // ヘッダ位置からの空白量

            // タイトルがTrueならば、印刷情報の上部（文字列の縦行の左上）に、印刷ファイルのタイトルを入れる
            if (m_objSetting.m_bViewTitle)
            {

                // The title is drawn horizontally from the left margin, above the text block.
                e.Graphics.DrawString(m_strTitle, m_aryObjFont[3], Brushes.Black,
                    e.MarginBounds.Left, (e.MarginBounds.Top - (int)y_height - 10), m_objStringFormat);
            }


            // 頁数がTrueならば、印刷ファイルの下部（文字列の縦行の右下）に、印刷ページ数を入れる
            if (m_objSetting.m_bViewPageNumber)
            {
                // During the first preview m_nTotalPageNumber still holds its previous value,
                // which is 0 on the first run; only the second preview shows the counted total.
                // Example: page 3 of 12 prints "( 3 / 12 )".
                string page_number_string = "( " + (m_nPageNumber + 1) + " / " + m_nTotalPageNumber.ToString() + " )";    // ページ数
                e.Graphics.DrawString(page_number_string, m_aryObjFont[3], Brushes.Black,
                    e.MarginBounds.Left, e.MarginBounds.Bottom + 10, m_objStringFormat);
            }


            // 次に印刷するファイルの内容がある場合、次のページを作るように設定
            if (m_nPrintingPosition < m_strFileString.Length)
            {
                // The end-of-text branch in the line loop moves the position past the length, so
                // after the last text the position is no longer less than the length and printing
                // stops.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }


            // ページ数を＋1
            m_nPageNumber++;
            // m_nPageNumber numbers pages within one rendering; m_nPageCount keeps growing across
            // renderings, but EndPrint reads it only after the first pass.
            m_nPageCount++;
        }


        /// <summary>
        /// &lt;文字で始まるタグまたは印刷文字を解析する
        /// </summary>
        private void AnalyzeTag()
        {
            // Each tag is matched ordinally at the current position. A match advances the position
            // by exactly the tag length and returns.
            if (String.CompareOrdinal(m_strFileString, m_nPrintingPosition, "<ruby>", 0, 6) == 0)
            {
                // The base text of the ruby starts at the current line width. Because wrapping is
                // suppressed while this flag is set, the base text stays on one line.
                m_dRubyBaseStartIndex = m_dLettersCount;
                m_bRubyTag = true;
                m_nPrintingPosition += 6;
                return;
            }

            // Closing the ruby group allows wrapping again; the Ruby entry itself was already
            // recorded at `</rt>`.
            if (String.CompareOrdinal(m_strFileString, m_nPrintingPosition, "</ruby>", 0, 7) == 0)
            {
                m_bRubyTag = false;
                m_nPrintingPosition += 7;
                return;
            }

            if (String.CompareOrdinal(m_strFileString, m_nPrintingPosition, "<rt>", 0, 4) == 0)
            {
                // `<rt>` only counts inside an open ruby group that has no reading open yet;
                // otherwise it falls through and its '<' is printed as an ordinary character.
                if (m_bRubyTag && m_bRtTag == false)
                {
                    m_bRtTag = true;
                    m_nPrintingPosition += 4;
                    // Points at the first character of the reading text, right after the tag.
                    m_nRubyStartIndex = m_nPrintingPosition;
                    return;
                }
            }

            if (String.CompareOrdinal(m_strFileString, m_nPrintingPosition, "</rt>", 0, 5) == 0)
            {

                if (m_bRubyTag && m_bRtTag)
                {
                    // The base span runs from the width at `<ruby>` to the current width, because
                    // reading characters were not counted. Example: `<ruby>漢字<rt>かんじ</rt></ruby>`
                    // at line start records start 0, end 2 and the reading "かんじ".
                    m_objRuby.Add(new Ruby(m_dRubyBaseStartIndex, m_dLettersCount, m_strFileString.Substring(m_nRubyStartIndex, m_nPrintingPosition - m_nRubyStartIndex)));
                    m_bRtTag = false;
                    m_nPrintingPosition += 5;
                    return;
                }

            }


            // 改ページタグ
            if (String.CompareOrdinal(m_strFileString, m_nPrintingPosition, "<np>", 0, 4) == 0)
            {
                // Only flags the break; characters after `<np>` on the same line are still
                // collected before the page ends.
                m_bNpTag = true;
                m_nPrintingPosition += 4;
                return;
            }

            // フォント指定開始タグ
            if (String.CompareOrdinal(m_strFileString, m_nPrintingPosition, "<font>", 0, 6) == 0)
            {
                // Characters from here on get font index 1 through AddLetter.
                m_bFontTag = true;
                m_nPrintingPosition += 6;
                return;
            }

            // フォント指定終了タグ
            if (String.CompareOrdinal(m_strFileString, m_nPrintingPosition, "</font>", 0, 7) == 0)
            {
                m_bFontTag = false;
                m_nPrintingPosition += 7;
                return;
            }

            // ファイルの中に有り得る「タグとならない」まで来たら印刷文字列に追加
            AddLetter(m_strFileString[m_nPrintingPosition].ToString());
            // A '<' that starts none of the known tags was just printed as an ordinary character,
            // and the position moves past it.
            m_nPrintingPosition++;

        }

        /// <summary>
        /// 印刷文字列リストに文字列を追加する
        /// </summary>
        /// <param name="strLetter"></param>
        private void AddLetter(string strLetter)
        {
            // The font is chosen by the `<font>` flag at the moment the character is added.
            if (m_bFontTag == false)
            {
                m_objPrintLetters.Add(new Letter(strLetter, 0));
            }
            else
            {
                m_objPrintLetters.Add(new Letter(strLetter, 1));
            }
            // The width is measured from the character at the current position, which is the same
            // character the callers pass in. A full-width character adds 1 and a half-width one
            // adds 0.5, matching the vertical step PrintLine uses.
            if (Is2Byte(m_strFileString[m_nPrintingPosition].ToString())) m_dLettersCount += 1;
            else m_dLettersCount += 0.5;
        }


        /// <summary>
        /// 印刷メソッド
        /// </summary>
        /// <param name="x"></param>
        /// <param name="e"></param>
        private void PrintLine(double x, PrintPageEventArgs e)
        {
            // y座標の初期値をセット（余白で指定した値）
            double y = e.MarginBounds.Top;

            // リストの文字数分ループ
            for (int nIndex = 0; nIndex < m_objPrintLetters.Count(); nIndex++)
            {
                //------------------------------------------------
                // 印刷する座標
                //------------------------------------------------
                // 1行に指定した文字数以下ならば、指定した文字数を1行の文字数とする
                double dLettersPerLine = 0;
                // The row pitch divides the usable height by the larger of the letter limit and
                // the actual width, so an overfull line is squeezed to fit. Example: with a limit
                // of 40 and a line of 41, the pitch is height / 41.
                if (m_dLettersCount < m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLettersPerLine)
                {
                    dLettersPerLine = m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLettersPerLine;
                }
                else
                {
                    dLettersPerLine = m_dLettersCount;
                }

                // 印刷x座標 = 開始位置（外部から引数でセット＋余白）
                //            - １行毎の文字列幅/2（１行の縦幅/文字幅で割って文字列幅を取得し、行を半分ずらして中心点を出す）
                //            - 行間調整のずらし量
                double drawingX = x - ((e.MarginBounds.Right - e.MarginBounds.Left)
                                / m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLinesPerPage
                                - e.Graphics.MeasureString("あ", m_aryObjFont[0]).Width) / 2
                                - 10;

                // 印刷y座標 = ｙ補正 (外部から引数でセット＋余白）
                //            + ヘッダ行を除いた有効印刷領域÷最大1行当たりの文字数（h_lcの変数で丁度インデント文字数を足した数になるはず）
                //            - （ヘッダ行を除いた有効印刷領域÷最大1行当たりの文字数　-　文字周囲の空白幅を除いた文字の高さ)/2　→　ここで文字高さの高い方に合わせて中央に寄せている
                double drawingY = y + ((e.MarginBounds.Bottom - e.MarginBounds.Top) / (dLettersPerLine + 1)
                                - e.Graphics.MeasureString("あ", m_aryObjFont[0]).Height) / 2;


                //ファイル情報の印刷
                e.Graphics.DrawString(m_objPrintLetters[nIndex].m_strLetter
                    , m_aryObjFont[m_objPrintLetters[nIndex].m_nFontIndex], Brushes.Black, (int)drawingX, (int)drawingY, m_objStringFormat);


                // 全角文字なら1文字分くらすインクリメント
                // 半角文字なら0.5文字分進める
                double dAddValue = 0;
                // Half-width characters advance half a row. Example: a height of 800 with 40
                // letters per line gives 20 units per full-width character and 10 per half-width
                // one. Each character is centred horizontally in a column of (margin width / lines
                // per page), which uses integer division, minus the width of "あ", and is shifted
                // 10 units further left.
                if (Is2Byte(m_objPrintLetters[nIndex].m_strLetter)) dAddValue = 1;
                else dAddValue = 0.5;

                // 次に印刷する文字は下へ移動（印刷用有効領域/1行当たり印字文字数　で文字幅を算出して送る)
                y += (e.MarginBounds.Bottom - e.MarginBounds.Top) / dLettersPerLine * dAddValue;
            }
        }


        /// <summary>
        /// ルビの印刷
        /// </summary>
        /// <param name="x"></param>
        /// <param name="e"></param>
        private void PrintRubyLine(double x, PrintPageEventArgs e)
        {
            // y座標の初期値をセット（余白で指定した値）
            double y = e.MarginBounds.Top;
            // Uses the same pitch rule as PrintLine, so ruby positions line up with the base
            // characters.
            double dLettersPerLine = 0;

            //▼▼▼ 印刷Y座標を求めるための列数を算出 ▼▼▼
            // 1行に指定した文字数以下ならば、指定した文字数を1行の文字数とする
            if (m_dLettersCount < m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLettersPerLine)
            {
                // Ruby start and end indices are letter units, so multiplying them by height /
                // dLettersPerLine gives distances from the top margin. Example: a height of 800
                // and 40 letters per line make one unit 20.
                dLettersPerLine = m_objSetting.m_objSettingPresets[m_objSetting.m_nSelectedPresetIndex].m_nMaxLettersPerLine;
            }
            else
            {
                dLettersPerLine = m_dLettersCount;
            }

            //▼▼▼ ルビの数だけループ ▼▼▼
            for (int nIndex = 0; nIndex < m_objRuby.Count(); nIndex++)
            {
                // まず、ルビを付けたい文字の行開始に移動する
                y += (e.MarginBounds.Bottom - e.MarginBounds.Top) / dLettersPerLine * m_objRuby[nIndex].m_dStartIndex;

                // 行末までの高さ（Y座標を振る高さの最大値）を取得
                double dRubyLetterHeight = (e.MarginBounds.Bottom - e.MarginBounds.Top) / dLettersPerLine * (m_objRuby[nIndex].m_dEndIndex - m_objRuby[nIndex].m_dStartIndex) / m_objRuby[nIndex].m_strRuby.Length; // 文字列の縦幅を文字数で分割して、一文字当たりのスペースを計算

                // ルビを付けたい文字列領域の縦幅を文字列長で割ると、一文字当たりの領域が分かる
                // 現在位置への移動完了！

                // ルビを振りたい文字列の高さ
                double dBaseStringHeight = e.Graphics.MeasureString("あ", m_aryObjFont[0]).Height * (m_objRuby[nIndex].m_dEndIndex - m_objRuby[nIndex].m_dStartIndex);

                // ルビを振るルビ文字の高さの合計
                double dRubyStringHeight = e.Graphics.MeasureString("あ", m_aryObjFont[2]).Height * m_objRuby[nIndex].m_strRuby.Length;

                // ルビ文字本体の列より、高さが大きい場合は　印刷Y座標を補正する値　に負値を指定。　（行末または行頭からはみ出ないように)
                double dYValue = 0;
                // When the stacked ruby characters are taller than the base characters they
                // annotate, y moves up by half the excess so the reading is centred on its base.
                // Example: a base height of 40 and a ruby height of 60 shift y up by 10.
                if (dRubyStringHeight > dBaseStringHeight)
                {
                    // 指定文字範囲より、印字文字が長くて領域Y座標からはみ出る場合は行頭に移動する
                    dYValue = -(dRubyStringHeight - dBaseStringHeight) / 2;
                }

                // 印刷プロパティのルビ分List分だけループする
                for (int i = 0; i < m_objRuby[nIndex].m_strRuby.Length; i++)
                {
                    // ▼▼▼ ルビの印刷座標を算出 ▼▼▼
                    // ルビ印刷座標には
                    //     代入したM文字右　　　　　　　　（指定領域の印字X座標）
                    //     +1/4M文字右　　　　　　　　　　（指定領域のX座標）
                    //     -10　　　　　　　　　　　　　　（上マージン）

                    double dRubyDrawingX = x + e.Graphics.MeasureString("あ", m_aryObjFont[0]).Width / 4 - 10;

                    // ルビ印刷座標には
                    //     代入したン文字上　　　　　　　　（指定領域の印字Y座標）
                    //     行づめ分だけY座標を下げる　　　（行末付近の行はY座標を補正値分だけ移動させる)

                    double dRubyDrawingY = y + dYValue;

                    // ルビの文字高さが、指定領域の高さより高い場合は　印刷YにはみでるY座標を補正する値を加算する
                    // ルビ文字の文字高さのほうが高かったらルビをはみ出して印刷された部分ｗ行の文字幅を増やしてルビのはみ出し部分だけ文字を下にずらす
                    if (dRubyLetterHeight > e.Graphics.MeasureString(m_objRuby[nIndex].m_strRuby[i].ToString(), m_aryObjFont[2]).Height)
                    {
                        // Each ruby character gets an equal slot of (base span height / reading
                        // length). Example: a span of 2 units at 20 each with a 4-character
                        // reading gives 10-unit slots. A character shorter than its slot is
                        // centred within it.
                        dRubyDrawingY += (dRubyLetterHeight - e.Graphics.MeasureString(m_objRuby[nIndex].m_strRuby[i].ToString(), m_aryObjFont[2]).Height) / 2;
                    }
                    else
                    {
                        // When a character is taller than the slot, the slot is widened to the
                        // character height for it and for the rest of this reading, so the
                        // characters do not overlap.
                        dRubyLetterHeight = e.Graphics.MeasureString(m_objRuby[nIndex].m_strRuby[i].ToString(), m_aryObjFont[2]).Height;
                    }

                    // ルビの文字数分請ループするたびに　でyを予め計算しておいた値に＋増やしていく
                    e.Graphics.DrawString(m_objRuby[nIndex].m_strRuby[i].ToString(), m_aryObjFont[2], Brushes.Black, (int)dRubyDrawingX, (int)dRubyDrawingY, m_objStringFormat);
                    // Ruby is drawn at the line's x plus a quarter of a main character's width,
                    // minus 10, so it sits to the right of the base column drawn by PrintLine.
                    y += dRubyLetterHeight;
                }
                // ほんでルビのプリント終わったらｙを通常の行空白対応分＋印刷の上マージンに戻す
                y = e.MarginBounds.Top;
            }
        }

        /// <summary>
        /// Returns whether word occurs in target; an empty word is reported as absent. The page
        /// loop uses it to let characters listed in the settings stay on a full line.
        /// </summary>
        private Boolean HasString(String target, String word)
        {
            // 判定対象の文字が空文字の場合は、そもそもマッチしないので先に弾く
            if (word == "")
            {
                return false;
            }

            // 含まれている
            if (target.IndexOf(word) >= 0)
            {
                return true;
            }
            // 含まれていない
            return false;
        }
        /// <summary>
        /// Treats a string as full-width when each character takes two bytes in Shift_JIS. For
        /// example, "あ" is 2 bytes for 1 character and returns true, "A" returns false, and the
        /// mixed "あA" is 3 bytes against 4 and returns false.
        /// </summary>
        public bool Is2Byte(String str)
        {
            int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
            return byteCount == str.Length * 2;
        }


    }
}
