namespace Quasaren.Forms.FileDialog
{
    /// <summary>
    /// Texts of the file dialogs (the translation replaces them with the user's language).
    /// </summary>
    public static class Translation
    {
        public static string text_OpenFile = "Open file";
        public static string text_SaveFile = "Save file";
        public static string text_SelectDirectory = "Select directory";
        public static string text_OK = "OK";
        public static string text_Cancel = "Cancel";
        public static string text_Load = "Load";
        public static string text_Save = "Save";
        public static string text_NewDirectory = "New directory";
        public static string text_DeleteDirectory = "Delete directory";
        public static string text_DirectoryWillBeDeletedAsk = "The directory {0} will be deleted. Continue?";
        public static string text_Deleting = "Deleting";
    }
}
