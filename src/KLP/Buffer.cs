using System.Text;

namespace KLP
{
	/// <summary>
	/// Thrift buffer를 Unity3D에서 쉽게 사용하기 위해 만든 구조체,
	/// 포맷을 알 수 없는 메세지 내용이나 네이티브로 전송하는 정보 등에 쓰입니다.
	/// </summary>
	public struct Buffer
	{
		private byte[] RealValue;

		public Buffer(byte[] value)
		{
			this.RealValue = value;
		}

		public static implicit operator byte[](Buffer value)
		{
			return value.RealValue;
		}

		public static implicit operator Buffer(byte[] value)
		{
			return new Buffer(value);
		}

		public static implicit operator string(Buffer value)
		{
			if (value.RealValue == null)
				return System.Text.Encoding.UTF8.GetString(new byte[] { });
			return System.Text.Encoding.UTF8.GetString(value.RealValue);
		}

		public static implicit operator Buffer(string value)
		{
			if (value == null)
				return System.Text.Encoding.UTF8.GetBytes("");
			return System.Text.Encoding.UTF8.GetBytes(value);
		}
	}

}
