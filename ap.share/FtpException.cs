/*
 * Exception carrying a message and, optionally, the inner exception that caused it.
 */
using System;
namespace ap.share
{
  public class FtpException : Exception
  {
    public FtpException(string message)
      : base(message)
    {
    }

    public FtpException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }
}
