namespace Common.UI.Files.Resolve
{
    /// <summary>
    /// Тип возможных действий с файлом
    /// </summary>
    public enum ResolveType
    {
        /// <summary>
        /// Спрашивать для каждого файла
        /// </summary>
        Ask,
        /// <summary>
        /// Перезаписать
        /// </summary>
        Rewrite,
        /// <summary>
        /// Перезаписать всегда
        /// </summary>
        RewriteAll,
        /// <summary>
        /// Пропустить
        /// </summary>
        Skip,
        /// <summary>
        /// Пропускать всегда
        /// </summary>
        SkipAll,
        /// <summary>
        /// Переименовать создаваемый файл
        /// </summary>
        RenameFromFile,
        /// <summary>
        /// Создавать уникальное имя для файла
        /// </summary>
        GenerateUniqueNames,
        /// <summary>
        /// Переименовать находящийся в папке файл
        /// </summary>
        RenameExistingFile,
        /// <summary>
        /// Переименовать все файлы
        /// </summary>
        RenameExistingFiles,
        /// <summary>
        /// Отменить все действия
        /// </summary>
        Cancel
    }
}
