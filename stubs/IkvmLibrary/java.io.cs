// Stand-in for the java.io streams of IKVM's Java class library (IKVM.OpenJDK.Core) that the
// converted CDK writes through. IKVM is not served here.
namespace java.io
{
	public abstract class OutputStream
	{
		public abstract void write(byte[] b, int off, int len);

		public virtual void close()
		{
		}
	}

	public class ByteArrayOutputStream : OutputStream
	{
		private readonly global::System.IO.MemoryStream buffer = new global::System.IO.MemoryStream();

		public override void write(byte[] b, int off, int len)
		{
			this.buffer.Write(b, off, len);
		}

		public string toString()
		{
			return global::System.Text.Encoding.UTF8.GetString(this.buffer.ToArray());
		}
	}
}
