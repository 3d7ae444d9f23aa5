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
    private Interop.Versions.ComponentInfo updateInfo;

    internal void ReadUpdateInfo()
    {
      updateInfo = new Interop.Versions.ComponentInfo();
      updateInfo.isAvailable = true;
      updateInfo.title = "";
      updateInfo.description = "";
      XmlTextReader xmlTextReader = null;
      try
      {
        xmlTextReader = new XmlTextReader(bratarex.Properties.Settings.Default.UpdateFeedUrl);
        xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
        xmlTextReader.MoveToContent();
        string str = "";
        Version version = null;
        string apph = "";
        string apphi = "";
        if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == "appinfo")
        {
          while (xmlTextReader.Read())
          {
            if (xmlTextReader.NodeType == XmlNodeType.Element)
            {
              str = xmlTextReader.Name;
            }
            else
            {
              if (xmlTextReader.NodeType == XmlNodeType.Text && xmlTextReader.HasValue)
              {
                switch (str)
                {
                  case "version":
                    version = new Version(xmlTextReader.Value);
                    continue;
                  case "installer":
                    apphi = xmlTextReader.Value;
                    continue;
                  case "url":
                    apph = xmlTextReader.Value;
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
        updateInfo.description = apph;
        updateInfo.title = apphi;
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
        WebRequest webRequest = WebRequest.Create(updateInfo.title);
        webResponse = webRequest.GetResponse();
        string path2 = "";
        int length2 = 0;
        if (webResponse != null)
        {
          for (int index = 0; index < webResponse.Headers.Count; ++index)
          {
            try
            {
              string str = webResponse.Headers.Get(index);
              string lower = webResponse.Headers.GetKey(index).ToLower();
              switch (lower)
              {
                case "content-length":
                  length2 = Convert.ToInt32(str);
                  break;
                case "content-disposition":
                  string[] strArray = str.Split(';');
                  foreach (string s in strArray)
                  {
                    string[] strArray2 = s.Split('=');
                    if (strArray2.Length == 2 && strArray2[0].Trim().ToLower() == "filename")
                    {
                      char[] chArray = new char[2] {' ', '"'};
                      // Only the file name is kept, so the installer stays in the temp folder.
                      path2 = Path.GetFileName(strArray2[1].Trim(chArray).Replace('\\', '/'));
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
        if (path2.Length == 0)
          path2 = "setup.msi";
        installerPath = Path.Combine(Path.GetTempPath(), path2);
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
          int num = 0;
          byte[] buffer = new byte[8192];
          fileStream = new FileStream(installerPath, FileMode.CreateNew);
          while (length2 == 0 || num < length2)
          {
            int count = buffer.Length;
            if (length2 != 0 && num + count > length2)
              count = length2 - num;
            if (responseStream != null)
            {
              int length1 = responseStream.Read(buffer, 0, count);
              if (length1 > 0)
              {
                fileStream.Write(buffer, 0, length1);
                num += length1;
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
