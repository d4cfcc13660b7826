namespace Y
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox 상호명;
        private System.Windows.Forms.TextBox 대표자명;
        private System.Windows.Forms.TextBox 우편번호;
        private System.Windows.Forms.TextBox 주소1;
        private System.Windows.Forms.TextBox 주소2;
        private System.Windows.Forms.TextBox 전화;
        private System.Windows.Forms.TextBox 구매상품;
        private System.Windows.Forms.TextBox 등급;
        private System.Windows.Forms.TextBox 휴대폰번호;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
