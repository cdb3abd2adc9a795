namespace Common.UI.Files
{
    /// <summary>
    /// Тип диалога
    /// </summary>
    public enum DialogType
    {
        /// <summary>
        /// Сохранение файла
        /// </summary>
        Save,
        /// <summary>
        /// Открытие файла
        /// </summary>
        Open
    }
}
