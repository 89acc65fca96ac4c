namespace MMLib
{
    /// <summary>
    /// Version numbers of the client. AppVersion is the installed build's version (the game
    /// assembly's, as "major.minor.build"); CurVersion is the version of the content in use, the
    /// same as AppVersion while no update has been applied.
    /// </summary>
    public class UpdateManager : HUSingleton<UpdateManager>
    {
        public string AppVersion { get; private set; }

        public string CurVersion { get; private set; }

        public UpdateManager()
        {
            AppVersion = typeof(UpdateManager).Assembly.GetName().Version.ToString(3);
            CurVersion = AppVersion;
        }
    }
}
