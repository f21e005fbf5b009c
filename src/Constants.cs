/// <summary>
/// Constants 的摘要说明
/// </summary>
public class Constants
{
    public Constants()
	{
            
	}

    /// <summary>
    /// Each value below is a fixed literal; renaming a field leaves the string itself unchanged.
    /// </summary>
    public class SessionKey
    {
        public const string MfpAppName = "SharpMfpApp";

        public const string MfpUiAppData = "SharpMfpUiAppData";

        public const string VirtualPath = "VirtualPath";
    }

}
