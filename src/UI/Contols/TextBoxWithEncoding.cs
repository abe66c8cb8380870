/*
 * Text box whose stored encoding converts its text to bytes and files; assigning Encoding
 * reinterprets the current text's bytes.
 */
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LiveEventLogListener.UI.Contols
{
	class TextBoxWithEncoding : TextBox
	{
		private Encoding _currentEncoding = Encoding.Default;

		public Encoding Encoding
		{
			get { return _currentEncoding; }
			set { ChangeEncoding(value); }
		}

		public byte[] GetCurrentTextAsByte()
		{
			return _currentEncoding.GetBytes(Text);
		}

		public string GetTextForEncoding(Encoding newEncoding)
		{
			return newEncoding.GetString(GetCurrentTextAsByte());
		}

		public void ChangeEncoding(Encoding newEncoding)
		{
			// Encodes with the old encoding and decodes with the new one, so a UTF-8 'é' becomes
			// two characters under a single-byte encoding.
			Text = GetTextForEncoding(newEncoding);
			// Set only after the conversion, because GetTextForEncoding reads the old encoding.
			_currentEncoding = newEncoding;
		}

		public void SetText(byte[] data)
		{
			SetText(data, _currentEncoding);
		}
		public void SetText(byte[] data, Encoding enc)
		{
			Text = (enc ?? _currentEncoding).GetString(data);
		}

		public void LoadDataFrom(string path)
		{
			Text = File.ReadAllText(path, _currentEncoding);
		}
		public void SaveDataTo(string path)
		{
			File.WriteAllText(path, Text, _currentEncoding);
		}
	}
}
