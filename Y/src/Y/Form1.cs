/*
 * Holds the main form's handlers for copying customer fields with F1, resizing the form, filtering
 * the grid by expiry date, and sending single or bulk text messages. Each send path reads four
 * encrypted values from the _SETUP.TMD profile file, decrypts them with AES under a PBKDF2-derived
 * key, and passes them to SmsSender.Setup. A charge request goes out over HTTP before any message
 * is sent, and a failed charge stops the send. The message's byte count under Encoding.Default,
 * compared with smsLimit, picks SMS or LMS; LMS costs two units per message. Bulk sends walk grd
 * rows within a 1-based range from e_SMS_From and e_SMS_To. They count valid numbers in a first
 * pass to charge and confirm, then send in a second pass.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using RALNORIX;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.IO;


namespace Y
{
	public partial class Form1 { 
	
		/// <summary>
		/// Starts BakW.exe and then ends the process. Environment.Exit does not run the normal
		/// form-closing events, so the FormClosed handler is called by hand first.
		/// </summary>
		private void MN_BAK_UP_SV_Click(object sender, EventArgs e)
        {
			string dirPath = sm.PrgStartDIR();
			// Plain concatenation, so PrgStartDIR must return a path that already ends in a
			// directory separator.
			string filePath = dirPath + "BakW.exe";

			Process.Start(filePath);

			Form1_FormClosed(null, null);

			Environment.Exit(0);
		}
		/// <summary>
		/// Unmaximizes first, because Height and Width set on a maximized form only apply once it
		/// is restored. Example: grd at Y=100 gives Height 590, and button16 at X=800 with Width 75
		/// gives Width 905.
		/// </summary>
		private void AdjustFormSizeBasedOnGrd()
		{
			// 폼이 최대화된 상태인지 먼저 확인하고 해제
			if (this.WindowState == FormWindowState.Maximized)
			{
				this.WindowState = FormWindowState.Normal;
			}

			// grd의 Y 좌표를 가져옵니다.
			int grdY = grd.Location.Y;

			// 폼의 Height를 grd의 Y 좌표 + 490으로 설정합니다.
			this.Height = grdY + 490;

			// button16의 X 좌표와 폭을 가져옵니다.
			int button16X = button16.Location.X;
			int button16Width = button16.Width;

			// 폼의 Width를 button16의 X 좌표 + 폭 + 30으로 설정합니다.
			this.Width = button16X + button16Width + 30;
		}

		private void button18_Click(object sender, EventArgs e)
		{
			AdjustFormSizeBasedOnGrd();
		}

		//주소
		private void 주소1_KeyDown(object sender, KeyEventArgs e)
		{
			// The length check matters because Clipboard.SetText throws on an empty string. The
			// other F1 handlers below follow the same rule.
			if (e.KeyCode == Keys.F1 && 주소1.Text.Length > 0)
			{
				Clipboard.SetText(주소1.Text);
			}
		}

		private void 주소2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && 주소2.Text.Length > 0)
			{
				Clipboard.SetText(주소2.Text);
			}
		}
		private void 대표자명_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && 대표자명.Text.Length > 0)
			{
				Clipboard.SetText(대표자명.Text);
			}
		}
		//핸드폰번호 
		private void 휴대폰번호_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && 휴대폰번호.Text.Length > 0)
			{
				Clipboard.SetText(휴대폰번호.Text);
			}
		}
	
		/// <summary>
		/// After button6_Click runs, copies only the text before the first '['. For example,
		/// "Widget[3M]" copies "Widget". Text that starts with '[' leaves an empty name, and
		/// nothing is copied.
		/// </summary>
		private void 구매상품_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				button6_Click(null, null);

				string sVal = 구매상품.Text;
				int idx = sVal.IndexOf('[');
				string productName = (idx >= 0) ? sVal.Substring(0, idx) : sVal;

				if (productName.Length > 0) Clipboard.SetText(productName);
			}
		}
		
		private void Email_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && 이메일.Text.Length > 0)
			{
				Clipboard.SetText(이메일.Text);
			}
		}

		/// <summary>
		/// Opens a modal dialog owned by this form. The send handlers also open it when the stored
		/// values are missing. Each send rereads the profile file, so values saved here take effect
		/// on the next send.
		/// </summary>
		private void SETUP_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//setup window 
			Form_SETUP v = new Form_SETUP();
			v.ShowDialog(this);
		}

		/// <summary>
		/// Null or empty input is returned unchanged. Any failure, such as bad Base64, a wrong key
		/// or bad padding, returns "". Callers therefore see "" for both missing and unreadable
		/// values, and the HW_SMS1 length check treats both as unconfigured. The cipher uses the
		/// Aes defaults and an all-zero 16-byte IV.
		/// </summary>
		private string Decrypt(string cipherText)
		{
			if (string.IsNullOrEmpty(cipherText)) return cipherText;

			try
			{
				byte[] cipherBytes = Convert.FromBase64String(cipherText);
				using (Aes aesAlg = Aes.Create())
				{
					aesAlg.Key = DeriveKeyFromPassword(EncryptionPassword);
					aesAlg.IV = new byte[16]; // 고정 IV

					var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
					using (var msDecrypt = new MemoryStream(cipherBytes))
					using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
					using (var srDecrypt = new StreamReader(csDecrypt))
					{
						return srDecrypt.ReadToEnd();
					}
				}
			}
			catch
			{
				// 복호화 실패 시 빈 문자열 리턴
				return "";
			}
		}

		/// <summary>
		/// Rfc2898DeriveBytes with this constructor uses HMAC-SHA1. The 32 bytes it returns give an
		/// AES-256 key. The iteration count and key length must match the side that encrypted the
		/// values, or Decrypt returns "".
		/// </summary>
		private byte[] DeriveKeyFromPassword(string password)
		{
			using (var deriveBytes = new Rfc2898DeriveBytes(
				password,
				Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"), // Form_SETUP이 암호화할 때 사용한 salt와 동일
				10000))
			{
				return deriveBytes.GetBytes(32);
			}
		}

		/// <summary>
		/// Checks run in this order: length, stored values, recipient number, message text, charge,
		/// send. The byte count, not the character count, picks LMS; a message over smsLimit bytes
		/// hands off entirely to SMS_GO_LMS.
		/// </summary>
		private async void SMS_GO_1_Click(object sender, EventArgs e)
        {

			string messageText = SMS_T.Text.Trim();
			int byteLength = Encoding.Default.GetByteCount(messageText);

			if (byteLength > smsLimit)
			{
				// LMS 발송 코드 실행
				await SMS_GO_LMS(sender, e);
				return; // 이 프로시저는 종료
			}

			SmsSender smsSender = new SmsSender();

			string fn = sm.PrgStartPath() + "_SETUP.TMD";
			StringBuilder ss = new StringBuilder(255);

			// The same buffer is reused for each key, and each call overwrites it. A missing key
			// yields the default "", which Decrypt returns as is.
			GetPrivateProfileString("A", "HW_SMS1", "", ss, 300, fn);
			string HW_SMS1 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS2", "", ss, 300, fn);
			string HW_SMS2 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS3", "", ss, 300, fn);
			string HW_SMS3 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS5", "", ss, 300, fn);
			string HW_SMS5 = Decrypt(ss.ToString());

			smsSender.Setup(HW_SMS1, HW_SMS2, HW_SMS3, HW_SMS5);

			// Setup has already received the values by now. This check only decides whether to
			// stop and open the setup dialog.
			if (string.IsNullOrEmpty(HW_SMS1) || HW_SMS1.Length < 5)
			{
				MessageBox.Show("위쪽 메뉴의 설정 -> SMS 문자발송 ID 등 정보를 입력해주세요. SMS 문자는 통화당 15원 내외입니다. SMS 문자 발송 서비스 신청은 sms-service.example 02-000-0000으로 신청해주세요.");
				SETUP_ToolStripMenuItem_Click(null, null);
                return;
			}

			// The normalized number must be 10 to 13 characters long. The bulk paths use the same
			// bounds to decide which rows count.
			string recipient = _SMS_TEL_NUM(휴대폰번호.Text);
			if (recipient.Length < 10 || recipient.Length > 13)
			{
				MessageBox.Show(휴대폰번호.Text + " 핸드폰 번호가 비정상입니다.\n\nSMS 핸드폰 문자발송 전송 실패");
				return;
			}

			if (string.IsNullOrWhiteSpace(SMS_T.Text))
			{
				MessageBox.Show("문자를 보낼 내용을 입력해 주세요\n\nSMS 핸드폰 문자발송 입력칸으로 커서를 이동합니다");
				SMS_T.Focus();
				return;
			}

			// SMS 전송 전 요금 차감 ID,Pass
			string userId = m_args[1];
			string userPass = "abc123";

			// Charges one unit before sending. If the charge is refused, the charge page opens
			// through Menu_SMS_ADD_Click.
			bool 요금차감성공 = await SMS_GO_PAY(userId, userPass, 1);
			if (!요금차감성공)
			{
				MessageBox.Show("SMS 요금을 충전하신 후에 문자 발송이 가능합니다.\n\n요금은 통화당 12원 내외 이며,\n충전 문의: 02-000-0000");
				Menu_SMS_ADD_Click(null, null);  
				return;
			}


			string senderNumber = "";

			string messageContent = SMS_T.Text;

			// An empty sender number is passed to SmsSender here and in every other send call.
			bool isSent = await smsSender.SendSmsAsync(recipient, senderNumber, messageContent);
			if (isSent)
			{
				LV_3.Visible = true;
				LV_3.Text = 휴대폰번호.Text + "으로 휴대폰 문자발송됨";
			}
			else
			{
				MessageBox.Show("SMS 휴대폰 문자발송 전송 실패");
			}

		}

		/// <summary>
		/// Follows the same flow as the single SMS path, with three differences: the charge goes
		/// through LMS_GO_PAY at two units per message, a fixed subject is sent, and a missing
		/// setting only shows a message without opening the setup dialog.
		/// </summary>
		private async Task SMS_GO_LMS(object sender, EventArgs e)
		{ 
           
            SmsSender smsSender = new SmsSender();

			string fn = sm.PrgStartPath() + "_SETUP.TMD";
			StringBuilder ss = new StringBuilder(255);

			GetPrivateProfileString("A", "HW_SMS1", "", ss, 300, fn);
			string HW_SMS1 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS2", "", ss, 300, fn);
			string HW_SMS2 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS3", "", ss, 300, fn);
			string HW_SMS3 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS5", "", ss, 300, fn);
			string HW_SMS5 = Decrypt(ss.ToString());

			smsSender.Setup(HW_SMS1, HW_SMS2, HW_SMS3, HW_SMS5);

			// 초기 설정 확인
			if (string.IsNullOrEmpty(HW_SMS1) || HW_SMS1.Length < 5)
			{
				MessageBox.Show("위쪽 메뉴의 설정 -> SMS 문자발송 ID 등 정보를 입력해주세요.\n\nSMS 문자는 통화당 12~30원 내외입니다. 문의: sms-service.example 02-000-0000");
				return;
			}

			string recipient = _SMS_TEL_NUM(휴대폰번호.Text);
			if (recipient.Length < 10 || recipient.Length > 13)
			{
				MessageBox.Show(휴대폰번호.Text + " 핸드폰 번호가 비정상입니다.\n\nLMS 문자발송 실패");
				return;
			}

			if (string.IsNullOrWhiteSpace(SMS_T.Text))
			{
				MessageBox.Show("LMS로 보낼 내용을 입력해 주세요\n\n입력 후 다시 시도해주세요.");
				SMS_T.Focus();
				return;
			}

			// LMS 전송 전 요금 차감
			string userId = m_args[1];
			string userPass = "abc123";

			bool 요금차감성공 = await LMS_GO_PAY(userId, userPass, 1);
			if (!요금차감성공)
			{
				MessageBox.Show("LMS 요금을 충전하신 후 문자 발송이 가능합니다.\n\n요금은 통화당 35원입니다.\n문의: 02-000-0000");
				return;
			}

			// 수신자 번호, 송신 번호, LMS 제목, 본문 준비
			string senderNumber = "";
			string messageContent = SMS_T.Text;
			string messageSubject = "안내";

			// LMS 발송 실행
			bool isSent = await smsSender.SendLmsAsync(recipient, senderNumber, messageSubject, messageContent);
			if (isSent)
			{
				LV_3.Visible = true;
				LV_3.Text = 휴대폰번호.Text + " 으로 긴문자(LMS) 발송됨";
			}
			else
			{
				MessageBox.Show("LMS 발송 실패");
			}

		}

		/// <summary>
		/// Reveals the bulk-send controls: range fields, schedule fields and the send-all button.
		/// SMS_T_Enter calls it each time the message box gets focus.
		/// </summary>
		private void SMS_MODE()
		{
			SMS_GO_ALL.Visible = true;
			label15.Visible = true;

			button20.Visible = true;
			e_SMS_From.Visible = true;
			e_SMS_To.Visible = true;
			button21.Visible = true;

			SENDING_DAY.Visible = true;
			SENDING_DAY_OUT.Visible = true;
			label21.Visible = true;

		}


		private void SMS_T_Enter(object sender, EventArgs e)
		{
			SMS_MODE();
		}

		/// <summary>
		/// This is async void, so SMS_GO_ALL_Click cannot await it or catch its exceptions. The
		/// range is 1-based over non-new rows in grid order. For example, From=2 and To=4 covers
		/// the second through fourth rows, and a start of 0 or less begins at the first row.
		/// </summary>
		private async void SendBulkSMS_NaverAPI()
		{
			int start = (int)_i(e_SMS_From);
			int end = (int)_i(e_SMS_To);
			if (start > end)
			{
				MessageBox.Show("시작 번호가 종료 번호보다 큽니다.");
				return;
			}

			// 발송할 문자 내용 확인
			string messageContent = SMS_T.Text.Trim();
			if (string.IsNullOrEmpty(messageContent))
			{
				MessageBox.Show("문자 내용을 먼저 입력해주세요.");
				SMS_T.Focus();
				return;
			}

			int byteLength = Encoding.Default.GetByteCount(messageContent);
			// One SMS-or-LMS decision covers the whole batch.
			bool isLMS = byteLength > smsLimit;

			// 전송 대상 건수 계산
			int targetCount = 0;
			int rowIndex = 0;
			// This counting pass and the sending loop below must filter rows the same way.
			// targetCount is both the amount charged and the total shown in progress.
			foreach (DataGridViewRow row in grd.Rows)
			{
				if (row.IsNewRow) continue;
				rowIndex++;
				if (rowIndex < start) continue;
				if (rowIndex > end) break;
				// An empty cell gives null here. The IsNullOrEmpty check below then skips it.
				string rawPhone = row.Cells["휴대폰번호DataGridViewTextBoxColumn"].Value?.ToString();
				string phone = _SMS_TEL_NUM(rawPhone);
				if (!string.IsNullOrEmpty(phone) && phone.Length >= 10 && phone.Length <= 13)
				{
					targetCount++;
				}
			}

			if (targetCount == 0)
			{
				MessageBox.Show("전송할 수 있는 휴대폰 번호가 없습니다.");
				return;
			}

			string userId = m_args[1];
			string userPass = "abc123";

			bool ok = true;
			// The whole batch is charged in one request, before the user is asked to confirm.
			if (isLMS)
			{
				ok = await LMS_GO_PAY(userId, userPass, targetCount);
			}
			else
			{
				ok = await SMS_GO_PAY(userId, userPass, targetCount);
			}
			if (!ok)
			{
				MessageBox.Show("SMS 요금을 충전하신 후에 SMS 문자를 발송하실수 있습니다.\n\nSMS 요금은 통화당 15 원 입니다.\n\nSMS 충전 신청 전화 02-000-0000");
				Menu_SMS_ADD_Click(null, null);
				return;
			}

			DialogResult result = MessageBox.Show(
				$"총 {targetCount}명의 회원에게 문자를 전송하시겠습니까?\n\n내용:\n{messageContent}",
				"SMS 문자 발송 확인",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);

			if (result != DialogResult.Yes)
			{
				MessageBox.Show("SMS 문자 발송을 취소 하셨습니다.");
				return;
			}

			// 초기 설정
			SmsSender smsSender = new SmsSender();
			string fn = sm.PrgStartPath() + "_SETUP.TMD";
			StringBuilder ss = new StringBuilder(255);

			GetPrivateProfileString("A", "HW_SMS1", "", ss, 300, fn);
			string HW_SMS1 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS2", "", ss, 300, fn);
			string HW_SMS2 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS3", "", ss, 300, fn);
			string HW_SMS3 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS5", "", ss, 300, fn);
			string HW_SMS5 = Decrypt(ss.ToString());

			smsSender.Setup(HW_SMS1, HW_SMS2, HW_SMS3, HW_SMS5);

			if (string.IsNullOrEmpty(HW_SMS1) || HW_SMS1.Length < 5)
			{
				MessageBox.Show("설정 → SMS 정보가 누락되었습니다.");
				SETUP_ToolStripMenuItem_Click(null, null);
				return;
			}

			int successCount = 0;
			int failCount = 0;

			// Resets the counter so the second pass numbers rows exactly as the first did.
			rowIndex = 0;
			int sentIndex = 0;

			LV_3.Visible = true;
			LV_3.Text = "문자발송 시작";
			// Refresh repaints the label at once. Without it, updates made between awaits may not
			// show.
			LV_3.Refresh();

			foreach (DataGridViewRow row in grd.Rows)
			{
				if (row.IsNewRow) continue;
				rowIndex++;
				if (rowIndex < start) continue;
				if (rowIndex > end) break;

				string rawPhone = row.Cells["휴대폰번호DataGridViewTextBoxColumn"].Value?.ToString();
				string phone = _SMS_TEL_NUM(rawPhone);

				if (string.IsNullOrEmpty(phone) || phone.Length < 10 || phone.Length > 13)
					continue;

				sentIndex++;

				// 현재 발송 건 표시
				LV_3.Text = $"[{sentIndex} / {targetCount}] 문자 발송 중...";
				LV_3.Refresh();
				
				// LMS/SMS 분기
				bool isSent = false;
				if (isLMS)
				{
					string subject = "안내";
                    isSent = await smsSender.SendLmsAsync(phone, "", subject, messageContent);
				}
				else
				{
					isSent = await smsSender.SendSmsAsync(phone, "", messageContent);
				}

				if (isSent) successCount++;
				else failCount++;

				// Waits 100 ms between messages, so 50 recipients take at least 5 seconds plus
				// request time.
				await Task.Delay(100);
			}

			LV_3.Text = $"문자 전송 완료: 성공 {successCount} / 실패 {failCount}";
			MessageBox.Show($"문자 전송 완료\n\n성공: {successCount}건\n실패: {failCount}건");
		}
	

		/// <summary>
		/// The scheduled variant of the bulk send. SENDING_DAY must match one of the exact formats
		/// and be later than now. Otherwise a null time is passed and the prompt says the send is
		/// immediate. For example, a text with a one-digit hour fails the two-digit HH pattern and
		/// sends immediately.
		/// </summary>
		private async void SendScheduledBulkSMS_NaverAPI()
		{
			int start = (int)_i(e_SMS_From);
			int end = (int)_i(e_SMS_To);

			if (start > end)
			{
				MessageBox.Show("시작 번호가 종료 번호보다 큽니다.");
				return;
			}

			string messageContent = SMS_T.Text.Trim();
			if (string.IsNullOrEmpty(messageContent))
			{
				MessageBox.Show("문자 내용을 먼저 입력해주세요.");
				SMS_T.Focus();
				return;
			}

			int byteLength = Encoding.Default.GetByteCount(messageContent);
			bool isLMS = byteLength > smsLimit;

			// 날짜 파싱
			string sendDateText = SENDING_DAY.Text.Trim();
			string[] formats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

			// A null provider means the current culture's formatting rules apply during parsing.
			bool isScheduled = DateTime.TryParseExact(
				sendDateText,
				formats,
				null,
				System.Globalization.DateTimeStyles.None,
				out DateTime scheduledDate) && scheduledDate > DateTime.Now;

			int targetCount = 0;
			int rowIndex = 0;
			foreach (DataGridViewRow row in grd.Rows)
			{
				if (row.IsNewRow) continue;
				rowIndex++;
				if (rowIndex < start) continue;
				if (rowIndex > end) break;
				string rawPhone = row.Cells["휴대폰번호DataGridViewTextBoxColumn"].Value?.ToString();
				string phone = _SMS_TEL_NUM(rawPhone);
				if (!string.IsNullOrEmpty(phone) && phone.Length >= 10 && phone.Length <= 13)
				{
					targetCount++;
				}
			}

			if (targetCount == 0)
			{
				MessageBox.Show("전송할 수 있는 휴대폰 번호가 없습니다.");
				return;
			}

			string userId = m_args[1];
			string userPass = "abc123";

			bool ok = true;
			if (isLMS)
			{
				ok = await LMS_GO_PAY(userId, userPass, targetCount);
			}
			else
			{
				ok = await SMS_GO_PAY(userId, userPass, targetCount);
			}
			if (!ok)
			{
				MessageBox.Show("SMS 요금을 충전하신 후에 SMS 문자를 발송하실수 있습니다.\n\nSMS 요금은 통화당 12원입니다.\n\nSMS 충전 신청 전화 02-000-0000");
				return;
			}

			DialogResult result = MessageBox.Show(
				$"문자 예약 발송 안내 -> 총 {targetCount}명의 회원에게 문자를 {(isScheduled ? $"[{scheduledDate:yyyy-MM-dd HH:mm:ss}] 예약" : "즉시")} 전송하시겠습니까?\n\n내용:\n{messageContent}",
				"SMS 문자 발송 확인",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);

			// Cancelling here returns silently, unlike the immediate variant, which shows a
			// notice.
			if (result != DialogResult.Yes) return;

			SmsSender smsSender = new SmsSender();
			string fn = sm.PrgStartPath() + "_SETUP.TMD";
			StringBuilder ss = new StringBuilder(255);

			GetPrivateProfileString("A", "HW_SMS1", "", ss, 300, fn);
			string HW_SMS1 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS2", "", ss, 300, fn);
			string HW_SMS2 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS3", "", ss, 300, fn);
			string HW_SMS3 = Decrypt(ss.ToString());

			GetPrivateProfileString("A", "HW_SMS5", "", ss, 300, fn);
			string HW_SMS5 = Decrypt(ss.ToString());

			smsSender.Setup(HW_SMS1, HW_SMS2, HW_SMS3, HW_SMS5);

			if (string.IsNullOrEmpty(HW_SMS1) || HW_SMS1.Length < 5)
			{
				MessageBox.Show("설정 → SMS 정보가 누락되었습니다.");
				return;
			}

			int successCount = 0;
			int failCount = 0;

			rowIndex = 0;
			int sentIndex = 0;

			LV_3.Visible = true;

			foreach (DataGridViewRow row in grd.Rows)
			{
				if (row.IsNewRow) continue;
				rowIndex++;
				if (rowIndex < start) continue;
				if (rowIndex > end) break;

				string rawPhone = row.Cells["휴대폰번호DataGridViewTextBoxColumn"].Value?.ToString();
				string phone = _SMS_TEL_NUM(rawPhone);
				if (string.IsNullOrEmpty(phone) || phone.Length < 10 || phone.Length > 13) continue;

				bool isSent = false;
				if (isLMS)
				{
					string subject = "안내";
					isSent = await smsSender.SendScheduledLmsAsync(phone, "", subject, messageContent, isScheduled ? scheduledDate : (DateTime?)null);
				}
				else
				{
					isSent = await smsSender.SendScheduledSmsAsync(phone, "", messageContent, isScheduled ? scheduledDate : (DateTime?)null);
				}


				// Here the progress counter moves after each send, not before it as in
				// SendBulkSMS_NaverAPI.
				sentIndex++;
				LV_3.Text = $"[{sentIndex} / {targetCount}] 문자 발송 중...";
				LV_3.Refresh();

				if (isSent) successCount++;
				else failCount++;

				await Task.Delay(100);
			}

			MessageBox.Show($"문자 전송 완료\n\n성공: {successCount}건\n실패: {failCount}건");
		}
		/// <summary>
		/// Sends id, password and count as query parameters in a GET request. Success needs a 2xx
		/// status and "OK+" followed by digits somewhere in the body. If there is no match, Value
		/// is "", and StartsWith fails. For example, the body "res:OK+120" passes. Any exception,
		/// including the 30-second timeout, shows a message and returns false.
		/// </summary>
		private async Task<bool> SMS_GO_PAY(string userId, string password, int smsCount)
		{
			try
			{
				string url = $"https://sms-pay.example:9590/api/SMS_GO?id={userId}&pass={password}&cnt={smsCount}";

				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromSeconds(30);

					HttpResponseMessage response = await client.GetAsync(url);
					string result = await response.Content.ReadAsStringAsync();

					string pure = System.Text.RegularExpressions.Regex.Match(result, @"OK\+\d+").Value;

					if (response.IsSuccessStatusCode && pure.StartsWith("OK"))
					{
						// A count of 1 is the single-send case, so no confirmation is shown.
						if (smsCount != 1)
						{
							MessageBox.Show($"SMS 사용 {smsCount}건 차감되었습니다.");
						}

						return true;
					}
					else
					{
						MessageBox.Show("SMS 차감 실패: " + result);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("차감 API 호출 중 오류 발생: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Doubles the count before calling the same endpoint, so 5 LMS messages are sent as
		/// cnt=10. The message then divides by 2 and shows 5.
		/// </summary>
		private async Task<bool> LMS_GO_PAY(string userId, string password, int smsCount)
		{
			try
			{
				smsCount = smsCount * 2;

				string url = $"https://sms-pay.example:9590/api/SMS_GO?id={userId}&pass={password}&cnt={smsCount}";

				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromSeconds(30);

					HttpResponseMessage response = await client.GetAsync(url);
					string result = await response.Content.ReadAsStringAsync();

					string pure = System.Text.RegularExpressions.Regex.Match(result, @"OK\+\d+").Value;

					if (response.IsSuccessStatusCode && pure.StartsWith("OK"))
					{
						if (smsCount / 2 != 1)
						{
							MessageBox.Show($"LMS 사용 {smsCount/2}건 차감되었습니다.");
						}

						return true;
					}
					else
					{
						MessageBox.Show("LMS 차감 실패: " + result);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("차감 API 호출 중 오류 발생: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Any SENDING_DAY text longer than 7 characters takes the scheduled path. Neither call is
		/// awaited, so this handler returns as soon as the chosen method reaches its first await.
		/// </summary>
		private async void SMS_GO_ALL_Click(object sender, EventArgs e)
		{
			if (SENDING_DAY.Text.Length > 7)
			{
                SendScheduledBulkSMS_NaverAPI();
            }
			else
			{
                SendBulkSMS_NaverAPI();
            }
				
		}

		/// <summary>
		/// Counts characters, not the Encoding.Default bytes the send paths use to choose SMS or
		/// LMS, so for multibyte text the warning and the choice can disagree.
		/// </summary>
		private void SMS_T_TextChanged(object sender, EventArgs e)
		{
			string text = SMS_T.Text; // 전체 입력값

			int textSizeW = text.Length;

			if (textSizeW > smsLimit)
			{
				ADD_IS.Text = $"SMS 글자 수 초과: {textSizeW - smsLimit}자";
				ADD_IS.ForeColor = Color.Red;
			}
			else
			{
				ADD_IS.Text = ""; // 여유 있으면 초기화
			}

		}
	
		private void SENDING_DAY2_ValueChanged(object sender, EventArgs e)
		{
			// Writes the first format the scheduled path accepts. Its length is also over 7, which
			// routes SMS_GO_ALL_Click to the scheduled send.
			SENDING_DAY.Text = SENDING_DAY2.Value.ToString("yyyy-MM-dd HH:mm:ss");

        }

		private void SENDING_DAY_Enter(object sender, EventArgs e)
		{
			// Shows the date picker when the text box gets focus. The picker then fills the box
			// through SENDING_DAY2_ValueChanged.
			SENDING_DAY2.Visible = true;
        }

		private void SENDING_DAY_TextChanged(object sender, EventArgs e)
		{
        }

        /// <summary>
        /// The filter compares 만기일 as an integer. This works because yyyyMMdd numbers sort in
        /// calendar order. If List is not a DataView, the cast gives null, and the
        /// NullReferenceException lands in the catch.
        /// </summary>
        private void Search_Valid_Customers()
		{
			try
			{
				// 오늘 날짜를 yyyyMMdd 형식의 정수로 변환
				int todayInt = (int)_D(sm.TO_Day()); // 예: "20250526" → 20250526

				// 만기일 컬럼이 오늘보다 크거나 같은 경우만 필터링
				table1BindingSource.Filter = $"만기일 >= {todayInt}";

				// FIND_HW takes the number of rows left after filtering before ShowCounts is
				// called.
				FIND_HW = (table1BindingSource.List as System.Data.DataView).Count;

				ShowCounts();


			}
			catch (Exception ex)
			{
				MessageBox.Show("만기일 필터링 중 오류 발생: " + ex.Message);
			}
		}

		private void M_FIND_MAN_GI_NOT_Click(object sender, EventArgs e)
		{
			Search_Valid_Customers();
		}

		private void Menu_0_Click(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Both bounds are inclusive. A remainDays of 0 keeps only rows expiring today, and 3 keeps
		/// today through three days ahead. AddDays runs before formatting, so month and year
		/// rollover give a real date.
		/// </summary>
		private void Search_Valid_Customers(int remainDays)
		{
			try
			{
				if (remainDays < 0)
				{
					MessageBox.Show("남은 일수는 0 이상이어야 합니다.");
					return;
				}

				int todayInt = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
				int targetInt = int.Parse(DateTime.Now.AddDays(remainDays).ToString("yyyyMMdd"));

				// 만기일이 오늘 이상이고 targetInt 이하인 고객만 필터링
				table1BindingSource.Filter = $"만기일 >= {todayInt} AND 만기일 <= {targetInt}";

				FIND_HW = (table1BindingSource.List as System.Data.DataView).Count;

				ShowCounts();
			}
			catch (Exception ex)
			{
				MessageBox.Show("만기일 필터링 중 오류 발생: " + ex.Message);
			}
		}

		private void ToolStripMenuItem_3DAY_Click(object sender, EventArgs e)
		{
			Search_Valid_Customers(3); // 오늘부터 3일 내 확인
		}

		private void ToolStripMenuItem_4DAY_Click(object sender, EventArgs e)
		{
			Search_Valid_Customers(4); // 오늘부터 4일 내 확인
		}

		/// <summary>
		/// Clears TopMost before opening the charge page so the form does not cover it. The send
		/// paths call this when a charge is refused.
		/// </summary>
		private void Menu_SMS_ADD_Click(object sender, EventArgs e)
		{
			this.TopMost = false;

			sm.OpenPage("https://sms-service.example/SMS/SMSCHARGE.html");

		}

		/// <summary>
		/// Hands the grid to the label dialog and shows it modally, with no owner.
		/// </summary>
		private void Menu_DM_Label_Click(object sender, EventArgs e)
		{
			Form_DM_Label v = new Form_DM_Label();
			v.SetData(grd);
			v.ShowDialog();
		}
	}
}
