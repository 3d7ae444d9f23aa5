/*
 * Wraps an OpenNETCF RAPI connection to a Windows CE device. It connects and disconnects, lists,
 * copies and deletes files on the device, and republishes the library's connection and ActiveSync
 * notifications as its own parameterless events. The constructor subscribes the private On...
 * methods to the RAPI and ActiveSync events, and each of those invokes the matching handler field
 * when it is not null. The handler fields back six events whose add and remove accessors update
 * them with a compare-and-swap loop. Methods that return bool report failure text through a ref
 * output string.
 */
using OpenNETCF.Desktop.Communication;
using System;
using System.Collections.Generic;
using System.Threading;

namespace bratarex
{
  public class class_rapi
  {
    /// <summary>
    /// The single RAPI instance created in the constructor; every device operation in this class
    /// goes through it.
    /// </summary>
    private readonly RAPI rapi;
    /// <summary>
    /// Backing delegates for the six events below; null means the event has no subscriber.
    /// </summary>
    private class_rapi.del_connect_device connectDeviceHandler;
    private class_rapi.del_disconnect_device disconnectDeviceHandler;
    private class_rapi.del_active_sync_active activeSyncActiveHandler;
    private class_rapi.del_active_sync_disconnect activeSyncDisconnectHandler;
    private class_rapi.del_active_sync_listen activeSyncListenHandler;
    private class_rapi.del_active_sync_answer activeSyncAnswerHandler;
    /// <summary>
    /// Set to true by the constructor; within this class only the ContinueRAPI property reads or
    /// writes it.
    /// </summary>
    private bool continueRapi;

    public event class_rapi.del_connect_device evt_connect_device
    {
      // Lock-free add: it reads the current delegate, builds a combined one, and stores it only if
      // the field still holds the value that was read. If another thread changed the field in the
      // meantime, CompareExchange returns the newer value and the loop retries from it. Delegates
      // are immutable, so code already invoking the old list is unaffected.
      add
      {
        class_rapi.del_connect_device sdConnectDevice = connectDeviceHandler;
        class_rapi.del_connect_device comparand;
        do
        {
          comparand = sdConnectDevice;
          class_rapi.del_connect_device sdConnectDevice1 = (class_rapi.del_connect_device) Delegate.Combine(comparand, value);
          sdConnectDevice = Interlocked.CompareExchange<class_rapi.del_connect_device>(ref connectDeviceHandler, sdConnectDevice1, comparand);
        }
        while ((object) sdConnectDevice != (object) comparand);
      }

      // Uses the same retry loop as add but with Delegate.Remove; removing a handler that was
      // never added leaves the list as it was.
      remove
      {
        class_rapi.del_connect_device sdConnectDevice = connectDeviceHandler;
        class_rapi.del_connect_device comparand;
        do
        {
          comparand = sdConnectDevice;
          class_rapi.del_connect_device sdConnectDevice1 = (class_rapi.del_connect_device) Delegate.Remove(comparand, value);
          sdConnectDevice = Interlocked.CompareExchange<class_rapi.del_connect_device>(ref connectDeviceHandler, sdConnectDevice1, comparand);
        }
        while ((object) sdConnectDevice != (object) comparand);
      }
    }

    /// <summary>
    /// Uses the same compare-and-swap accessors as evt_connect_device, applied to
    /// disconnectDeviceHandler.
    /// </summary>
    public event class_rapi.del_disconnect_device evt_disconnect_device
    {
      add
      {
        class_rapi.del_disconnect_device disconnectDevice = disconnectDeviceHandler;
        class_rapi.del_disconnect_device comparand;
        do
        {
          comparand = disconnectDevice;
          class_rapi.del_disconnect_device disconnectDevice1 = (class_rapi.del_disconnect_device) Delegate.Combine(comparand, value);
          disconnectDevice = Interlocked.CompareExchange<class_rapi.del_disconnect_device>(ref disconnectDeviceHandler, disconnectDevice1, comparand);
        }
        while ((object) disconnectDevice != (object) comparand);
      }

      remove
      {
        class_rapi.del_disconnect_device disconnectDevice = disconnectDeviceHandler;
        class_rapi.del_disconnect_device comparand;
        do
        {
          comparand = disconnectDevice;
          class_rapi.del_disconnect_device disconnectDevice1 = (class_rapi.del_disconnect_device) Delegate.Remove(comparand, value);
          disconnectDevice = Interlocked.CompareExchange<class_rapi.del_disconnect_device>(ref disconnectDeviceHandler, disconnectDevice1, comparand);
        }
        while ((object) disconnectDevice != (object) comparand);
      }
    }

