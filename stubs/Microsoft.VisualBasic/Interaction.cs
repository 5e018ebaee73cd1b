// Debian の Mono に無い Microsoft.VisualBasic の代替（スタブ）。
// NovelPrinter が使う Interaction.InputBox だけを持つ。
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public sealed class Interaction
    {
        /// <summary>
        /// 文字列入力ダイアログを表示し、OK なら入力文字列、キャンセルなら空文字を返す
        /// </summary>
        public static string InputBox(string strPrompt, string strTitle, string strDefaultResponse)
        {
            // Unlike Visual Basic's InputBox, where title, default response and X/Y position are
            // optional, this stub needs all three strings and always centres the dialog on screen.
            using (Form objForm = new Form())
            {
                Label objLabel = new Label();
                TextBox objTextBox = new TextBox();
                Button objOkButton = new Button();
                Button objCancelButton = new Button();

                objLabel.Text = strPrompt;
                objLabel.SetBounds(12, 12, 360, 36);
                objTextBox.Text = strDefaultResponse;
                objTextBox.SetBounds(12, 52, 360, 20);
                objOkButton.Text = "OK";
                objOkButton.DialogResult = DialogResult.OK;
                objOkButton.SetBounds(216, 84, 75, 23);
                objCancelButton.Text = "キャンセル";
                objCancelButton.DialogResult = DialogResult.Cancel;
                objCancelButton.SetBounds(297, 84, 75, 23);

                objForm.Text = strTitle;
                objForm.ClientSize = new Size(384, 119);
                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.MinimizeBox = false;
                objForm.MaximizeBox = false;
                objForm.Controls.AddRange(new Control[] { objLabel, objTextBox, objOkButton, objCancelButton });
                objForm.AcceptButton = objOkButton;
                objForm.CancelButton = objCancelButton;

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    return objTextBox.Text;
                }
                return "";
            }
        }
    }
}
