namespace SE2DNestingInstaller
{
    /// <summary>
    /// The forms' texts, looked up by ID in the string table of SE2DNestGlobalResource_en.resx.
    /// </summary>
    public class L10NStrings
    {
        public static string GetStringForResourceID(string strResourceID)
        {
            return SE2DNestGlobalResource_en.ResourceManager.GetString(strResourceID);
        }
    }
}