    /// <summary>
    /// Uses the same compare-and-swap accessors, applied to activeSyncActiveHandler.
    /// </summary>
    public event class_rapi.del_active_sync_active evt_active_sync_active
    {
      add
      {
        class_rapi.del_active_sync_active asActive = activeSyncActiveHandler;
        class_rapi.del_active_sync_active comparand;
        do
        {
          comparand = asActive;
          class_rapi.del_active_sync_active asActive1 = (class_rapi.del_active_sync_active) Delegate.Combine(comparand, value);
          asActive = Interlocked.CompareExchange<class_rapi.del_active_sync_active>(ref activeSyncActiveHandler, asActive1, comparand);
        }
        while ((object) asActive != (object) comparand);
      }

      remove
      {
        class_rapi.del_active_sync_active asActive = activeSyncActiveHandler;
        class_rapi.del_active_sync_active comparand;
        do
        {
          comparand = asActive;
          class_rapi.del_active_sync_active asActive1 = (class_rapi.del_active_sync_active) Delegate.Remove(comparand, value);
          asActive = Interlocked.CompareExchange<class_rapi.del_active_sync_active>(ref activeSyncActiveHandler, asActive1, comparand);
        }
        while ((object) asActive != (object) comparand);
      }
    }

    /// <summary>
    /// Uses the same compare-and-swap accessors, applied to activeSyncDisconnectHandler.
    /// </summary>
    public event class_rapi.del_active_sync_disconnect evt_active_sync_disconnect
    {
      add
      {
        class_rapi.del_active_sync_disconnect asDisconnect = activeSyncDisconnectHandler;
        class_rapi.del_active_sync_disconnect comparand;
        do
        {
          comparand = asDisconnect;
          class_rapi.del_active_sync_disconnect asDisconnect1 = (class_rapi.del_active_sync_disconnect) Delegate.Combine(comparand, value);
          asDisconnect = Interlocked.CompareExchange<class_rapi.del_active_sync_disconnect>(ref activeSyncDisconnectHandler, asDisconnect1, comparand);
        }
        while ((object) asDisconnect != (object) comparand);
      }

      remove
      {
        class_rapi.del_active_sync_disconnect asDisconnect = activeSyncDisconnectHandler;
        class_rapi.del_active_sync_disconnect comparand;
        do
        {
          comparand = asDisconnect;
          class_rapi.del_active_sync_disconnect asDisconnect1 = (class_rapi.del_active_sync_disconnect) Delegate.Remove(comparand, value);
          asDisconnect = Interlocked.CompareExchange<class_rapi.del_active_sync_disconnect>(ref activeSyncDisconnectHandler, asDisconnect1, comparand);
        }
        while ((object) asDisconnect != (object) comparand);
      }
    }

    /// <summary>
    /// Uses the same compare-and-swap accessors, applied to activeSyncListenHandler.
    /// </summary>
    public event class_rapi.del_active_sync_listen evt_active_sync_listen
    {
      add
      {
        class_rapi.del_active_sync_listen asListen = activeSyncListenHandler;
        class_rapi.del_active_sync_listen comparand;
        do
        {
          comparand = asListen;
          class_rapi.del_active_sync_listen asListen1 = (class_rapi.del_active_sync_listen) Delegate.Combine(comparand, value);
          asListen = Interlocked.CompareExchange<class_rapi.del_active_sync_listen>(ref activeSyncListenHandler, asListen1, comparand);
        }
        while ((object) asListen != (object) comparand);
      }

      remove
      {
        class_rapi.del_active_sync_listen asListen = activeSyncListenHandler;
        class_rapi.del_active_sync_listen comparand;
        do
        {
          comparand = asListen;
          class_rapi.del_active_sync_listen asListen1 = (class_rapi.del_active_sync_listen) Delegate.Remove(comparand, value);
          asListen = Interlocked.CompareExchange<class_rapi.del_active_sync_listen>(ref activeSyncListenHandler, asListen1, comparand);
        }
        while ((object) asListen != (object) comparand);
      }
    }

