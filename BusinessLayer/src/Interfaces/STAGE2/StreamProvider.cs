/*
 * Hands out one stream given at construction and closes whichever stream is passed back for
 * release; a static helper decodes an XmlReader's base64 content into a file.
 */
using System;
using System.IO;
using System.Xml;

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces.STAGE2
{
  internal class StreamProvider : IStreamProvider
  {
    private Stream _s;

    public static void ReadContentsIntoFile(XmlReader rdr, string fileName)
    {
      if (!rdr.CanReadBinaryContent) throw new NotSupportedException();
      byte[] buffer = new byte[512];
      
      // FileMode.Create overwrites any existing file with this name.
      using (var fs = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
      {
        int len = 0;
        // The loop ends when ReadContentAsBase64 returns 0; each pass writes only the len bytes
        // actually decoded.
        while ((len = rdr.ReadContentAsBase64(buffer, 0, buffer.Length)) > 0)
        {
          fs.Write(buffer, 0, len);
        }
      }
    }

    public StreamProvider(Stream s)
    {
      _s = s;
    }

    #region IStreamProvider Members

    public Stream GetStream()
    {
      return _s;
    }

    public void ReleaseStream(Stream stream)
    {
      stream.Close();
    }

    #endregion
  }
}
