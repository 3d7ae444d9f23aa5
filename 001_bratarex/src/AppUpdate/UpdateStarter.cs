using System.Threading;

namespace AppUpdate
{
  /// <summary>
  /// Runs the update check away from the window's thread, and hands a fetched installer back to
  /// the window's thread.
  /// </summary>
  internal static class UpdateStarter
  {
    private static NewInstallerCallback newInstaller;

    internal static void RegisterNewInstallerCallback(NewInstallerCallback callback)
    {
      newInstaller = callback;
    }

    internal static void StartCheck()
    {
      // Called on the window's thread, Current is its context. Elsewhere it is null, and a plain
      // context posts the callback to a thread-pool thread instead.
      SynchronizationContext window = SynchronizationContext.Current ?? new SynchronizationContext();
      Thread thread = new Thread(() => Check(window));
      // A background thread does not keep the process alive while the check runs.
      thread.IsBackground = true;
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
    }

    private static void Check(SynchronizationContext window)
    {
      UpdateChecker checker = new UpdateChecker();
      checker.ReadUpdateInfo();
      string installerPath = "";
      string newVersion = "";
      if (checker.CheckForUpdate(ref installerPath, ref newVersion) && newInstaller != null)
        window.Post(state => newInstaller(installerPath, newVersion), null);
    }

    internal delegate void NewInstallerCallback(string installerPath, string newVersion);
  }
}