    /// <summary>
    /// Uses the same compare-and-swap accessors, applied to activeSyncAnswerHandler.
    /// </summary>
    public event class_rapi.del_active_sync_answer evt_active_sync_answer
    {
      add
      {
        class_rapi.del_active_sync_answer asAnswer = activeSyncAnswerHandler;
        class_rapi.del_active_sync_answer comparand;
        do
        {
          comparand = asAnswer;
          class_rapi.del_active_sync_answer asAnswer1 = (class_rapi.del_active_sync_answer) Delegate.Combine(comparand, value);
          asAnswer = Interlocked.CompareExchange<class_rapi.del_active_sync_answer>(ref activeSyncAnswerHandler, asAnswer1, comparand);
        }
        while ((object) asAnswer != (object) comparand);
      }

      remove
      {
        class_rapi.del_active_sync_answer asAnswer = activeSyncAnswerHandler;
        class_rapi.del_active_sync_answer comparand;
        do
        {
          comparand = asAnswer;
          class_rapi.del_active_sync_answer asAnswer1 = (class_rapi.del_active_sync_answer) Delegate.Remove(comparand, value);
          asAnswer = Interlocked.CompareExchange<class_rapi.del_active_sync_answer>(ref activeSyncAnswerHandler, asAnswer1, comparand);
        }
        while ((object) asAnswer != (object) comparand);
      }
    }

    /// <summary>
    /// Each library event is wired to its forwarding method once, for the life of the object; this
    /// class has no matching unsubscribe.
    /// </summary>
    public class_rapi()
    {
      rapi = new RAPI();
      rapi.RAPIConnected += new RAPIConnectedHandler(OnRapiConnected);
      rapi.RAPIDisconnected += new RAPIConnectedHandler(OnRapiDisconnected);
      rapi.ActiveSync.Active += new ActiveHandler(OnActiveSyncActive);
      rapi.ActiveSync.Disconnect += new DisconnectHandler(OnActiveSyncDisconnect);
      rapi.ActiveSync.Listen += new ListenHandler(OnActiveSyncListen);
      rapi.ActiveSync.Answer += new AnswerHandler(OnActiveSyncAnswer);
      ContinueRAPI = true;
    }

    /// <summary>
    /// Deletes every file that EnumFiles lists in the given folder, rebuilding each device path by
    /// joining the folder, a backslash and the file name. For example, folder \SD lists \SD\*.* and
    /// deletes \SD\a.dat. A null or empty folder throws, and a null listing returns with nothing
    /// deleted.
    /// </summary>
    public void delete_device_data_files(string device_drive)
    {
      if (string.IsNullOrEmpty(device_drive))
        throw new ApplicationException("Can not detect your SD card on your PDA or SD card is defective.");
      FileList files = rapi.EnumFiles(device_drive + "\\*.*");
      if (files == null)
        return;
      for (int index = 0; index < files.Count; ++index)
        rapi.DeleteDeviceFile(device_drive + "\\" + files[index].FileName);
    }

    /// <summary>
    /// A plain flag accessor. Because it is protected internal, only this assembly and derived
    /// classes can use it.
    /// </summary>
    protected internal bool ContinueRAPI
    {
      get
      {
        return continueRapi;
      }
      set
      {
        continueRapi = value;
      }
    }

    public bool device_file_exists(string device_file_name)
    {
      return rapi.DeviceFileExists(device_file_name);
    }

    /// <summary>
    /// Clears the three lists first, then fills them in step, so index i in each list refers to the
    /// same file. File names ending in .lic are left out. Output is written only on failure, and in
    /// that case the lists may be empty or partly filled.
    /// </summary>
    public bool get_local_file(string local_device_directory, ref List<string> device_file_name, ref List<DateTime> device_file_time, ref List<long> device_file_size, ref string output)
    {
      device_file_name.Clear();
      device_file_time.Clear();
      device_file_size.Clear();
      if (local_device_directory == null)
      {
        output = "No device drive provided";
        return false;
      }
      try
      {
        FileList fileList = rapi.EnumFiles(local_device_directory + "\\*.*");
        if (fileList != null)
        {
          for (int index = 0; index < fileList.Count; ++index)
          {
            if (!fileList[index].FileName.EndsWith(".lic"))
            {
              device_file_name.Add(fileList[index].FileName);
              device_file_time.Add(fileList[index].LastWriteTime);
              device_file_size.Add(fileList[index].FileSize);
            }
          }
        }
      }
      catch (Exception ex)
      {
        output = ex.Message;
        return false;
      }
      return true;
    }

