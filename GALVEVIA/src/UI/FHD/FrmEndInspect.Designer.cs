using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    partial class FrmEndInspect
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            lblMessage = new Label();
            SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.BackColor = Color.FromArgb(54, 54, 54);
            lblMessage.Font = new Font("맑은 고딕", 20F, FontStyle.Bold, GraphicsUnit.Point);
            lblMessage.ForeColor = Color.FromArgb(217, 217, 217);
            lblMessage.Location = new Point(28, 31);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(508, 234);
            lblMessage.TabIndex = 13;
            lblMessage.Text = "The 'PRODUCT010000'\r\nwas judged to be\r\n'Timeout'";
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmEndInspect
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(44, 44, 44);
            ClientSize = new Size(565, 297);
            Controls.Add(lblMessage);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmEndInspect";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMessage";
            ResumeLayout(false);
        }

        #endregion
        private Label lblMessage;
    }
}
