namespace Common.UI.Files
{
    /// <summary>
    /// Тип диалога выбора файла
    /// </summary>
    public enum BrowseType
    {
        /// <summary>
        /// Выбор файла
        /// </summary>
        File,
        /// <summary>
        /// Выбор папки
        /// </summary>
        Directory
    }
}
