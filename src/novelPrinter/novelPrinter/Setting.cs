/*
 * Holds print settings as public fields that default to zero, false, empty or null: the target
 * file, hanging characters, four margins in centimetres, header and footer switches and font, and
 * a list of page presets, each with letters per line, lines per page and three fonts.
 */
using System;
using System.Collections.Generic;

namespace NovelPrinter
{
    /// <summary>
    /// 設定（setting.xml の内容）
    /// </summary>
    public class Setting
    {
        public string m_strFileName = "";                      // 印刷対象ファイル名
        public string m_strIndentedCharacters = "";            // ぶら下げ文字
        public double m_dMarginTop = 0;                        // 上余白（cm）
        public double m_dMarginBottom = 0;                     // 下余白（cm）
        public double m_dMarginLeft = 0;                       // 左余白（cm）
        public double m_dMarginRight = 0;                      // 右余白（cm）
        public bool m_bViewTitle = false;                      // タイトル表示
        public bool m_bViewPageNumber = false;                 // ページ番号表示
        public string m_strHFFont = null;                      // ヘッダ／フッタフォント
        public int m_nSelectedPresetIndex = 0;                 // 選択中のプリセット
        /// <summary>
        /// The list starts as null rather than empty while the selected index starts at 0, so the
        /// list must be assigned before anything reads it.
        /// </summary>
        public List<SettingPreset> m_objSettingPresets = null; // プリセット一覧
    }

    /// <summary>
    /// ページ設定のプリセット
    /// </summary>
    public class SettingPreset : ICloneable
    {
        public string m_strPresetName = null;                  // プリセット名
        public int m_nMaxLettersPerLine = 0;                   // 一行の文字数
        public int m_nMaxLinesPerPage = 0;                     // 一頁の行数
        public string m_strFont = null;                        // 本文フォント
        public string m_str2ndFont = null;                     // 修飾フォント
        public string m_strRubyFont = null;                    // ルビフォント

        /// <summary>
        /// 複製（メンバは値と文字列のみなのでディープコピーになる）
        /// </summary>
        public object Clone()
        {
            // Copies every field of this preset into a new object of the same type; the result is
            // typed object, so callers cast it back to SettingPreset.
            return MemberwiseClone();
        }
    }
}
