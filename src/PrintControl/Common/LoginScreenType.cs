namespace PrintControl.Common
{
    /// <summary>
    /// The MFP screen a user is shown after login: main mode, sub mode ("DEFAULT" for the mode's
    /// own first screen) and whether the user is kept on it.
    /// </summary>
    public class LoginScreenType
    {
        public string MainMode { get; set; }
        public string SubMode { get; set; }
        public bool FixedScreen { get; set; }

        public LoginScreenType()
        {
            MainMode = "COPY";
            SubMode = "DEFAULT";
            FixedScreen = false;
        }
    }
}
