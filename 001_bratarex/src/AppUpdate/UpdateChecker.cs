/*
 * Fetches an XML update feed whose address comes from the application settings, compares the
 * feed's version with the running assembly's version, and, if the user agrees, downloads the
 * installer into the temp folder. ReadUpdateInfo must run first, because it fills the shared
 * updateInfo field. CheckForUpdate reads the version from that field, and DownloadInstaller reads
 * the address to fetch from it. The feed's installer text is stored in title and its url text in
 * description, so the download is requested from the installer value. Read errors are logged, and
 * download errors make the result false.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using bratarex;

namespace AppUpdate
{
  internal class UpdateChecker
  {
    /// <summary>
    /// Filled by ReadUpdateInfo and read by both other methods; it holds the feed version, the
    /// installer value in title and the url value in description.
    /// </summary>
    private Interop.Versions.ComponentInfo updateInfo;

    internal void ReadUpdateInfo()
    {
      // Starts from fresh values, so a failed read leaves no version and an empty title and
      // description.
      updateInfo = new Interop.Versions.ComponentInfo();
      updateInfo.isAvailable = true;
      updateInfo.title = "";
      updateInfo.description = "";
      XmlTextReader xmlTextReader = null;
      try
      {
        xmlTextReader = new XmlTextReader(bratarex.Properties.Settings.Default.UpdateFeedUrl);
        // A DOCTYPE in the feed is skipped rather than processed.
        xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
        xmlTextReader.MoveToContent();
        string elementName = "";
        Version version = null;
        string url = "";
        string installer = "";
        // Only a document whose root element is appinfo is scanned; any other root leaves version
        // null and both strings empty, and those are still stored below.
        if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == "appinfo")
        {
          // The last element name seen decides what the next text node means, so
          // <version>2.1.0</version> gives Version 2.1.0; text under any other element is skipped,
          // and a repeated element overwrites the earlier value.
          while (xmlTextReader.Read())
          {
            if (xmlTextReader.NodeType == XmlNodeType.Element)
            {
              elementName = xmlTextReader.Name;
            }
            else
            {
              if (xmlTextReader.NodeType == XmlNodeType.Text && xmlTextReader.HasValue)
              {
                switch (elementName)
                {
                  case "version":
                    // Text that Version cannot parse throws here and goes to the catch, so nothing
                    // from the feed is stored.
                    version = new Version(xmlTextReader.Value);
                    continue;
                  case "installer":
                    installer = xmlTextReader.Value;
                    continue;
                  case "url":
                    url = xmlTextReader.Value;
                    continue;
                  default:
                    continue;
                }
              }
            }
          }
        }
        xmlTextReader.Close();
        updateInfo.isAvailable = false;
        updateInfo.version = version;
        updateInfo.description = url;
        updateInfo.title = installer;
      }
      catch (Exception ex)
      {
        Log.LogError("error 1003", ex);
      }
      finally
      {
        if (xmlTextReader != null)
          xmlTextReader.Close();
      }
    }

    internal bool CheckForUpdate(ref string installerPath, ref string newVersion)
    {
      Version version = Assembly.GetExecutingAssembly().GetName().Version;
      if (version.CompareTo(updateInfo.version) < 0)
      {
        newVersion = updateInfo.version.ToString();
        string reportMessage = "Download the new version " + newVersion + "?";
        DialogResult dialogResult = MessageBox.Show(reportMessage, "New version detected.", MessageBoxButtons.YesNo);
        if (dialogResult == DialogResult.Yes)
          return DownloadInstaller(ref installerPath);
      }
      return false;
    }

    private bool DownloadInstaller(ref string installerPath)
    {
      Interop.Status.FlagLabelPair result = new Interop.Status.FlagLabelPair();
      result.flagValue = true;
      WebResponse webResponse = null;
      FileStream fileStream = null;
      try
      {
        // The request goes to the installer value from the feed, which ReadUpdateInfo stored in
        // title.
        WebRequest webRequest = WebRequest.Create(updateInfo.title);
        webResponse = webRequest.GetResponse();
        string fileName = "";
        int contentLength = 0;
        if (webResponse != null)
        {
          // Each header is parsed inside its own try, so one that fails, such as a non-numeric
          // Content-Length, is skipped and the others still count.
          for (int index = 0; index < webResponse.Headers.Count; ++index)
          {
            try
            {
              string headerValue = webResponse.Headers.Get(index);
              string headerName = webResponse.Headers.GetKey(index).ToLower();
              switch (headerName)
              {
                case "content-length":
                  contentLength = Convert.ToInt32(headerValue);
                  break;
                case "content-disposition":
                  // For example, attachment; filename="app.msi" splits into parts, and the part
                  // filename="app.msi" splits on '=' into two pieces whose trimmed value is
                  // app.msi. A value that itself contains '=' gives more than two pieces and is
                  // ignored.
                  string[] parameters = headerValue.Split(';');
                  foreach (string s in parameters)
                  {
                    string[] nameValue = s.Split('=');
                    if (nameValue.Length == 2 && nameValue[0].Trim().ToLower() == "filename")
                    {
                      char[] quoteChars = new char[2] {' ', '"'};
                      // Only the file name is kept, so the installer stays in the temp folder.
                      fileName = Path.GetFileName(nameValue[1].Trim(quoteChars).Replace('\\', '/'));
                    }
                  }
                  break;
              }
            }
            catch
            {
            }
          }
        }
        // When the server gives no usable name, the download is saved as setup.msi.
        if (fileName.Length == 0)
          fileName = "setup.msi";
        installerPath = Path.Combine(Path.GetTempPath(), fileName);
        // An older file with that name is removed first. If the delete fails and the file remains,
        // a random name is used instead, with its dot turned into an underscore and .msi appended.
        if (File.Exists(installerPath))
        {
          try
          {
            File.Delete(installerPath);
          }
          catch
          {
          }
          if (File.Exists(installerPath))
          {
            installerPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName().Replace('.', '_') + ".msi");
          }
        }
        if (webResponse != null)
        {
          Stream responseStream = webResponse.GetResponseStream();
          int received = 0;
          byte[] buffer = new byte[8192];
          fileStream = new FileStream(installerPath, FileMode.CreateNew);
          // A Content-Length of zero means the length is unknown, so the loop runs until Read
          // returns 0. Otherwise each read is clipped to what remains, e.g. 20000 bytes arrive as
          // reads of 8192, 8192 and 3616.
          while (contentLength == 0 || received < contentLength)
          {
            int count = buffer.Length;
            if (contentLength != 0 && received + count > contentLength)
              count = contentLength - received;
            if (responseStream != null)
            {
              int read = responseStream.Read(buffer, 0, count);
              if (read > 0)
              {
                fileStream.Write(buffer, 0, read);
                received += read;
              }
              else
                break;
            }
          }
          fileStream.Close();
          if (responseStream != null)
            responseStream.Close();
        }
        result.flagValue = true;
        result.label = installerPath;
      }
      catch
      {
        // On any failure the streams are closed, the partly written file is deleted and false is
        // returned.
        if (fileStream != null)
          fileStream.Close();
        if (webResponse != null)
          webResponse.Close();
        if (installerPath.Length > 0)
        {
          try
          {
            File.Delete(installerPath);
          }
          catch
          {
          }
        }
        result.flagValue = false;
      }
      return result.flagValue;
    }

    public delegate void UrlCallback(string url);

    public delegate void ResultCallback(Interop.Status.FlagLabelPair info);
  }
}