    /// <summary>
    /// A failed connect puts the exception text in output instead of throwing. The return value is
    /// the library's Connected state after the attempt, and output is left unchanged when no
    /// exception occurs.
    /// </summary>
    public bool ConnectDevice(ref string output)
    {
      try
      {
        rapi.Connect(false, 5);
      }
      catch (Exception ex)
      {
        output = ex.Message;
      }
      return rapi.Connected;
    }

    /// <summary>
    /// When Disconnect throws, subscribers to evt_disconnect_device are called directly as well as
    /// through any library disconnected event. The 100 ms pause runs on every call.
    /// </summary>
    public void disconnect_to_device()
    {
      try
      {
        rapi.Disconnect();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
        if (disconnectDeviceHandler != null)
          disconnectDeviceHandler();
      }
      Thread.Sleep(100);
    }

    /// <summary>
    /// Passes the full device path straight through, with no connection check, unlike the copy
    /// methods.
    /// </summary>
    public void delete_device_file(string file_name)
    {
      rapi.DeleteDeviceFile(file_name);
    }

    /// <summary>
    /// Throws rather than returning false when the device is not connected. The device folder is
    /// created if it is missing, and an existing device file with the same name is overwritten.
    /// </summary>
    public void copy_from_PC_to_device(string file_name, string local_pc_drive, string local_device_drive)
    {
      if (!rapi.Connected)
        throw new ApplicationException("Copy to device fail, device not connected");
      if (!rapi.DeviceFileExists(local_device_drive))
        rapi.CreateDeviceDirectory(local_device_drive);
      rapi.CopyFileToDevice(local_pc_drive + "\\" + file_name, local_device_drive + "\\" + file_name, true);
    }

    /// <summary>
    /// The connection and the source file are checked first, so each of those failures gets its own
    /// message. The library call takes the local destination first and the device source second,
    /// and replaces an existing local file.
    /// </summary>
    public bool copy_from_device_to_PC(string dst_file_name, string src_file_name, ref string output)
    {
      if (!rapi.Connected)
      {
        output = "Copy to PC fail, device not connected";
        return false;
      }
      if (!rapi.DeviceFileExists(src_file_name))
      {
        output = "No file " + src_file_name + " on device";
        return false;
      }
      try
      {
        rapi.CopyFileFromDevice(dst_file_name, src_file_name, true);
      }
      catch (Exception ex)
      {
        output = ex.Message;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Reads the library's current state on each call rather than caching it.
    /// </summary>
    public bool isConnected()
    {
      return rapi.Connected;
    }

    /// <summary>
    /// Each On... method runs from a library event and calls the subscribers of the matching event
    /// of this class, skipping the call when there are none.
    /// </summary>
    private void OnRapiConnected()
    {
      if (connectDeviceHandler == null)
        return;
      connectDeviceHandler();
    }

    private void OnRapiDisconnected()
    {
      if (disconnectDeviceHandler == null)
        return;
      disconnectDeviceHandler();
    }

    private void OnActiveSyncActive()
    {
      if (activeSyncActiveHandler == null)
        return;
      activeSyncActiveHandler();
    }

    private void OnActiveSyncDisconnect()
    {
      if (activeSyncDisconnectHandler == null)
        return;
      activeSyncDisconnectHandler();
    }

    private void OnActiveSyncListen()
    {
      if (activeSyncListenHandler == null)
        return;
      activeSyncListenHandler();
    }

    private void OnActiveSyncAnswer()
    {
      if (activeSyncAnswerHandler == null)
        return;
      activeSyncAnswerHandler();
    }

    /// <summary>
    /// All six delegate types take no arguments, so subscribers learn only that the event happened.
    /// </summary>
    public delegate void del_active_sync_active();

    public delegate void del_active_sync_answer();

    public delegate void del_active_sync_disconnect();

    public delegate void del_active_sync_listen();

    public delegate void del_connect_device();

    public delegate void del_disconnect_device();
  }
}
