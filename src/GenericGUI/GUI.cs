namespace GenericGUI
{
    /// <summary>
    /// Helpers for texts typed in the screens.
    /// </summary>
    public static class GUI
    {
        /// <summary>
        /// The text without the SQL comment mark "--" and without blanks at its ends.
        /// </summary>
        public static string MakeSafeSql(string text)
        {
            if (text == null)
                return null;
            return text.Replace("--", "").Trim();
        }
    }
}
